namespace VelvoNix
{
    partial class SkypeIMControl
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_CallFinish = new System.Windows.Forms.Button();
            this.button_CallControl = new VelvoNix.ButtonCtrl.VButton();
            this.m_SkypeStateLabel = new System.Windows.Forms.Label();
            this.label_Num = new System.Windows.Forms.Label();
            this.label_SkypeForward = new System.Windows.Forms.Label();
            this.label_SkypeNext = new System.Windows.Forms.Label();
            this.m_mute = new VelvoNix.ButtonCtrl.VButton();
            this.timerCallEnd = new System.Windows.Forms.Timer(this.components);
            this.m_initSkype = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // button_CallFinish
            // 
            this.button_CallFinish.BackColor = System.Drawing.Color.Transparent;
            this.button_CallFinish.BackgroundImage = global::VelvoNix.Properties.Resources.New_DropLine;
            this.button_CallFinish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_CallFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_CallFinish.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button_CallFinish.FlatAppearance.BorderSize = 0;
            this.button_CallFinish.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_CallFinish.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_CallFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_CallFinish.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_CallFinish.ForeColor = System.Drawing.Color.White;
            this.button_CallFinish.Location = new System.Drawing.Point(366, 38);
            this.button_CallFinish.Margin = new System.Windows.Forms.Padding(0);
            this.button_CallFinish.Name = "button_CallFinish";
            this.button_CallFinish.Size = new System.Drawing.Size(58, 38);
            this.button_CallFinish.TabIndex = 12;
            this.button_CallFinish.UseVisualStyleBackColor = false;
            this.button_CallFinish.Visible = false;
            this.button_CallFinish.Click += new System.EventHandler(this.button_CallFinish_Click);
            // 
            // button_CallControl
            // 
            this.button_CallControl.BackColor = System.Drawing.Color.Transparent;
            this.button_CallControl.BackgroundImage = global::VelvoNix.Properties.Resources.New_AnswerCall;
            this.button_CallControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_CallControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_CallControl.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button_CallControl.FlatAppearance.BorderSize = 0;
            this.button_CallControl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_CallControl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_CallControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_CallControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_CallControl.ForeColor = System.Drawing.Color.White;
            this.button_CallControl.Location = new System.Drawing.Point(242, 38);
            this.button_CallControl.Margin = new System.Windows.Forms.Padding(0);
            this.button_CallControl.MouseHoverImage = global::VelvoNix.Properties.Resources.New_AnswerCall;
            this.button_CallControl.Name = "button_CallControl";
            this.button_CallControl.Size = new System.Drawing.Size(58, 38);
            this.button_CallControl.TabIndex = 11;
            this.button_CallControl.UseVisualStyleBackColor = false;
            this.button_CallControl.Visible = false;
            this.button_CallControl.Click += new System.EventHandler(this.button_CallControl_Click);
            // 
            // m_SkypeStateLabel
            // 
            this.m_SkypeStateLabel.BackColor = System.Drawing.Color.White;
            this.m_SkypeStateLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_SkypeStateLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_SkypeStateLabel.ForeColor = System.Drawing.Color.Black;
            this.m_SkypeStateLabel.Location = new System.Drawing.Point(0, 0);
            this.m_SkypeStateLabel.Name = "m_SkypeStateLabel";
            this.m_SkypeStateLabel.Size = new System.Drawing.Size(230, 77);
            this.m_SkypeStateLabel.TabIndex = 10;
            this.m_SkypeStateLabel.Text = "Skype State";
            this.m_SkypeStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_SkypeStateLabel.Click += new System.EventHandler(this.m_SkypeStateLabel_Click);
            // 
            // label_Num
            // 
            this.label_Num.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Num.Location = new System.Drawing.Point(187, 30);
            this.label_Num.Name = "label_Num";
            this.label_Num.Size = new System.Drawing.Size(35, 14);
            this.label_Num.TabIndex = 15;
            this.label_Num.Text = "0/0";
            this.label_Num.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Num.Visible = false;
            // 
            // label_SkypeForward
            // 
            this.label_SkypeForward.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_SkypeForward.Image = global::VelvoNix.Properties.Resources.New_Up_Arrow_On;
            this.label_SkypeForward.Location = new System.Drawing.Point(192, 0);
            this.label_SkypeForward.Name = "label_SkypeForward";
            this.label_SkypeForward.Size = new System.Drawing.Size(25, 25);
            this.label_SkypeForward.TabIndex = 16;
            this.label_SkypeForward.Visible = false;
            this.label_SkypeForward.Click += new System.EventHandler(this.label_SkypeForward_Click);
            // 
            // label_SkypeNext
            // 
            this.label_SkypeNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_SkypeNext.Image = global::VelvoNix.Properties.Resources.New_Down_Arrow_On;
            this.label_SkypeNext.Location = new System.Drawing.Point(192, 51);
            this.label_SkypeNext.Name = "label_SkypeNext";
            this.label_SkypeNext.Size = new System.Drawing.Size(25, 25);
            this.label_SkypeNext.TabIndex = 17;
            this.label_SkypeNext.Visible = false;
            this.label_SkypeNext.Click += new System.EventHandler(this.label_SkypeNext_Click);
            // 
            // m_mute
            // 
            this.m_mute.BackColor = System.Drawing.Color.Transparent;
            this.m_mute.BackgroundImage = global::VelvoNix.Properties.Resources.New_ControlBtnOff;
            this.m_mute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_mute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_mute.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_mute.FlatAppearance.BorderSize = 0;
            this.m_mute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_mute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_mute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_mute.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_mute.ForeColor = System.Drawing.Color.White;
            this.m_mute.Location = new System.Drawing.Point(303, 38);
            this.m_mute.Margin = new System.Windows.Forms.Padding(0);
            this.m_mute.MouseHoverImage = global::VelvoNix.Properties.Resources.New_ControlBtnOn;
            this.m_mute.Name = "m_mute";
            this.m_mute.Size = new System.Drawing.Size(58, 38);
            this.m_mute.TabIndex = 18;
            this.m_mute.Text = "MUTE";
            this.m_mute.UseVisualStyleBackColor = false;
            this.m_mute.Visible = false;
            this.m_mute.Click += new System.EventHandler(this.m_mute_Click);
            // 
            // timerCallEnd
            // 
            this.timerCallEnd.Interval = 2000;
            this.timerCallEnd.Tick += new System.EventHandler(this.timerCallEnd_Tick);
            // 
            // m_initSkype
            // 
            this.m_initSkype.Interval = 1000;
            this.m_initSkype.Tick += new System.EventHandler(this.m_initSkype_Tick);
            // 
            // SkypeIMControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.m_mute);
            this.Controls.Add(this.label_SkypeNext);
            this.Controls.Add(this.label_SkypeForward);
            this.Controls.Add(this.label_Num);
            this.Controls.Add(this.button_CallFinish);
            this.Controls.Add(this.button_CallControl);
            this.Controls.Add(this.m_SkypeStateLabel);
            this.Name = "SkypeIMControl";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_CallFinish;
        private VelvoNix.ButtonCtrl.VButton button_CallControl;
        private System.Windows.Forms.Label m_SkypeStateLabel;
        private System.Windows.Forms.Label label_Num;
        private System.Windows.Forms.Label label_SkypeForward;
        private System.Windows.Forms.Label label_SkypeNext;
        private VelvoNix.ButtonCtrl.VButton m_mute;
        private System.Windows.Forms.Timer timerCallEnd;
        private System.Windows.Forms.Timer m_initSkype;
    }
}
