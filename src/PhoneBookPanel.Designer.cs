namespace VelvoNix
{
    partial class PhoneBookPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_formPanel = new System.Windows.Forms.Panel();
            this.m_nameLabel = new System.Windows.Forms.Label();
            this.m_nameTB = new System.Windows.Forms.TextBox();
            this.m_mobileLabel = new System.Windows.Forms.Label();
            this.m_mobileTB = new System.Windows.Forms.TextBox();
            this.m_workLabel = new System.Windows.Forms.Label();
            this.m_workTB = new System.Windows.Forms.TextBox();
            this.m_homeLabel = new System.Windows.Forms.Label();
            this.m_homeTB = new System.Windows.Forms.TextBox();
            this.m_otherLabel = new System.Windows.Forms.Label();
            this.m_otherTB = new System.Windows.Forms.TextBox();
            this.m_hintLabel = new System.Windows.Forms.Label();
            this.m_saveBtn = new System.Windows.Forms.Button();
            this.m_cancelBtn = new System.Windows.Forms.Button();
            this.m_deleteBtn = new System.Windows.Forms.Button();
            this.m_messagePanel = new System.Windows.Forms.Panel();
            this.m_messageLabel = new System.Windows.Forms.Label();
            this.m_buttonPanel = new System.Windows.Forms.Panel();
            this.m_okBtn = new System.Windows.Forms.Button();
            this.m_stopBtn = new System.Windows.Forms.Button();
            this.m_yesBtn = new System.Windows.Forms.Button();
            this.m_noBtn = new System.Windows.Forms.Button();
            this.m_formPanel.SuspendLayout();
            this.m_messagePanel.SuspendLayout();
            this.m_buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_formPanel
            // 
            this.m_formPanel.Controls.Add(this.m_nameLabel);
            this.m_formPanel.Controls.Add(this.m_nameTB);
            this.m_formPanel.Controls.Add(this.m_mobileLabel);
            this.m_formPanel.Controls.Add(this.m_mobileTB);
            this.m_formPanel.Controls.Add(this.m_workLabel);
            this.m_formPanel.Controls.Add(this.m_workTB);
            this.m_formPanel.Controls.Add(this.m_homeLabel);
            this.m_formPanel.Controls.Add(this.m_homeTB);
            this.m_formPanel.Controls.Add(this.m_otherLabel);
            this.m_formPanel.Controls.Add(this.m_otherTB);
            this.m_formPanel.Controls.Add(this.m_hintLabel);
            this.m_formPanel.Controls.Add(this.m_saveBtn);
            this.m_formPanel.Controls.Add(this.m_cancelBtn);
            this.m_formPanel.Controls.Add(this.m_deleteBtn);
            this.m_formPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_formPanel.Name = "m_formPanel";
            this.m_formPanel.TabIndex = 0;
            // 
            // m_nameLabel
            // 
            this.m_nameLabel.Location = new System.Drawing.Point(12, 15);
            this.m_nameLabel.Name = "m_nameLabel";
            this.m_nameLabel.Size = new System.Drawing.Size(60, 20);
            this.m_nameLabel.Text = "Name";
            // 
            // m_nameTB
            // 
            this.m_nameTB.Location = new System.Drawing.Point(76, 12);
            this.m_nameTB.MaxLength = 32;
            this.m_nameTB.Name = "m_nameTB";
            this.m_nameTB.Size = new System.Drawing.Size(186, 21);
            this.m_nameTB.TabIndex = 0;
            // 
            // m_mobileLabel
            // 
            this.m_mobileLabel.Location = new System.Drawing.Point(12, 45);
            this.m_mobileLabel.Name = "m_mobileLabel";
            this.m_mobileLabel.Size = new System.Drawing.Size(60, 20);
            this.m_mobileLabel.Text = "Mobile";
            // 
            // m_mobileTB
            // 
            this.m_mobileTB.Location = new System.Drawing.Point(76, 42);
            this.m_mobileTB.MaxLength = 32;
            this.m_mobileTB.Name = "m_mobileTB";
            this.m_mobileTB.Size = new System.Drawing.Size(186, 21);
            this.m_mobileTB.TabIndex = 1;
            // 
            // m_workLabel
            // 
            this.m_workLabel.Location = new System.Drawing.Point(12, 75);
            this.m_workLabel.Name = "m_workLabel";
            this.m_workLabel.Size = new System.Drawing.Size(60, 20);
            this.m_workLabel.Text = "Work";
            // 
            // m_workTB
            // 
            this.m_workTB.Location = new System.Drawing.Point(76, 72);
            this.m_workTB.MaxLength = 32;
            this.m_workTB.Name = "m_workTB";
            this.m_workTB.Size = new System.Drawing.Size(186, 21);
            this.m_workTB.TabIndex = 2;
            // 
            // m_homeLabel
            // 
            this.m_homeLabel.Location = new System.Drawing.Point(12, 105);
            this.m_homeLabel.Name = "m_homeLabel";
            this.m_homeLabel.Size = new System.Drawing.Size(60, 20);
            this.m_homeLabel.Text = "Home";
            // 
            // m_homeTB
            // 
            this.m_homeTB.Location = new System.Drawing.Point(76, 102);
            this.m_homeTB.MaxLength = 32;
            this.m_homeTB.Name = "m_homeTB";
            this.m_homeTB.Size = new System.Drawing.Size(186, 21);
            this.m_homeTB.TabIndex = 3;
            // 
            // m_otherLabel
            // 
            this.m_otherLabel.Location = new System.Drawing.Point(12, 135);
            this.m_otherLabel.Name = "m_otherLabel";
            this.m_otherLabel.Size = new System.Drawing.Size(60, 20);
            this.m_otherLabel.Text = "Other";
            // 
            // m_otherTB
            // 
            this.m_otherTB.Location = new System.Drawing.Point(76, 132);
            this.m_otherTB.MaxLength = 32;
            this.m_otherTB.Name = "m_otherTB";
            this.m_otherTB.Size = new System.Drawing.Size(186, 21);
            this.m_otherTB.TabIndex = 4;
            // 
            // m_hintLabel
            // 
            this.m_hintLabel.ForeColor = System.Drawing.Color.Red;
            this.m_hintLabel.Location = new System.Drawing.Point(12, 162);
            this.m_hintLabel.Name = "m_hintLabel";
            this.m_hintLabel.Size = new System.Drawing.Size(250, 20);
            this.m_hintLabel.Text = "Enter a name and at least one number.";
            this.m_hintLabel.Visible = false;
            // 
            // m_saveBtn
            // 
            this.m_saveBtn.Location = new System.Drawing.Point(12, 188);
            this.m_saveBtn.Name = "m_saveBtn";
            this.m_saveBtn.Size = new System.Drawing.Size(80, 26);
            this.m_saveBtn.TabIndex = 5;
            this.m_saveBtn.Text = "Save";
            this.m_saveBtn.Click += new System.EventHandler(this.m_saveBtn_Click);
            // 
            // m_cancelBtn
            // 
            this.m_cancelBtn.Location = new System.Drawing.Point(98, 188);
            this.m_cancelBtn.Name = "m_cancelBtn";
            this.m_cancelBtn.Size = new System.Drawing.Size(80, 26);
            this.m_cancelBtn.TabIndex = 6;
            this.m_cancelBtn.Text = "Cancel";
            this.m_cancelBtn.Click += new System.EventHandler(this.m_cancelBtn_Click);
            // 
            // m_deleteBtn
            // 
            this.m_deleteBtn.Location = new System.Drawing.Point(184, 188);
            this.m_deleteBtn.Name = "m_deleteBtn";
            this.m_deleteBtn.Size = new System.Drawing.Size(80, 26);
            this.m_deleteBtn.TabIndex = 7;
            this.m_deleteBtn.Text = "Delete";
            this.m_deleteBtn.Click += new System.EventHandler(this.m_deleteBtn_Click);
            // 
            // m_messagePanel
            // 
            this.m_messagePanel.Controls.Add(this.m_messageLabel);
            this.m_messagePanel.Controls.Add(this.m_buttonPanel);
            this.m_messagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_messagePanel.Name = "m_messagePanel";
            this.m_messagePanel.TabIndex = 1;
            this.m_messagePanel.Visible = false;
            // 
            // m_messageLabel
            // 
            this.m_messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_messageLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_messageLabel.Name = "m_messageLabel";
            this.m_messageLabel.Padding = new System.Windows.Forms.Padding(10);
            this.m_messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_buttonPanel
            // 
            this.m_buttonPanel.Controls.Add(this.m_okBtn);
            this.m_buttonPanel.Controls.Add(this.m_stopBtn);
            this.m_buttonPanel.Controls.Add(this.m_yesBtn);
            this.m_buttonPanel.Controls.Add(this.m_noBtn);
            this.m_buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_buttonPanel.Name = "m_buttonPanel";
            this.m_buttonPanel.Size = new System.Drawing.Size(277, 44);
            // 
            // m_okBtn
            // 
            this.m_okBtn.Location = new System.Drawing.Point(98, 6);
            this.m_okBtn.Name = "m_okBtn";
            this.m_okBtn.Size = new System.Drawing.Size(80, 26);
            this.m_okBtn.TabIndex = 0;
            this.m_okBtn.Text = "OK";
            this.m_okBtn.Click += new System.EventHandler(this.m_okBtn_Click);
            // 
            // m_stopBtn
            // 
            this.m_stopBtn.Location = new System.Drawing.Point(98, 6);
            this.m_stopBtn.Name = "m_stopBtn";
            this.m_stopBtn.Size = new System.Drawing.Size(80, 26);
            this.m_stopBtn.TabIndex = 1;
            this.m_stopBtn.Text = "Stop";
            this.m_stopBtn.Click += new System.EventHandler(this.m_okBtn_Click);
            // 
            // m_yesBtn
            // 
            this.m_yesBtn.Location = new System.Drawing.Point(50, 6);
            this.m_yesBtn.Name = "m_yesBtn";
            this.m_yesBtn.Size = new System.Drawing.Size(80, 26);
            this.m_yesBtn.TabIndex = 2;
            this.m_yesBtn.Text = "Yes";
            this.m_yesBtn.Click += new System.EventHandler(this.m_yesBtn_Click);
            // 
            // m_noBtn
            // 
            this.m_noBtn.Location = new System.Drawing.Point(146, 6);
            this.m_noBtn.Name = "m_noBtn";
            this.m_noBtn.Size = new System.Drawing.Size(80, 26);
            this.m_noBtn.TabIndex = 3;
            this.m_noBtn.Text = "No";
            this.m_noBtn.Click += new System.EventHandler(this.m_noBtn_Click);
            // 
            // PhoneBookPanel
            // 
            this.Controls.Add(this.m_formPanel);
            this.Controls.Add(this.m_messagePanel);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PhoneBookPanel";
            this.Size = new System.Drawing.Size(277, 230);
            this.m_formPanel.ResumeLayout(false);
            this.m_formPanel.PerformLayout();
            this.m_messagePanel.ResumeLayout(false);
            this.m_buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel m_formPanel;
        private System.Windows.Forms.Label m_nameLabel;
        private System.Windows.Forms.TextBox m_nameTB;
        private System.Windows.Forms.Label m_mobileLabel;
        private System.Windows.Forms.TextBox m_mobileTB;
        private System.Windows.Forms.Label m_workLabel;
        private System.Windows.Forms.TextBox m_workTB;
        private System.Windows.Forms.Label m_homeLabel;
        private System.Windows.Forms.TextBox m_homeTB;
        private System.Windows.Forms.Label m_otherLabel;
        private System.Windows.Forms.TextBox m_otherTB;
        private System.Windows.Forms.Label m_hintLabel;
        private System.Windows.Forms.Button m_saveBtn;
        private System.Windows.Forms.Button m_cancelBtn;
        private System.Windows.Forms.Button m_deleteBtn;
        private System.Windows.Forms.Panel m_messagePanel;
        private System.Windows.Forms.Label m_messageLabel;
        private System.Windows.Forms.Panel m_buttonPanel;
        private System.Windows.Forms.Button m_okBtn;
        private System.Windows.Forms.Button m_stopBtn;
        private System.Windows.Forms.Button m_yesBtn;
        private System.Windows.Forms.Button m_noBtn;
    }
}
