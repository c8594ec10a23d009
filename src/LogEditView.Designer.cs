namespace VelvoNix
{
    partial class LogEditView
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_titlePanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_callDatetime = new System.Windows.Forms.Label();
            this.m_callNumber = new System.Windows.Forms.Label();
            this.m_callerName = new System.Windows.Forms.Label();
            this.m_cancelBtn = new VelvoNix.ButtonCtrl.VButton();
            this.m_delBtn = new VelvoNix.ButtonCtrl.VButton();
            this.m_createBtn = new VelvoNix.ButtonCtrl.VButton();
            this.m_deletionConfirm = new System.Windows.Forms.Panel();
            this.button2 = new VelvoNix.ButtonCtrl.VButton();
            this.button1 = new VelvoNix.ButtonCtrl.VButton();
            this.label1 = new System.Windows.Forms.Label();
            this.m_editBtn = new VelvoNix.ButtonCtrl.VButton();
            this.m_addToExistBtn = new VelvoNix.ButtonCtrl.VButton();
            this.m_titlePanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_deletionConfirm.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_titlePanel
            // 
            this.m_titlePanel.Controls.Add(this.groupBox1);
            this.m_titlePanel.Controls.Add(this.m_cancelBtn);
            this.m_titlePanel.Controls.Add(this.m_delBtn);
            this.m_titlePanel.Controls.Add(this.m_createBtn);
            this.m_titlePanel.Controls.Add(this.m_deletionConfirm);
            this.m_titlePanel.Controls.Add(this.m_editBtn);
            this.m_titlePanel.Controls.Add(this.m_addToExistBtn);
            this.m_titlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_titlePanel.Location = new System.Drawing.Point(0, 0);
            this.m_titlePanel.Name = "m_titlePanel";
            this.m_titlePanel.Size = new System.Drawing.Size(277, 230);
            this.m_titlePanel.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_callDatetime);
            this.groupBox1.Controls.Add(this.m_callNumber);
            this.groupBox1.Controls.Add(this.m_callerName);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(17, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(241, 108);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // m_callDatetime
            // 
            this.m_callDatetime.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_callDatetime.Location = new System.Drawing.Point(9, 74);
            this.m_callDatetime.Name = "m_callDatetime";
            this.m_callDatetime.Size = new System.Drawing.Size(226, 23);
            this.m_callDatetime.TabIndex = 2;
            this.m_callDatetime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_callNumber
            // 
            this.m_callNumber.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_callNumber.Location = new System.Drawing.Point(9, 44);
            this.m_callNumber.Name = "m_callNumber";
            this.m_callNumber.Size = new System.Drawing.Size(226, 23);
            this.m_callNumber.TabIndex = 1;
            this.m_callNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_callerName
            // 
            this.m_callerName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_callerName.Location = new System.Drawing.Point(9, 15);
            this.m_callerName.Name = "m_callerName";
            this.m_callerName.Size = new System.Drawing.Size(226, 23);
            this.m_callerName.TabIndex = 0;
            this.m_callerName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_cancelBtn
            // 
            this.m_cancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_cancelBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_CallLogBtnOff;
            this.m_cancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_cancelBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_cancelBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cancelBtn.FlatAppearance.BorderSize = 0;
            this.m_cancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_cancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cancelBtn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cancelBtn.ForeColor = System.Drawing.Color.White;
            this.m_cancelBtn.Location = new System.Drawing.Point(68, 199);
            this.m_cancelBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_CallLogBtnOn;
            this.m_cancelBtn.Name = "m_cancelBtn";
            this.m_cancelBtn.Size = new System.Drawing.Size(140, 24);
            this.m_cancelBtn.TabIndex = 4;
            this.m_cancelBtn.Text = "Cancel";
            this.m_cancelBtn.UseVisualStyleBackColor = false;
            this.m_cancelBtn.Click += new System.EventHandler(this.m_cancelBtn_Click);
            // 
            // m_delBtn
            // 
            this.m_delBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_delBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_CallLogBtnOff;
            this.m_delBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_delBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_delBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_delBtn.FlatAppearance.BorderSize = 0;
            this.m_delBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_delBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_delBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_delBtn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_delBtn.ForeColor = System.Drawing.Color.White;
            this.m_delBtn.Location = new System.Drawing.Point(68, 170);
            this.m_delBtn.Margin = new System.Windows.Forms.Padding(0);
            this.m_delBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_CallLogBtnOn;
            this.m_delBtn.Name = "m_delBtn";
            this.m_delBtn.Size = new System.Drawing.Size(140, 24);
            this.m_delBtn.TabIndex = 3;
            this.m_delBtn.Text = "Delete Call Log Entry";
            this.m_delBtn.UseVisualStyleBackColor = false;
            this.m_delBtn.Click += new System.EventHandler(this.m_delBtn_Click);
            // 
            // m_createBtn
            // 
            this.m_createBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_createBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_CallLogBtnOff;
            this.m_createBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_createBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_createBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_createBtn.FlatAppearance.BorderSize = 0;
            this.m_createBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_createBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_createBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_createBtn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_createBtn.ForeColor = System.Drawing.Color.White;
            this.m_createBtn.Location = new System.Drawing.Point(68, 141);
            this.m_createBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_CallLogBtnOn;
            this.m_createBtn.Name = "m_createBtn";
            this.m_createBtn.Size = new System.Drawing.Size(140, 24);
            this.m_createBtn.TabIndex = 1;
            this.m_createBtn.Text = "Create New Contact";
            this.m_createBtn.UseVisualStyleBackColor = false;
            this.m_createBtn.Click += new System.EventHandler(this.m_createBtn_Click);
            // 
            // m_deletionConfirm
            // 
            this.m_deletionConfirm.Controls.Add(this.button2);
            this.m_deletionConfirm.Controls.Add(this.button1);
            this.m_deletionConfirm.Controls.Add(this.label1);
            this.m_deletionConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_deletionConfirm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_deletionConfirm.Location = new System.Drawing.Point(0, 0);
            this.m_deletionConfirm.Name = "m_deletionConfirm";
            this.m_deletionConfirm.Size = new System.Drawing.Size(277, 230);
            this.m_deletionConfirm.TabIndex = 5;
            this.m_deletionConfirm.Visible = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = global::VelvoNix.Properties.Resources.New_PhoneBookImpt_Off;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(152, 113);
            this.button2.MouseHoverImage = global::VelvoNix.Properties.Resources.New_PhoneBookImpt_On;
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(56, 24);
            this.button2.TabIndex = 2;
            this.button2.Text = "YES";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::VelvoNix.Properties.Resources.New_PhoneBookImpt_Off;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(68, 113);
            this.button1.MouseHoverImage = global::VelvoNix.Properties.Resources.New_PhoneBookImpt_On;
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 24);
            this.button1.TabIndex = 1;
            this.button1.Text = "NO";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(23, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 72);
            this.label1.TabIndex = 0;
            this.label1.Text = "Are you sure you want to delete this log entry?";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_editBtn
            // 
            this.m_editBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_editBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_CallLogBtnOff;
            this.m_editBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_editBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_editBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_editBtn.FlatAppearance.BorderSize = 0;
            this.m_editBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_editBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_editBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_editBtn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_editBtn.ForeColor = System.Drawing.Color.White;
            this.m_editBtn.Location = new System.Drawing.Point(68, 141);
            this.m_editBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_CallLogBtnOn;
            this.m_editBtn.Name = "m_editBtn";
            this.m_editBtn.Size = new System.Drawing.Size(140, 24);
            this.m_editBtn.TabIndex = 6;
            this.m_editBtn.Text = "Edit Contact";
            this.m_editBtn.UseVisualStyleBackColor = false;
            this.m_editBtn.Click += new System.EventHandler(this.m_editBtn_Click);
            // 
            // m_addToExistBtn
            // 
            this.m_addToExistBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_addToExistBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_CallLogBtnOff;
            this.m_addToExistBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_addToExistBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_addToExistBtn.FlatAppearance.BorderSize = 0;
            this.m_addToExistBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_addToExistBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_addToExistBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_addToExistBtn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_addToExistBtn.ForeColor = System.Drawing.Color.White;
            this.m_addToExistBtn.Location = new System.Drawing.Point(68, 141);
            this.m_addToExistBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_CallLogBtnOn;
            this.m_addToExistBtn.Name = "m_addToExistBtn";
            this.m_addToExistBtn.Size = new System.Drawing.Size(140, 24);
            this.m_addToExistBtn.TabIndex = 3;
            this.m_addToExistBtn.Text = "Add to Existing Contact";
            this.m_addToExistBtn.UseVisualStyleBackColor = false;
            // 
            // LogEditView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_titlePanel);
            this.Name = "LogEditView";
            this.Size = new System.Drawing.Size(277, 230);
            this.Load += new System.EventHandler(this.LogEditView_Load);
            this.m_titlePanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.m_deletionConfirm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_titlePanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label m_callNumber;
        private System.Windows.Forms.Label m_callerName;
        private System.Windows.Forms.Label m_callDatetime;
        private VelvoNix.ButtonCtrl.VButton m_cancelBtn;
        private VelvoNix.ButtonCtrl.VButton m_delBtn;
        private VelvoNix.ButtonCtrl.VButton m_createBtn;
        private System.Windows.Forms.Panel m_deletionConfirm;
        private VelvoNix.ButtonCtrl.VButton button2;
        private VelvoNix.ButtonCtrl.VButton button1;
        private System.Windows.Forms.Label label1;

        private VelvoNix.ButtonCtrl.VButton m_editBtn;

        private VelvoNix.ButtonCtrl.VButton m_addToExistBtn;
    }
}
