namespace VelvoNix
{
    partial class LandlinePopupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandlinePopupForm));
            this.m_flashTipsLabel = new System.Windows.Forms.Label();
            this.m_titleLabel = new System.Windows.Forms.Label();
            this.m_userNameLabel = new System.Windows.Forms.Label();
            this.m_phoneNumberLabel = new System.Windows.Forms.Label();
            this.m_AnswerBtn = new System.Windows.Forms.Button();
            this.m_autoCloseTimer = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_flashBtn = new VelvoNix.ButtonCtrl.VButton();
            this.m_pauseBtn = new VelvoNix.ButtonCtrl.VButton();
            this.m_muteBtn = new VelvoNix.ButtonCtrl.VButton();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_flashTipsLabel
            // 
            this.m_flashTipsLabel.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_flashTipsLabel.ForeColor = System.Drawing.Color.FromArgb(170, 0, 60);
            this.m_flashTipsLabel.Location = new System.Drawing.Point(24, 164);
            this.m_flashTipsLabel.Name = "m_flashTipsLabel";
            this.m_flashTipsLabel.Size = new System.Drawing.Size(203, 12);
            this.m_flashTipsLabel.TabIndex = 6;
            this.m_flashTipsLabel.Text = "Lift headset from base before answering";
            this.m_flashTipsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_flashTipsLabel.Visible = false;
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.AutoSize = true;
            this.m_titleLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_titleLabel.ForeColor = System.Drawing.Color.White;
            this.m_titleLabel.Location = new System.Drawing.Point(8, 6);
            this.m_titleLabel.Name = "m_titleLabel";
            this.m_titleLabel.Size = new System.Drawing.Size(136, 22);
            this.m_titleLabel.TabIndex = 0;
            this.m_titleLabel.Text = "Incoming Call";
            this.m_titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_userNameLabel
            // 
            this.m_userNameLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_userNameLabel.Location = new System.Drawing.Point(3, 58);
            this.m_userNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.m_userNameLabel.Name = "m_userNameLabel";
            this.m_userNameLabel.Size = new System.Drawing.Size(242, 24);
            this.m_userNameLabel.TabIndex = 5;
            this.m_userNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_phoneNumberLabel
            // 
            this.m_phoneNumberLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_phoneNumberLabel.Location = new System.Drawing.Point(3, 85);
            this.m_phoneNumberLabel.Margin = new System.Windows.Forms.Padding(0);
            this.m_phoneNumberLabel.Name = "m_phoneNumberLabel";
            this.m_phoneNumberLabel.Size = new System.Drawing.Size(242, 24);
            this.m_phoneNumberLabel.TabIndex = 6;
            this.m_phoneNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_AnswerBtn
            // 
            this.m_AnswerBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_AnswerBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_AnswerCall;
            this.m_AnswerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_AnswerBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_AnswerBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.m_AnswerBtn.FlatAppearance.BorderSize = 0;
            this.m_AnswerBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_AnswerBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_AnswerBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_AnswerBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_AnswerBtn.ForeColor = System.Drawing.Color.White;
            this.m_AnswerBtn.Location = new System.Drawing.Point(41, 118);
            this.m_AnswerBtn.Name = "m_AnswerBtn";
            this.m_AnswerBtn.Size = new System.Drawing.Size(58, 38);
            this.m_AnswerBtn.TabIndex = 2;
            this.m_AnswerBtn.Tag = "0";
            this.m_AnswerBtn.UseVisualStyleBackColor = false;
            this.m_AnswerBtn.Click += new System.EventHandler(this.m_AnswerBtn_Click);
            // 
            // m_autoCloseTimer
            // 
            this.m_autoCloseTimer.Interval = 10000;
            this.m_autoCloseTimer.Tick += new System.EventHandler(this.m_autoCloseTimer_Tick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::VelvoNix.Properties.Resources.VR_Message_Form_BG1;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.m_userNameLabel);
            this.panel2.Controls.Add(this.m_phoneNumberLabel);
            this.panel2.Controls.Add(this.m_titleLabel);
            this.panel2.Controls.Add(this.m_AnswerBtn);
            this.panel2.Controls.Add(this.m_flashTipsLabel);
            this.panel2.Controls.Add(this.m_flashBtn);
            this.panel2.Controls.Add(this.m_pauseBtn);
            this.panel2.Controls.Add(this.m_muteBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(248, 184);
            this.panel2.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.Location = new System.Drawing.Point(216, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(20, 21);
            this.panel1.TabIndex = 7;
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // m_flashBtn
            // 
            this.m_flashBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_flashBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_ControlBtnOff;
            this.m_flashBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_flashBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_flashBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.m_flashBtn.FlatAppearance.BorderSize = 0;
            this.m_flashBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_flashBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_flashBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_flashBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_flashBtn.ForeColor = System.Drawing.Color.White;
            this.m_flashBtn.Location = new System.Drawing.Point(41, 118);
            this.m_flashBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_ControlBtnOn;
            this.m_flashBtn.Name = "m_flashBtn";
            this.m_flashBtn.Size = new System.Drawing.Size(58, 38);
            this.m_flashBtn.TabIndex = 5;
            this.m_flashBtn.Tag = "0";
            this.m_flashBtn.Text = "FLASH";
            this.m_flashBtn.UseVisualStyleBackColor = false;
            this.m_flashBtn.Click += new System.EventHandler(this.m_flashBtn_Click);
            // 
            // m_pauseBtn
            // 
            this.m_pauseBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_pauseBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_ControlBtnOff;
            this.m_pauseBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_pauseBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_pauseBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.m_pauseBtn.FlatAppearance.BorderSize = 0;
            this.m_pauseBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_pauseBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_pauseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_pauseBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_pauseBtn.ForeColor = System.Drawing.Color.White;
            this.m_pauseBtn.Location = new System.Drawing.Point(149, 118);
            this.m_pauseBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_ControlBtnOn;
            this.m_pauseBtn.Name = "m_pauseBtn";
            this.m_pauseBtn.Size = new System.Drawing.Size(58, 38);
            this.m_pauseBtn.TabIndex = 3;
            this.m_pauseBtn.Tag = "0";
            this.m_pauseBtn.Text = "HOLD";
            this.m_pauseBtn.UseVisualStyleBackColor = false;
            this.m_pauseBtn.Click += new System.EventHandler(this.m_pauseBtn_Click);
            // 
            // m_muteBtn
            // 
            this.m_muteBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_muteBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_ControlBtnOff;
            this.m_muteBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_muteBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_muteBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.m_muteBtn.FlatAppearance.BorderSize = 0;
            this.m_muteBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_muteBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_muteBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_muteBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_muteBtn.ForeColor = System.Drawing.Color.White;
            this.m_muteBtn.Location = new System.Drawing.Point(149, 118);
            this.m_muteBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_ControlBtnOn;
            this.m_muteBtn.Name = "m_muteBtn";
            this.m_muteBtn.Size = new System.Drawing.Size(58, 38);
            this.m_muteBtn.TabIndex = 4;
            this.m_muteBtn.Tag = "0";
            this.m_muteBtn.Text = "MUTE";
            this.m_muteBtn.UseVisualStyleBackColor = false;
            this.m_muteBtn.Click += new System.EventHandler(this.m_muteBtn_Click);
            // 
            // LandlinePopupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(200, 255, 255);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(248, 184);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LandlinePopupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.FromArgb(200, 255, 255);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LandlinePopupForm_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_flashTipsLabel;
        private VelvoNix.ButtonCtrl.VButton m_muteBtn;
        private VelvoNix.ButtonCtrl.VButton m_flashBtn;
        private VelvoNix.ButtonCtrl.VButton m_pauseBtn;
        private System.Windows.Forms.Label m_titleLabel;
        private System.Windows.Forms.Label m_userNameLabel;
        private System.Windows.Forms.Label m_phoneNumberLabel;
        private System.Windows.Forms.Button m_AnswerBtn;
        private System.Windows.Forms.Timer m_autoCloseTimer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
    }
}
