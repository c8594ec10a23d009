using VelvoNix.ButtonCtrl;
namespace VelvoNix
{
    partial class VRMessageForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_initialMessage = new System.Windows.Forms.Label();
            this.m_instructionPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cancelDialing = new VelvoNix.ButtonCtrl.VButton();
            this.m_helpInfoLabel = new System.Windows.Forms.Label();
            this.m_phoneCallingMessage = new System.Windows.Forms.Label();
            this.m_selectionPanel = new System.Windows.Forms.Panel();
            this.m_instructionLabel = new System.Windows.Forms.Label();
            this.m_messageLabel = new System.Windows.Forms.Label();
            this.m_phoneBookView = new VelvoNix.PhoneBookView();
            this.m_listTop = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_listBot = new System.Windows.Forms.Panel();
            this.m_instructionPanel.SuspendLayout();
            this.m_selectionPanel.SuspendLayout();
            this.m_listTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_initialMessage
            // 
            this.m_initialMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_initialMessage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_initialMessage.Location = new System.Drawing.Point(3, 74);
            this.m_initialMessage.Name = "m_initialMessage";
            this.m_initialMessage.Size = new System.Drawing.Size(242, 54);
            this.m_initialMessage.TabIndex = 0;
            this.m_initialMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_initialMessage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_instructionPanel_MouseDown);
            // 
            // m_instructionPanel
            // 
            this.m_instructionPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_instructionPanel.BackgroundImage = global::VelvoNix.Properties.Resources.VR_Message_Form_BG1;
            this.m_instructionPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_instructionPanel.Controls.Add(this.panel2);
            this.m_instructionPanel.Controls.Add(this.label1);
            this.m_instructionPanel.Controls.Add(this.m_cancelDialing);
            this.m_instructionPanel.Controls.Add(this.m_helpInfoLabel);
            this.m_instructionPanel.Controls.Add(this.m_initialMessage);
            this.m_instructionPanel.Controls.Add(this.m_phoneCallingMessage);
            this.m_instructionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_instructionPanel.Location = new System.Drawing.Point(0, 0);
            this.m_instructionPanel.Name = "m_instructionPanel";
            this.m_instructionPanel.Size = new System.Drawing.Size(248, 184);
            this.m_instructionPanel.TabIndex = 2;
            this.m_instructionPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_instructionPanel_MouseDown);
            // 
            // panel2
            // 
            this.panel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel2.Location = new System.Drawing.Point(214, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(22, 28);
            this.panel2.TabIndex = 64;
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 22);
            this.label1.TabIndex = 62;
            this.label1.Text = "Voice command";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_instructionPanel_MouseDown);
            // 
            // m_cancelDialing
            // 
            this.m_cancelDialing.BackColor = System.Drawing.Color.Transparent;
            this.m_cancelDialing.BackgroundImage = global::VelvoNix.Properties.Resources.New_ControlBtnOff;
            this.m_cancelDialing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_cancelDialing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_cancelDialing.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,255,255,255);
            this.m_cancelDialing.FlatAppearance.BorderSize = 0;
            this.m_cancelDialing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_cancelDialing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_cancelDialing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cancelDialing.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cancelDialing.ForeColor = System.Drawing.Color.White;
            this.m_cancelDialing.Location = new System.Drawing.Point(94, 109);
            this.m_cancelDialing.Margin = new System.Windows.Forms.Padding(0);
            this.m_cancelDialing.MouseHoverImage = global::VelvoNix.Properties.Resources.New_ControlBtnOn;
            this.m_cancelDialing.Name = "m_cancelDialing";
            this.m_cancelDialing.Size = new System.Drawing.Size(59, 38);
            this.m_cancelDialing.TabIndex = 61;
            this.m_cancelDialing.Tag = "12";
            this.m_cancelDialing.Text = "CANCEL";
            this.m_cancelDialing.UseVisualStyleBackColor = false;
            this.m_cancelDialing.Click += new System.EventHandler(this.m_cancelDialing_Click);
            // 
            // m_helpInfoLabel
            // 
            this.m_helpInfoLabel.AutoSize = true;
            this.m_helpInfoLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_helpInfoLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_helpInfoLabel.Location = new System.Drawing.Point(41, 149);
            this.m_helpInfoLabel.Name = "m_helpInfoLabel";
            this.m_helpInfoLabel.Size = new System.Drawing.Size(165, 28);
            this.m_helpInfoLabel.TabIndex = 3;
            this.m_helpInfoLabel.Text = "Press CANCEL within 3 seconds\r\nto stop the call.";
            this.m_helpInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_phoneCallingMessage
            // 
            this.m_phoneCallingMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_phoneCallingMessage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_phoneCallingMessage.Location = new System.Drawing.Point(3, 41);
            this.m_phoneCallingMessage.Name = "m_phoneCallingMessage";
            this.m_phoneCallingMessage.Size = new System.Drawing.Size(242, 65);
            this.m_phoneCallingMessage.TabIndex = 2;
            this.m_phoneCallingMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_selectionPanel
            // 
            this.m_selectionPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_selectionPanel.BackgroundImage = global::VelvoNix.Properties.Resources.VR_Message_Form_BG4;
            this.m_selectionPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_selectionPanel.Controls.Add(this.m_instructionLabel);
            this.m_selectionPanel.Controls.Add(this.m_messageLabel);
            this.m_selectionPanel.Controls.Add(this.m_phoneBookView);
            this.m_selectionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_selectionPanel.Location = new System.Drawing.Point(0, 222);
            this.m_selectionPanel.Name = "m_selectionPanel";
            this.m_selectionPanel.Size = new System.Drawing.Size(248, 450);
            this.m_selectionPanel.TabIndex = 3;
            this.m_selectionPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_instructionPanel_MouseDown);
            // 
            // m_instructionLabel
            // 
            this.m_instructionLabel.AutoSize = true;
            this.m_instructionLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_instructionLabel.Location = new System.Drawing.Point(9, 424);
            this.m_instructionLabel.Name = "m_instructionLabel";
            this.m_instructionLabel.Size = new System.Drawing.Size(227, 15);
            this.m_instructionLabel.TabIndex = 3;
            this.m_instructionLabel.Text = "Double click the desired number to call";
            this.m_instructionLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_instructionPanel_MouseDown);
            // 
            // m_messageLabel
            // 
            this.m_messageLabel.AutoSize = true;
            this.m_messageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_messageLabel.Location = new System.Drawing.Point(5, 3);
            this.m_messageLabel.Margin = new System.Windows.Forms.Padding(0);
            this.m_messageLabel.Name = "m_messageLabel";
            this.m_messageLabel.Size = new System.Drawing.Size(186, 15);
            this.m_messageLabel.TabIndex = 2;
            this.m_messageLabel.Text = "There are {0} possible matches";
            this.m_messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_messageLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_instructionPanel_MouseDown);
            // 
            // m_phoneBookView
            // 
            this.m_phoneBookView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.m_phoneBookView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_phoneBookView.FullRowSelect = true;
            this.m_phoneBookView.HotTracking = true;
            this.m_phoneBookView.ItemHeight = 26;
            this.m_phoneBookView.Location = new System.Drawing.Point(3, 24);
            this.m_phoneBookView.Name = "m_phoneBookView";
            this.m_phoneBookView.Scrollable = false;
            this.m_phoneBookView.ShowLines = false;
            this.m_phoneBookView.ShowRootLines = false;
            this.m_phoneBookView.Size = new System.Drawing.Size(242, 393);
            this.m_phoneBookView.Sorted = true;
            this.m_phoneBookView.TabIndex = 1;
            this.m_phoneBookView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_phoneBookView_NodeMouseDoubleClick);
            // 
            // m_listTop
            // 
            this.m_listTop.BackColor = System.Drawing.Color.Transparent;
            this.m_listTop.BackgroundImage = global::VelvoNix.Properties.Resources.VR_Message_Form_BG2;
            this.m_listTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_listTop.Controls.Add(this.label2);
            this.m_listTop.Controls.Add(this.panel1);
            this.m_listTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_listTop.Location = new System.Drawing.Point(0, 184);
            this.m_listTop.Name = "m_listTop";
            this.m_listTop.Size = new System.Drawing.Size(248, 38);
            this.m_listTop.TabIndex = 4;
            this.m_listTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_instructionPanel_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 22);
            this.label2.TabIndex = 66;
            this.label2.Text = "Voice command";
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_instructionPanel_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.Location = new System.Drawing.Point(214, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(22, 28);
            this.panel1.TabIndex = 65;
            this.panel1.Click += new System.EventHandler(this.panel2_Click);
            // 
            // m_listBot
            // 
            this.m_listBot.BackColor = System.Drawing.Color.Transparent;
            this.m_listBot.BackgroundImage = global::VelvoNix.Properties.Resources.VR_Message_Form_BG3;
            this.m_listBot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_listBot.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_listBot.Location = new System.Drawing.Point(0, 672);
            this.m_listBot.Name = "m_listBot";
            this.m_listBot.Size = new System.Drawing.Size(248, 21);
            this.m_listBot.TabIndex = 5;
            this.m_listBot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_instructionPanel_MouseDown);
            // 
            // VRMessageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(200,255,255);
            this.ClientSize = new System.Drawing.Size(248, 697);
            this.Controls.Add(this.m_listBot);
            this.Controls.Add(this.m_selectionPanel);
            this.Controls.Add(this.m_listTop);
            this.Controls.Add(this.m_instructionPanel);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "VRMessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Voice command";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.FromArgb(200,255,255);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VRMessageForm_FormClosing);
            this.m_instructionPanel.ResumeLayout(false);
            this.m_instructionPanel.PerformLayout();
            this.m_selectionPanel.ResumeLayout(false);
            this.m_selectionPanel.PerformLayout();
            this.m_listTop.ResumeLayout(false);
            this.m_listTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label m_initialMessage;
        private PhoneBookView m_phoneBookView;
        private System.Windows.Forms.Panel m_instructionPanel;
        private System.Windows.Forms.Panel m_selectionPanel;
        private System.Windows.Forms.Label m_messageLabel;
        private System.Windows.Forms.Label m_instructionLabel;
        private System.Windows.Forms.Label m_phoneCallingMessage;
        private System.Windows.Forms.Label m_helpInfoLabel;
        private VButton m_cancelDialing;
        private System.Windows.Forms.Panel m_listTop;
        private System.Windows.Forms.Panel m_listBot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
    }
}
