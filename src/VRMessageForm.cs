/*
 * A borderless, topmost window with three display states that callers switch between: a
 * voice-command prompt (ChangeToInstructionMode), a list of matching contacts (SetPhoneContact)
 * and a calling notice with a cancel button (CallingIdentify). Each state only toggles panel and
 * label visibility and sizes, so the same instance is reused across calls. The user's choices
 * leave the form through the GetPhoneNumber event (a number is double-clicked) or the CancelVR
 * delegate (CANCEL is pressed). Mouse-down on the panels and labels drags the window, and a user
 * close only hides it.
 */
using System;
using System.Windows.Forms;
using VelvoNix.ButtonCtrl;
using VelvoNix.Properties;


namespace VelvoNix
{
    public partial class VRMessageForm : Form
    {
        public delegate void NoParameterMethod();
        public delegate void GetPhoneNumberEventHandler(string phoneNumber, string contactName);
        /// <summary>
        /// Raised with the double-clicked number's text and its parent contact's name.
        /// </summary>
        public event GetPhoneNumberEventHandler GetPhoneNumber;

        /// <summary>
        /// Invoked after the form hides on CANCEL; if it is null, the form only hides.
        /// </summary>
        public NoParameterMethod CancelVR;

        public VRMessageForm()
        {
            this.InitializeComponent();
            this.m_phoneBookView.HideEditButton();
        }

        /// <summary>
        /// Restores the window state and shows only the prompt panel with the initial message,
        /// hiding the list and every calling control.
        /// </summary>
        public void ChangeToInstructionMode()
        {
            this.WindowState = FormWindowState.Normal;
            this.m_instructionPanel.Visible = true;
            this.m_selectionPanel.Visible = false;
            this.m_listBot.Visible = false;
            this.m_listTop.Visible = false;
            this.m_cancelDialing.Visible = false;
            this.m_helpInfoLabel.Visible = false;
            this.m_phoneCallingMessage.Visible = false;
            this.m_initialMessage.Text = Resources.VR_Message_Form_Initial_Message;
            this.m_initialMessage.Visible = true; 
        }

        public void SetPhoneContact(string[] names)
        {
            System.Collections.Generic.List<TreeNode> treeNodeList = new System.Collections.Generic.List<TreeNode>();
            this.m_phoneBookView.Nodes.Clear();
            System.Data.DataTable phoneContactDataTable = MDBController.GetPhoneContactByNames(names);
            foreach (System.Data.DataRow row in phoneContactDataTable.Rows)
            {
                TreeNode rootNode = new TreeNode();
                // Column 0 goes into Tag and column 1 becomes the shown contact name, which the
                // name matching below compares against.
                rootNode.Tag = row[0].ToString();
                rootNode.Text = row[1].ToString();

                // Children are added only for non-empty columns, in this order: 4 mobile, 3 work,
                // 2 home, 5 other.
                if (!string.IsNullOrEmpty(row[4].ToString()))
                {
                    rootNode.Nodes.Add(Resources.PhoneNodeMobile, row[4].ToString());
                }

                if (!string.IsNullOrEmpty(row[3].ToString()))
                {
                    rootNode.Nodes.Add(Resources.PhoneNodeWork, row[3].ToString());
                }

                if (!string.IsNullOrEmpty(row[2].ToString()))
                {
                    rootNode.Nodes.Add(Resources.PhoneNodeHome, row[2].ToString());
                }

                if (!string.IsNullOrEmpty(row[5].ToString()))
                {
                    rootNode.Nodes.Add(Resources.PhoneNodeOther, row[5].ToString());
            }

                rootNode.ExpandAll();
                treeNodeList.Add(rootNode);
            }

            // For each requested name, the first built node whose text matches it, ignoring case,
            // is added. Rows matching no name are dropped. The view's Sorted setting orders the
            // added nodes.
            foreach (string name in names)
            {
                foreach (TreeNode treeNode in treeNodeList)
                {
                    if (treeNode.Text.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.m_phoneBookView.Nodes.Add(treeNode);
                        break;
                    }
                }
            }

            if (this.m_phoneBookView.Nodes.Count > 1)
            {
                this.m_messageLabel.Text = string.Format(Resources.VRPopupFormMessage1, this.m_phoneBookView.Nodes.Count.ToString());
            }
            else if (this.m_phoneBookView.Nodes.Count == 1)
            {
                this.m_messageLabel.Text = Resources.VRPopupFormMessage2;
            }
            else
            {
                this.m_messageLabel.Text = string.Empty;
            }

            // The height is 131 pixels per contact. For example, two contacts give a view 262
            // high, a panel 312 high and an instruction label at 24+262+12=298.
            this.m_phoneBookView.Height = 131 * this.m_phoneBookView.Nodes.Count;
            this.m_selectionPanel.Height = this.m_phoneBookView.Height + 50;
            this.m_instructionLabel.Top = this.m_phoneBookView.Top + this.m_phoneBookView.Height+12;
            this.m_instructionPanel.Visible = false;
            this.m_listBot.Visible = true;
            this.m_selectionPanel.Visible = true;
            this.m_listTop.Visible = true;

        }

        public void CallingIdentify(string message)
        {
            this.m_initialMessage.Visible = false;
            this.m_phoneCallingMessage.Visible = true;
            this.m_phoneCallingMessage.Text = message;
            this.m_instructionPanel.Visible = true;
            this.m_selectionPanel.Visible = false;
            this.m_listBot.Visible = false;
            this.m_listTop.Visible = false;
            this.m_cancelDialing.Visible = true;
            this.m_helpInfoLabel.Visible = true;
            // Puts the panel back to its designed height of 184.
            this.m_instructionPanel.Height = 184;
        }

        private void m_phoneBookView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Level-0 nodes are contacts, so only number children raise the event, and only when
            // it has subscribers.
            if (e.Node.Level != 0 && this.GetPhoneNumber != null)
            {
                this.GetPhoneNumber(e.Node.Text, e.Node.Parent.Text);
            }
        }

        private void VRMessageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user is cancelled and the form only hidden, so the same instance and
            // its event subscribers survive to be shown again; the application's exit or a
            // shutdown still closes it.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            this.Hide();
        }  


        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        public const int WM_LBUTTONDOWN = 0x0201; 


        /// <summary>
        /// Releasing mouse capture and passing a caption-area left-button-down to the base WndProc
        /// makes Windows start a window drag, which gives the borderless form a way to be moved.
        /// </summary>
        private void m_instructionPanel_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Control).Capture = false;
            Message m = Message.Create(this.Handle, WM_NCLBUTTONDOWN, (IntPtr)HT_CAPTION, IntPtr.Zero);
            base.WndProc(ref m);

        }

        private void m_cancelDialing_Click(object sender, EventArgs e)
        {
            // The form hides before CancelVR runs, so the callback sees it already hidden.
            this.Hide();
            if (this.CancelVR!=null)
            {
                this.CancelVR();
            }
        }

        /// <summary>
        /// Both the panel1 and panel2 corner areas use this handler; it hides the form without
        /// calling CancelVR.
        /// </summary>
        private void panel2_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

    }
}
