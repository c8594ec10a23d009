/*
 * Hosts a contact form and a message panel, switching between them and recording the current mode
 * in PanelState. The show methods reset the form and remember which contact node is being edited.
 * Saving builds a tree node from the name and the four number boxes, writes it through
 * MDBController, rebuilds the voice name list and word list, hides the panel, then raises
 * AddContact or UpdateContact. Yes, No, OK and Cancel clicks are only passed on as events, and the
 * host reads PanelState to know which question they answer.
 */
namespace VelvoNix
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using BranoRo;
    using VelvoNix.Properties;

    /// <summary>
    /// The overlay of the phone book: the add / update form and the message panel, by PanelState. It writes
    /// the contact to the database before it hands the new node on.
    /// </summary>
    public partial class PhoneBookPanel : UserControl
    {
        #region fields
        /// <summary>
        /// The {0} placeholder takes the edited node's text, so a contact named Ann gives "Delete
        /// Ann from the phone book?".
        /// </summary>
        private const string DeleteQuestion = "Delete {0} from the phone book?";
        // The contact being edited; null while adding.
        private TreeNode m_contactNode;
        #endregion

        public PhoneBookPanel()
        {
            this.InitializeComponent();
        }

        #region events
        public delegate void AddContactEventHandler(TreeNode contactNode);
        public delegate void UpdateContactEventHandler(TreeNode contactNode);
        public delegate void CancelContactEventHandler();
        public delegate void ButtonYesEventHandler();
        public delegate void ButtonNoEventHandler();
        public delegate void ButtonOkEventHandler();

        public event AddContactEventHandler AddContact;
        public event UpdateContactEventHandler UpdateContact;
        public event CancelContactEventHandler CancelContact;
        public event ButtonYesEventHandler ButtonYesClick;
        public event ButtonNoEventHandler ButtonNoClick;
        /// <summary>
        /// OK, and Stop while importing.
        /// </summary>
        public event ButtonOkEventHandler ButtonOkClick;
        #endregion

        public PanelState PanelState { get; set; }

        #region public functions
        public void ShowMessagePanel(PanelState state, string message)
        {
            // Only the three question states show Yes and No. MessagePanelOKButton shows only OK,
            // and ShowImportingOutlook shows only Stop. Any other state shows the message with no
            // button at all.
            bool ask = state == PanelState.AskIfImportFromOutlook || state == PanelState.AskIfDeleteContact || state == PanelState.AskIfCoverConflictNode;
            // The state is stored before the panel appears, so the host's Yes and No handlers can
            // tell which question is pending.
            this.PanelState = state;
            this.m_messageLabel.Text = message;
            this.m_okBtn.Visible = state == PanelState.MessagePanelOKButton;
            this.m_stopBtn.Visible = state == PanelState.ShowImportingOutlook;
            this.m_yesBtn.Visible = ask;
            this.m_noBtn.Visible = ask;
            this.m_formPanel.Visible = false;
            this.m_messagePanel.Visible = true;
            this.Visible = true;
        }

        public void ShowAddPanel()
        {
            this.ShowCallLogAddContact(string.Empty, string.Empty);
        }

        public void ShowAddPanel(string defaultNumber)
        {
            this.ShowCallLogAddContact(string.Empty, defaultNumber);
        }

        public void ShowCallLogAddContact(string name, string number)
        {
            // ShowForm clears every number box, so the name and number must be written after it. A
            // null node marks the form as adding, and Delete is hidden because there is nothing to
            // delete yet.
            this.ShowForm(null, PanelState.ShowAddPanel, false);
            this.m_nameTB.Text = name;
            this.m_mobileTB.Text = number;
        }

        public void ShowUpdatePanel(TreeNode contactNode)
        {
            this.ShowUpdatePanel(contactNode, true);
        }

        /// <summary>
        /// canDelete is false from the call-log card, which handles no delete question.
        /// </summary>
        public void ShowUpdatePanel(TreeNode contactNode, bool canDelete)
        {
            this.ShowForm(contactNode, PanelState.ShowUpdatePanel, canDelete);
            // contactNode must not be null, because its Text and children are read here.
            this.m_nameTB.Text = contactNode.Text;
            string[] keys = GetNumberKeys();
            TextBox[] boxes = this.GetNumberBoxes();
            for (int i = 0; i < keys.Length; i++)
            {
                // Each number type is looked up as a child keyed by that name. A missing type
                // leaves its box blank, so a contact with only mobile and home children fills
                // those two boxes and leaves work and other empty.
                TreeNode numberNode = contactNode.Nodes[keys[i]];
                boxes[i].Text = numberNode == null ? string.Empty : numberNode.Text;
            }
        }

        public void HidePanel()
        {
            this.Visible = false;
            this.PanelState = PanelState.Hide;
        }

        /// <summary>
        /// Asks whether to delete the contact shown in the update form.
        /// </summary>
        public void DeleteAction()
        {
            // This reads m_contactNode, so it only works after ShowUpdatePanel has stored a node.
            this.ShowMessagePanel(PanelState.AskIfDeleteContact, string.Format(DeleteQuestion, this.m_contactNode.Text));
        }

        /// <summary>
        /// Rebuilds the voice names from the database and the recogniser's phone-book word list from them.
        /// It runs on the import worker too, so it touches no control.
        /// </summary>
        public void UpdatePhoneBookDictionary()
        {
            // Both lists are emptied first, so each rebuild reflects only the current database
            // rows.
            ConstVariable.VRNameList.Clear();
            ConstVariable.PhoneBookList.Clear();
            foreach (DataRow row in MDBController.GetBookData().Rows)
            {
                ConstVariable.ConstructStringForVR(row[1].ToString());
            }
            string namesFile = Path.Combine(ConstVariable.GetWorkFolder(), "VRNameList.txt");
            File.WriteAllLines(namesFile, ConstVariable.VRNameList.ToArray());
            // Both paths are quoted so that spaces in them do not split the arguments: the name
            // list comes first and the dictionary path second.
            ProcessStartInfo startInfo = new ProcessStartInfo(ConstVariable.GetVR_BuildList_ExeFilePath(), "\"" + namesFile + "\" \"" + ConstVariable.GetPhoneBookDictionary() + "\"");
            // CreateNoWindow only takes effect when UseShellExecute is false.
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            try
            {
                using (Process buildList = Process.Start(startInfo))
                {
                    // The caller is blocked until the list has been built, and this includes the
                    // save and Yes handlers.
                    buildList.WaitForExit();
                }
            }
            catch (Win32Exception)
            {
                // Engine not deployed: voice dialling keeps the old list.
            }
        }
        #endregion

        #region private functions
        private static string[] GetNumberKeys()
        {
            // These strings serve both as the child node keys and as their default text. Their
            // order must match GetNumberBoxes, because the two arrays are paired by index.
            return new string[] { Resources.PhoneNodeMobile, Resources.PhoneNodeWork, Resources.PhoneNodeHome, Resources.PhoneNodeOther };
        }

        // In the order of GetNumberKeys, the order PhoneBookTreeView compares children in.
        private TextBox[] GetNumberBoxes()
        {
            return new TextBox[] { this.m_mobileTB, this.m_workTB, this.m_homeTB, this.m_otherTB };
        }

        private void ShowForm(TreeNode contactNode, PanelState state, bool canDelete)
        {
            // Save checks this field to choose between adding and updating, and in the update case
            // its Tag is passed to UpdateBookData.
            this.m_contactNode = contactNode;
            this.PanelState = state;
            foreach (TextBox box in this.GetNumberBoxes())
            {
                box.Text = string.Empty;
            }
            // The hint is hidden here so that a warning from an earlier rejected save does not
            // carry over.
            this.m_hintLabel.Visible = false;
            this.m_deleteBtn.Visible = canDelete;
            this.m_messagePanel.Visible = false;
            this.m_formPanel.Visible = true;
            this.Visible = true;
            this.m_nameTB.Focus();
        }
        #endregion

        #region control events
        private void m_saveBtn_Click(object sender, EventArgs e)
        {
            // The name and numbers are trimmed. Each non-blank box becomes a child whose key is
            // the number type and whose text is the number.
            TreeNode node = new TreeNode(this.m_nameTB.Text.Trim());
            string[] keys = GetNumberKeys();
            TextBox[] boxes = this.GetNumberBoxes();
            for (int i = 0; i < keys.Length; i++)
            {
                if (boxes[i].Text.Trim().Length > 0)
                {
                    node.Nodes.Add(keys[i], boxes[i].Text.Trim());
                }
            }
            // A save needs a non-blank name and at least one number. For example, the name "Ann"
            // with every box holding only spaces gives zero children, so the hint is shown and
            // nothing is written.
            if (node.Text.Length == 0 || node.Nodes.Count == 0)
            {
                this.m_hintLabel.Visible = true;
                return;
            }
            string mobile = this.m_mobileTB.Text.Trim();
            string work = this.m_workTB.Text.Trim();
            string home = this.m_homeTB.Text.Trim();
            string other = this.m_otherTB.Text.Trim();
            // The database calls take the numbers in the order home, work, mobile, other, which
            // differs from the form's order.
            bool saved = this.m_contactNode == null
                ? MDBController.AddBookData(node.Text, home, work, mobile, other, "1")
                : MDBController.UpdateBookData(this.m_contactNode.Tag.ToString(), node.Text, home, work, mobile, other);
            // If the write fails, the form stays open with its entries and no event is raised.
            if (!saved)
            {
                return;
            }
            this.UpdatePhoneBookDictionary();
            this.HidePanel();
            // HidePanel does not clear m_contactNode, so it still tells add and update apart here.
            // In both cases the handlers receive the newly built node.
            if (this.m_contactNode == null)
            {
                if (this.AddContact != null)
                {
                    this.AddContact(node);
                }
            }
            else if (this.UpdateContact != null)
            {
                this.UpdateContact(node);
            }
        }

        private void m_cancelBtn_Click(object sender, EventArgs e)
        {
            if (this.CancelContact != null)
            {
                // The panel does not hide itself on cancel, so closing it is left to the host.
                this.CancelContact();
            }
        }

        private void m_deleteBtn_Click(object sender, EventArgs e)
        {
            this.DeleteAction();
        }

        private void m_yesBtn_Click(object sender, EventArgs e)
        {
            // The state is captured before the handlers run, because a handler may show another
            // message and change PanelState.
            PanelState state = this.PanelState;
            if (this.ButtonYesClick != null)
            {
                this.ButtonYesClick();
            }
            // The voice names follow a deleted contact too.
            if (state == PanelState.AskIfDeleteContact)
            {
                // This runs after the handlers, so the rebuild reads the database as they left it.
                this.UpdatePhoneBookDictionary();
            }
        }

        private void m_noBtn_Click(object sender, EventArgs e)
        {
            if (this.ButtonNoClick != null)
            {
                this.ButtonNoClick();
            }
        }

        private void m_okBtn_Click(object sender, EventArgs e)
        {
            if (this.ButtonOkClick != null)
            {
                this.ButtonOkClick();
            }
        }
        #endregion
    }
}
