/*
 * A WinForms user control that shows a phone book as a tree: each contact is a top-level node
 * whose Tag holds its database id, with one child per phone number whose Name is the number type
 * key and whose Text is the number. m_totalNodes keeps every contact, and the tree shows either
 * all of them or the subset that matches the current search. Edits, deletes and imports write
 * through MDBController, then update m_totalNodes and rebuild the tree from it. An overlaid
 * PhoneBookPanel asks questions and shows messages, and its button events are routed here by its
 * current PanelState. Lookup methods resolve incoming numbers to contact names and number types
 * using exact or suffix matching over m_totalNodes.
 */
namespace VelvoNix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using BranoRo;
    using Microsoft.Office.Interop.Outlook;
    using VelvoNix.Properties;
    using System.IO;

    public class PhoneBookTreeView : UserControl
    {
        #region all control obj
        //setting
        private OutlookController m_OutlookController = new OutlookController();
        private PhoneBookView treeView_PhoneBook;
        private IContainer components;
        /// <summary>
        /// Starts as a node with no children; CreateAddContact resets the search view only when
        /// this node has child nodes.
        /// </summary>
        private TreeNode m_HideNode = new TreeNode();
        private PhoneBookPanel m_PhoneBookPanel;
        private BackgroundWorker m_ImportBackgroundWorker;
        #endregion

        #region properties
        /// <summary>
        /// The trimmed keyword of the latest search; empty means the full list is shown, and it
        /// decides between the "phone book empty" and "no search match" messages.
        /// </summary>
        private string m_searchKeyWord = string.Empty;
        #endregion
        /// <summary>
        /// 
        /// </summary>
        public PhoneBookTreeView()
        {
            // Must run first, because it creates the panel and tree whose events are wired below.
            this.InitializeComponent();
            this.m_spliter = new string[] { " " };
            this.m_lastSearchingKey = string.Empty;
            // Starts empty, so every lookup finds nothing until GetPhoneBookData fills it.
            this.m_totalNodes = new List<TreeNode>();
            this.treeView_PhoneBook.ClickEditButton += new PhoneBookView.ClickEditButtonEventHandler(this.CreateUpdatePanel);
            this.m_PhoneBookPanel.AddContact += new PhoneBookPanel.AddContactEventHandler(this.AddContact);
            this.m_PhoneBookPanel.UpdateContact += new PhoneBookPanel.UpdateContactEventHandler(this.UpdateContact);
            this.m_PhoneBookPanel.CancelContact += new PhoneBookPanel.CancelContactEventHandler(this.m_PhoneBookPanel_CancelContact);
            this.m_PhoneBookPanel.ButtonNoClick += new PhoneBookPanel.ButtonNoEventHandler(this.m_PhoneBookPanel_ButtonNoClick);
            this.m_PhoneBookPanel.ButtonOkClick += new PhoneBookPanel.ButtonOkEventHandler(this.m_PhoneBookPanel_ButtonOkClick);
            this.m_PhoneBookPanel.ButtonYesClick += new PhoneBookPanel.ButtonYesEventHandler(this.m_PhoneBookPanel_ButtonYesClick);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the panel and the tree both fill the whole control, and the panel
        /// starts hidden with PanelState.Hide. The panel is added to Controls before the tree,
        /// which puts it in front when it becomes visible. The tree gets placeholder nodes here;
        /// they are not in m_totalNodes, and GetPhoneBookData clears them.
        /// WorkerSupportsCancellation is set because ButtonNoClick calls CancelAsync on the worker,
        /// which BackgroundWorker otherwise rejects with InvalidOperationException.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node2");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node3");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Node4");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Node0", new System.Windows.Forms.TreeNode[] { treeNode1, treeNode2, treeNode3 });
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Node5");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Node6");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Node7");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Node1", new System.Windows.Forms.TreeNode[] { treeNode5, treeNode6, treeNode7 });
            this.m_ImportBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.m_PhoneBookPanel = new PhoneBookPanel();
            this.treeView_PhoneBook = new PhoneBookView();
            this.SuspendLayout();
            // 
            // m_ImportBackgroundWorker
            // 
            this.m_ImportBackgroundWorker.WorkerSupportsCancellation = true;
            this.m_ImportBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_ImportBackgroundWorker_DoWork);
            // 
            // m_PhoneBookPanel
            // 
            this.m_PhoneBookPanel.BackColor = System.Drawing.Color.White;
            this.m_PhoneBookPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PhoneBookPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PhoneBookPanel.Location = new System.Drawing.Point(0, 0);
            this.m_PhoneBookPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_PhoneBookPanel.Name = "m_PhoneBookPanel";
            this.m_PhoneBookPanel.PanelState = PanelState.Hide;
            this.m_PhoneBookPanel.Size = new System.Drawing.Size(277, 300);
            this.m_PhoneBookPanel.TabIndex = 1;
            this.m_PhoneBookPanel.Visible = false;
            // 
            // treeView_PhoneBook
            // 
            this.treeView_PhoneBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_PhoneBook.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView_PhoneBook.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView_PhoneBook.FullRowSelect = true;
            this.treeView_PhoneBook.HotTracking = true;
            this.treeView_PhoneBook.ItemHeight = 26;
            this.treeView_PhoneBook.Location = new System.Drawing.Point(0, 0);
            this.treeView_PhoneBook.Name = "treeView_PhoneBook";
            treeNode1.Name = "Node2";
            treeNode1.Text = "Node2";
            treeNode2.Name = "Node3";
            treeNode2.Text = "Node3";
            treeNode3.Name = "Node4";
            treeNode3.Text = "Node4";
            treeNode4.Name = "Node0";
            treeNode4.Text = "Node0";
            treeNode5.Name = "Node5";
            treeNode5.Text = "Node5";
            treeNode6.Name = "Node6";
            treeNode6.Text = "Node6";
            treeNode7.Name = "Node7";
            treeNode7.Text = "Node7";
            treeNode8.Name = "Node1";
            treeNode8.Text = "Node1";
            this.treeView_PhoneBook.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { treeNode4, treeNode8 });
            this.treeView_PhoneBook.ShowLines = false;
            this.treeView_PhoneBook.ShowRootLines = false;
            this.treeView_PhoneBook.Size = new System.Drawing.Size(277, 300);
            this.treeView_PhoneBook.Sorted = true;
            this.treeView_PhoneBook.TabIndex = 0;
            this.treeView_PhoneBook.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_PhoneBook_NodeMouseDoubleClick);
            this.treeView_PhoneBook.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_PhoneBook_BeforeCollapse);
            this.treeView_PhoneBook.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeView_PhoneBook_KeyUp);
            this.treeView_PhoneBook.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_PhoneBook_NodeMouseClick_1);
            // 
            // PhoneBookTreeView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_PhoneBookPanel);
            this.Controls.Add(this.treeView_PhoneBook);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PhoneBookTreeView";
            this.Size = new System.Drawing.Size(277, 300);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 
        /// </summary>
        private void m_PhoneBookPanel_ButtonYesClick()
        {
            // Yes is interpreted by whichever question the panel is showing; states not listed
            // here ignore it.
            switch (this.m_PhoneBookPanel.PanelState)
            {
                case PanelState.AskIfImportFromOutlook:
                    // RunWorkerAsync throws if the worker is already running, so a repeated Yes
                    // during an import is ignored.
                    if (!this.m_ImportBackgroundWorker.IsBusy)
                    {
                        this.m_ImportBackgroundWorker.RunWorkerAsync();
                        return;
                    }
                    break;
                case PanelState.AskIfDeleteContact:
                    {
                        var node = this.treeView_PhoneBook.SelectedNode;
                        // The selected node must be a contact row, since only contact rows carry
                        // the database id in Tag; the KeyUp handler is what limits Delete to such
                        // rows.
                        var deleted = MDBController.DeleteBookData(node.Tag.ToString());
                        // Listeners hear of the removed numbers only once the contact is gone.
                        if (deleted)
                        {
                            foreach (TreeNode item in node.Nodes)
                            {
                                // Each removed number is reported with this fixed string as the
                                // caller, unlike UpdateContact, which reports removed numbers with
                                // an empty caller.
                                this.m_OnUpdatePhoneBookEntry("[*~!@#$$%%^&*()*]", item.Text);
                            }
                            // Removing from both the tree and m_totalNodes keeps them in step;
                            // otherwise the next SearchContact rebuild would bring the deleted
                            // contact back.
                            this.treeView_PhoneBook.Nodes.Remove(node);
                            this.m_totalNodes.Remove(node);
                            this.m_PhoneBookPanel.ShowMessagePanel(PanelState.MessagePanelOKButton, Resources.MsgDeleteFinish);
                            break;
                        }
                    }
                    // If the database delete fails, nothing changes and the question panel stays
                    // open.
                    break;
                case PanelState.AskIfCoverConflictNode:
                    // Records the answer to the conflict question: the user has been asked and
                    // chose to overwrite. ButtonNoClick records the opposite answer.
                    this.isAskedUser = true;
                    this.isCoverConflictNode = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private void m_PhoneBookPanel_ButtonNoClick()
        {
            switch (this.m_PhoneBookPanel.PanelState)
            {
                case PanelState.AskIfDeleteContact:
                    // Declining the delete returns to the update panel for the same contact
                    // instead of closing the panel.
                    this.m_PhoneBookPanel.ShowUpdatePanel(this.treeView_PhoneBook.SelectedNode);
                    return;
                case PanelState.AskIfCoverConflictNode:
                    // Declining the conflict question requests cancellation of the running import
                    // and records the answer.
                    this.m_ImportBackgroundWorker.CancelAsync();
                    this.isAskedUser = true;
                    this.isCoverConflictNode = false;
                    return;
            }
            this.HideBookPanel();
        }
        /// <summary>
        /// 
        /// </summary>
        private void m_PhoneBookPanel_CancelContact()
        {
            this.HideBookPanel();
        }
        /// <summary>
        /// 
        /// </summary>
        private void m_PhoneBookPanel_ButtonOkClick()
        {
            // While an import runs, OK acts as Stop: the flag is read by the DoWork loop before
            // the next contact, and the panel stays until the worker shows its finish message.
            if (this.m_PhoneBookPanel.PanelState == PanelState.ShowImportingOutlook)
            {
                this.isCancelImport = true;
                return;
            }
            this.HideBookPanel();
        }
        /// <summary>
        /// 
        /// </summary>
        public void HideBookPanel()
        {
            // Closes the panel only when the tree has rows. With an empty tree it shows the
            // empty-book or no-match message instead, depending on whether a search keyword is
            // set. PanelHided is raised on every path.
            if (this.treeView_PhoneBook.Nodes.Count == 0)
            {
                if (string.IsNullOrEmpty(this.m_searchKeyWord))
                {
                    this.m_PhoneBookPanel.ShowMessagePanel(PanelState.MessagePanelNoneButton, Resources.MsgPhoneBookEmpty.Replace("\\n", "\n"));
                    if (this.m_OnPanelHided != null)
                        this.m_OnPanelHided();
                    return;
                }
                else
                {
                    this.m_PhoneBookPanel.ShowMessagePanel(PanelState.MessagePanelNoneButton, String.Format(Resources.MsgSearchEmpty, this.m_searchKeyWord));
                }
                
            }
            else
            {
                this.m_PhoneBookPanel.HidePanel();
            }
            if (this.m_OnPanelHided != null)
                this.m_OnPanelHided();
        }

        #region import data from outlook

        /// <summary>
        /// Runs on the worker thread, so every change to controls is marshalled to the UI thread
        /// with Invoke. Order: fetch contacts, call MDBController.DeleteAllOutlookData and reload
        /// the tree, add contacts one by one, then reload again and report how many were stored.
        /// </summary>
        private void m_ImportBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool isSucceed = true;
            // Clears the conflict answer left over from an earlier run.
            this.isAskedUser = false;
            // A Stop pressed after the last contact of the previous import must not cancel this one.
            this.isCancelImport = false;
            // GetContacts reports failure through the ref flag rather than by throwing, and the
            // import stops before any database change.
            Items contact = this.m_OutlookController.GetContacts(ref isSucceed);
            if(isSucceed == false)
            {
                Invoke(new MethodInvoker(() =>
                {
                    this.m_PhoneBookPanel.ShowMessagePanel(PanelState.MessagePanelOKButton, Resources.MsgImportError);
                }));                
                return;
            }            
            // GetPhoneBookData touches the tree and panel, so it runs through Invoke on the UI
            // thread.
            this.Invoke(new MethodInvoker(() =>
            {
                MDBController.DeleteAllOutlookData();
                this.GetPhoneBookData();
                
            }));
            // This check comes after the delete-and-reload step, so that step has already run even
            // when there is nothing to import.
            if (contact.Count == 0)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.m_PhoneBookPanel.ShowMessagePanel(PanelState.MessagePanelOKButton, Resources.MsgOutlookNoContact);
                }));                
                return;
            }
            int importedSum = 0;
            foreach (ContactItem item in contact)
            {
                
                // The Stop flag is consumed here, so it does not carry over into a later import.
                if (this.isCancelImport)
                {
                    this.isCancelImport = false;
                    break;
                }
                this.AddPhoneBook(item, contact.Count, ref importedSum);
            }
            // Refreshed once after the loop, not per contact.
            this.m_PhoneBookPanel.UpdatePhoneBookDictionary();

            // Reloads from the database so the tree shows the newly added rows; importedSum counts
            // only the contacts that were actually stored.
            this.Invoke(new MethodInvoker(() =>
            {
                this.GetPhoneBookData();
                this.m_PhoneBookPanel.ShowMessagePanel(PanelState.MessagePanelOKButton, String.Format(Resources.MsgImportFinish, importedSum));
            }));            
        }

        /// <summary>
        /// Normalises the four numbers of one contact and stores the contact only if it has both a
        /// name and at least one number. The progress message shows importedSum before this contact
        /// is counted.
        /// </summary>
        private void AddPhoneBook(ContactItem Ct, int contactCount,ref int importedSum)
        {
            string legalMobilePhone = this.GetLegalPhoneNumber(Ct.MobileTelephoneNumber);
            string legalOfficePhone = this.GetLegalPhoneNumber(Ct.BusinessTelephoneNumber);
            string legalHomePhone = this.GetLegalPhoneNumber(Ct.HomeTelephoneNumber);
            string legalOtherPhone = this.GetLegalPhoneNumber(Ct.OtherTelephoneNumber);
            var userName = string.Empty;
            // FirstName + " " + LastName is never empty because of the space, so the IsNullOrEmpty
            // check below always passes. Emptiness is decided after Trim: with both parts null, "
            // " trims to "", and the contact is skipped.
            string FullName = Ct.FirstName + " " + Ct.LastName;

            if (!string.IsNullOrEmpty(FullName))
            {
                // The name is cut to 32 characters before trimming: a 40-character name keeps its
                // first 32 characters, and any trailing space at the cut is removed.
                if (FullName.Length > 32)
                {
                    userName = FullName.Substring(0, 32).Trim();
                }
                else
                {
                    userName = FullName.Trim();
                }
            }

            // The concatenation is used only to test whether any of the four numbers is non-empty.
            string allPhoneNumber = legalHomePhone + legalMobilePhone + legalOtherPhone + legalOfficePhone;

            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(allPhoneNumber))
            {
                MDBController.AddBookData(userName, legalHomePhone, legalOfficePhone, legalMobilePhone, legalOtherPhone, "2");

                // The resource text holds literal backslash-n sequences, which are turned into
                // real newlines before formatting with the current count and the total.
                string importingDetail = string.Format(Resources.MsgImportingOutlook.Replace("\\n", "\n"), importedSum, contactCount);
                this.Invoke(new MethodInvoker(() =>
                {
                    this.m_PhoneBookPanel.ShowMessagePanel(PanelState.ShowImportingOutlook, importingDetail);
                }));
                importedSum++;
            }
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Rewrites the leading prefix, keeps only digits, +, *, # and P/p, and caps the result at
        /// 32 characters; null or empty input gives an empty string. Examples: "+1 (425) 555-0100"
        /// becomes "1 (425) 555-0100" and then "14255550100"; "+44 20 7946 0000" becomes "01144 20
        /// 7946 0000" and then "011442079460000"; "01112345" loses its first three characters and
        /// becomes "12345".
        /// </summary>
        private string GetLegalPhoneNumber(string outlookNumberString)
        {
            string legalNumber = string.Empty;
            if (!string.IsNullOrEmpty(outlookNumberString))
            {
                if (outlookNumberString.StartsWith("+"))
                {
                    // Any number starting with "+1" takes this branch, including a number such as
                    // "+12…", and only the plus sign is dropped.
                    if (outlookNumberString.StartsWith("+1"))
                    {
                        outlookNumberString = outlookNumberString.Substring(1);
                    }
                    else
                    {
                        outlookNumberString = "011" + outlookNumberString.Substring(1);
                    }
                }
                else if (outlookNumberString.StartsWith("0111"))
                {
                    outlookNumberString = outlookNumberString.Substring(3);
                }
                // Runs after the prefix rewrite, so a plus sign can survive only if it was not the
                // first character.
                legalNumber = Regex.Replace(outlookNumberString, @"[^0123456789+*#Pp]", "");
                if (legalNumber.Length > 32)
                {
                    legalNumber = legalNumber.Substring(0, 32);
                }
            }
            return legalNumber;
        }
        #endregion

        #region public functions

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ContactNode"></param>
        public void AddContact(TreeNode ContactNode)
        {
            // When the tree already shows rows, the new node is placed at its sorted position in
            // m_totalNodes and the tree is rebuilt from the whole list, which also drops any
            // active search filter. When the tree shows nothing (an empty book or a search with no
            // hits), everything is reloaded from the database instead.
            if (ContactNode != null)
            {
                //show contact in index of zeor if phonebook is empty
                if (this.treeView_PhoneBook.Nodes.Count > 0)
                {
                    // The id is read back from the database so that a later delete can pass it to
                    // DeleteBookData.
                    ContactNode.Tag = MDBController.GetMaxContactId();//also tag is a sql data id
                    // If a contact with the same name already exists, the new node goes just
                    // before it; see GetInsertIndex.
                    int insertPosition = GetInsertIndex(ContactNode);
                    this.m_totalNodes.Insert(insertPosition, ContactNode);
                    this.treeView_PhoneBook.Nodes.Clear();
                    foreach (TreeNode node in this.m_totalNodes)
                    {
                        node.ExpandAll();
                        this.treeView_PhoneBook.Nodes.Add(node);
                    }
                    this.treeView_PhoneBook.SelectedNode = ContactNode;
                    this.treeView_PhoneBook.Focus();
                    // Each number of the new contact is reported with the contact's name.
                    foreach (TreeNode childNode in ContactNode.Nodes)
                    {
                        this.m_OnUpdatePhoneBookEntry(ContactNode.Text, childNode.Text);
                    }
                }
                else
                {
                    this.GetPhoneBookData();
                }
            }
            // Raised even when ContactNode is null.
            if (this.m_OnPanelHided != null)
                this.m_OnPanelHided();
        }
        /// <summary>
        /// Used when edit without changing the name or delete one or more numbers
        /// </summary>
        /// <param name="ContactNode"></param>
        public void UpdateContact(TreeNode ContactNode)
        {
            // Applies the edited node to the selected contact in place, keeping its Tag and thus
            // its database id. Old numbers are compared slot by slot with the new ones. With old
            // [A, B, C] and new [A, C], B is reported as removed (slot 1 now holds C) and C is
            // reported as removed (slot 2 is past the end). Then A and C are reported again with
            // the contact's name.
            var originalNode = this.treeView_PhoneBook.SelectedNode;
            {
                // Numbers past the end of the new list were removed.
                for (int i = 0; i < originalNode.Nodes.Count; i++)
                {
                    if (i >= ContactNode.Nodes.Count || !originalNode.Nodes[i].Text.Equals(ContactNode.Nodes[i].Text, StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.m_OnUpdatePhoneBookEntry(string.Empty, originalNode.Nodes[i].Text);
                    }
                }
            }
            // The Name keys of the new children carry the number types that lookups such as
            // GetPhoneContactNumber match on.
            originalNode.Text = ContactNode.Text;
            originalNode.Nodes.Clear();

            // The children are copied into a list first, and the whole set is added to
            // originalNode at once.
            List<TreeNode> childNodes = new List<TreeNode>();
            foreach (TreeNode node in ContactNode.Nodes)
            {
                childNodes.Add(node);
                m_OnUpdatePhoneBookEntry(ContactNode.Text, node.Text);
            }
            originalNode.Nodes.AddRange(childNodes.ToArray());
            childNodes.Clear();

            // The node is removed before computing its position, so GetInsertIndex does not find
            // the node itself as an existing entry.
            this.m_totalNodes.Remove(originalNode);
            int insertPosition = GetInsertIndex(originalNode);
            this.m_totalNodes.Insert(insertPosition, originalNode);
            this.treeView_PhoneBook.Nodes.Clear();
            foreach (TreeNode node in this.m_totalNodes)
            {
                node.ExpandAll();
                this.treeView_PhoneBook.Nodes.Add(node);
            }

            this.treeView_PhoneBook.SelectedNode = originalNode;
            if (this.m_OnPanelHided != null)
                this.m_OnPanelHided();
        }

        /// <summary>
        /// Used when edit with changing the name
        /// </summary>
        /// <param name="NewContactNode"></param>
        /// <param name="originalNode"></param>
        public void UpdateContact(TreeNode NewContactNode, TreeNode originalNode)
        {
            // Same steps as the single-argument overload, but the contact to change is passed in.
            // Afterwards the previously selected node is reselected and focused, and PanelHided is
            // not raised.
            var selectedNode = this.treeView_PhoneBook.SelectedNode;
            {
                // Numbers past the end of the new list were removed.
                for (int i = 0; i < originalNode.Nodes.Count; i++)
                {
                    if (i >= NewContactNode.Nodes.Count || !originalNode.Nodes[i].Text.Equals(NewContactNode.Nodes[i].Text, StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.m_OnUpdatePhoneBookEntry(string.Empty, originalNode.Nodes[i].Text);
                    }
                }
            }
            originalNode.Text = NewContactNode.Text;
            originalNode.Nodes.Clear();

            List<TreeNode> childNodes = new List<TreeNode>();
            foreach (TreeNode node in NewContactNode.Nodes)
            {
                childNodes.Add(node);
                m_OnUpdatePhoneBookEntry(NewContactNode.Text, node.Text);
            }
            originalNode.Nodes.AddRange(childNodes.ToArray());
            childNodes.Clear();

            this.m_totalNodes.Remove(originalNode);
            int insertPosition = GetInsertIndex(originalNode);
            this.m_totalNodes.Insert(insertPosition, originalNode);
            this.treeView_PhoneBook.Nodes.Clear();
            foreach (TreeNode node in this.m_totalNodes)
            {
                node.ExpandAll();
                this.treeView_PhoneBook.Nodes.Add(node);
            }

            this.treeView_PhoneBook.SelectedNode = selectedNode;
            this.treeView_PhoneBook.Focus();
        }

        /// <summary>
        /// Starts empty in the constructor, so a first SearchContact with an empty or blank keyword
        /// returns at once without rebuilding the tree.
        /// </summary>
        private string m_lastSearchingKey;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="keyword"></param>
        public void SearchContact(string keyword)
        {
            // keyword must not be null, because Trim is called on it.
            this.m_searchKeyWord = keyword.Trim();
            // A repeat of the last keyword, in any letter case, leaves the tree untouched.
            if (this.m_searchKeyWord.Equals(this.m_lastSearchingKey, StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }
            this.m_lastSearchingKey = this.m_searchKeyWord;
            // An empty keyword restores every contact from m_totalNodes.
            if (string.IsNullOrEmpty(this.m_searchKeyWord))
            {
                this.treeView_PhoneBook.SuspendLayout();
                this.treeView_PhoneBook.Visible = false;
                this.treeView_PhoneBook.Nodes.Clear();
                foreach (TreeNode node in this.m_totalNodes)
                {
                    node.ExpandAll();
                    this.treeView_PhoneBook.Nodes.Add(node);
                }
                this.treeView_PhoneBook.ResumeLayout();
                this.treeView_PhoneBook.Visible = true;
            }


            else
            {
                // Example: "55" matches a contact named "Ann" whose number is "5551234" (number
                // prefix), and also a contact named "B55" (name substring), but not a contact
                // whose only number is "1555".
                List<TreeNode> matchedNodes = new List<TreeNode>();
                foreach (var node in this.m_totalNodes)
                {
                    if (this.isNodeContainKey(node, this.m_searchKeyWord))
                    {
                        matchedNodes.Add(node);
                    }
                }
                this.treeView_PhoneBook.SuspendLayout();
                this.treeView_PhoneBook.Visible = false;
                this.treeView_PhoneBook.Nodes.Clear();
                foreach (TreeNode node in matchedNodes)
                {
                    node.ExpandAll();
                    this.treeView_PhoneBook.Nodes.Add(node);
                }
                this.treeView_PhoneBook.ResumeLayout();
                this.treeView_PhoneBook.Visible = true;
                matchedNodes.Clear();

            }
            // An empty result shows a message and is never selected from. A non-empty result
            // selects its first row.
            if (this.treeView_PhoneBook.Nodes.Count == 0)
            {
                if (string.IsNullOrEmpty(this.m_searchKeyWord))
                {
                    this.m_PhoneBookPanel.ShowMessagePanel(PanelState.MessagePanelNoneButton, Resources.MsgPhoneBookEmpty.Replace("\\n", "\n"));
                    if (this.m_OnPanelHided != null)
                        this.m_OnPanelHided();
                }
                else
                {
                    this.m_PhoneBookPanel.ShowMessagePanel(PanelState.MessagePanelNoneButton, String.Format(Resources.MsgSearchEmpty, this.m_searchKeyWord));
                }
            }
            else
            {
                if (this.m_PhoneBookPanel.PanelState != PanelState.ShowAddPanel)
                {
                    //if the delete node is the last node, search empty will show delete confirm panel, so need to hideo the last panel
                    this.HideBookPanel();
                }
                this.treeView_PhoneBook.SelectedNode = this.treeView_PhoneBook.Nodes[0];
            }
        }

        /// <summary>
        /// get the number of the given type of the contact
        /// </summary>
        /// <param name="contactName"></param>
        /// <param name="numberType"></param>
        /// <returns></returns>
        public string GetSpecifiedNumber(string contactName, string numberType)
        {
            // Stops at the first contact whose name matches, ignoring case, even if that contact
            // has no number of the requested type; in that case it returns an empty string.
            string returnValue = string.Empty;
            foreach (var node in this.m_totalNodes)
            {
                if (node.Text.Equals(contactName, StringComparison.InvariantCultureIgnoreCase))
                {
                    foreach (var item in node.Nodes)
                    {
                        if (((TreeNode)item).Name.Equals(numberType, StringComparison.InvariantCultureIgnoreCase))
                        {
                            returnValue = ((TreeNode)item).Text;
                            break;
                        }
                    }
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// weather node is contains the keyword
        /// </summary>
        /// <param name="node"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        private bool isNodeContainKey(TreeNode node, string keyword)
        {
            // Names match anywhere within the name, while numbers match only at their start; both
            // comparisons ignore case.
            if (node.Text.IndexOf(keyword, StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                return true;
            }
            foreach (TreeNode subNode in node.Nodes)
            {
                if (subNode.Text.StartsWith(keyword, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        public void ImportFromOutlook()
        {
            // No new import prompt is shown while an import question, a conflict question or
            // import progress is already on the panel.
            if (this.m_PhoneBookPanel.PanelState == PanelState.AskIfImportFromOutlook)
            {
                return;
            }
            if (this.m_PhoneBookPanel.PanelState == PanelState.AskIfCoverConflictNode)
            {
                return;
            }
            if (this.m_PhoneBookPanel.PanelState == PanelState.ShowImportingOutlook)
            {
                return;
            }
            if (this.m_OutlookController.IsOutlookInstalled())
            {
                this.m_PhoneBookPanel.ShowMessagePanel(PanelState.AskIfImportFromOutlook, Resources.MsgImportFromOutlook.Replace("\\n", "\n"));
            }
            else
            {
                this.m_PhoneBookPanel.ShowMessagePanel(PanelState.MessagePanelOKButton, Resources.MsgOutlookNotExist);
            }
            // PanelShowed is raised whether the import question or the not-installed message was
            // shown.
            if (this.m_OnPanelShowed != null)
                this.m_OnPanelShowed();
        }

        /// <summary>
        /// 
        /// </summary>
        public void GetPhoneBookData(string mdbPath)
        {
            // The path must be set before loading, since the parameterless overload reads through
            // MDBController.
            MDBController.MdbPath = mdbPath;
            this.GetPhoneBookData();
            // The dictionary file is built only when it does not exist yet; imports refresh it on
            // their own.
            if (!File.Exists(ConstVariable.GetPhoneBookDictionary()))
            {
                this.m_PhoneBookPanel.UpdatePhoneBookDictionary();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        internal void GetPhoneBookData()
        {
            // Rebuilds m_totalNodes and the tree from the database in row order. Row columns: 0 is
            // the id (kept in Tag), 1 the name, 2 home, 3 work, 4 mobile, 5 other. Children are
            // added in the order mobile, work, home, other, and only for non-empty values. An
            // empty table shows the empty-book message, raises PanelHided and leaves no row
            // selected.
            this.m_totalNodes.Clear();
            treeView_PhoneBook.Nodes.Clear();
            DataTable dtBookData = MDBController.GetBookData();
            if (dtBookData.Rows.Count == 0)
            {
                this.m_PhoneBookPanel.ShowMessagePanel(PanelState.MessagePanelNoneButton, Resources.MsgPhoneBookEmpty.Replace("\\n", "\n"));
                if (this.m_OnPanelHided != null)
                    this.m_OnPanelHided();
                return;
            }
            TreeNode tmpNode;
            foreach (DataRow row in dtBookData.Rows)
            {
                tmpNode = new TreeNode();                
                tmpNode.Tag = row[0].ToString();
                tmpNode.Text = row[1].ToString();
                ConstVariable.ConstructStringForVR(tmpNode.Text);
                if (!string.IsNullOrEmpty(row[4].ToString()))
                    tmpNode.Nodes.Add(Resources.PhoneNodeMobile, row[4].ToString());
                if (!string.IsNullOrEmpty(row[3].ToString()))
                    tmpNode.Nodes.Add(Resources.PhoneNodeWork, row[3].ToString());
                if (!string.IsNullOrEmpty(row[2].ToString()))
                    tmpNode.Nodes.Add(Resources.PhoneNodeHome, row[2].ToString());
                if (!string.IsNullOrEmpty(row[5].ToString()))
                    tmpNode.Nodes.Add(Resources.PhoneNodeOther, row[5].ToString());
                tmpNode.ExpandAll();
                this.treeView_PhoneBook.Nodes.Add(tmpNode);
                this.m_totalNodes.Add(tmpNode);
            }
            // Reached only with at least one row, so Nodes[0] exists.
            this.treeView_PhoneBook.SelectedNode = this.treeView_PhoneBook.Nodes[0];
        }



        /// <summary>
        /// 
        /// </summary>
        public void CreateAddContact(string defaultNumber)
        {
            // A second request while the add panel is already open is ignored. The view is reset
            // to the full list only when rows are shown and m_HideNode has child nodes.
            if (this.m_PhoneBookPanel.PanelState == PanelState.ShowAddPanel)
            {
                return;
            }
            this.m_PhoneBookPanel.ShowAddPanel(defaultNumber);
            if (this.m_OnPanelShowed != null)
                this.m_OnPanelShowed();
            if (this.treeView_PhoneBook.Nodes.Count == 0)
            {
                return;
            }
            if (this.m_HideNode.Nodes.Count == 0)
            {
                return;
            }
            this.SearchContact(string.Empty);
        }

        /// <summary>
        /// Same as the overload above but without a default number, and it does not raise
        /// PanelShowed.
        /// </summary>
        public void CreateAddContact()
        {
            if (this.m_PhoneBookPanel.PanelState == PanelState.ShowAddPanel)
            {
                return;
            }
            this.m_PhoneBookPanel.ShowAddPanel();
            if (this.treeView_PhoneBook.Nodes.Count == 0)
            {
                return;
            }
            if (this.m_HideNode.Nodes.Count == 0)
            {
                return;
            }
            this.SearchContact(string.Empty);
        }
        #endregion
        #region control events

        /// <summary>
        /// 
        /// </summary>
        private void CreateUpdatePanel()
        {
            // The panel is filled from the current selection, which may be null or a number row
            // when this is called from the tree's edit button.
            this.m_PhoneBookPanel.ShowUpdatePanel(this.treeView_PhoneBook.SelectedNode);
            if (this.m_OnPanelShowed != null)
                this.m_OnPanelShowed();
        }


        /// <summary>
        /// this event only called when node in leaf node, in node is always expand state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_PhoneBook_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only number rows (level 1) react. The number's text and its parent contact's name
            // are passed to GetPhoneNumber listeners; double-clicking a contact row does nothing.
            if (e.Node.Level != 0)
            {
                if (this.m_OnGetPhoneNumber != null)
                {
                    this.m_OnGetPhoneNumber(e.Node.Text, e.Node.Parent.Text);
                }
            }
        }
        #endregion
        #region event's fields
        /// <summary>
        /// 
        /// </summary>
        public event UpdatePhoneBookEntry OnUpdatePhoneBookEntry
        {
            // Add and remove lock on this instance. The raise sites for this event call
            // m_OnUpdatePhoneBookEntry without a null check, so a handler must be attached before
            // contacts are added, updated or deleted.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_OnUpdatePhoneBookEntry = (UpdatePhoneBookEntry)Delegate.Combine(this.m_OnUpdatePhoneBookEntry, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_OnUpdatePhoneBookEntry = (UpdatePhoneBookEntry)Delegate.Remove(this.m_OnUpdatePhoneBookEntry, value);
            }
        }
        public event GetPhoneNumberEventHandler GetPhoneNumber
        {
            // Same locked combine and remove pattern as above; the double-click handler checks for
            // null before raising.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_OnGetPhoneNumber = (GetPhoneNumberEventHandler)Delegate.Combine(this.m_OnGetPhoneNumber, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_OnGetPhoneNumber = (GetPhoneNumberEventHandler)Delegate.Remove(this.m_OnGetPhoneNumber, value);
            }
        }
        public event BookPanelHideEventHandler PanelHided
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_OnPanelHided = (BookPanelHideEventHandler)Delegate.Combine(this.m_OnPanelHided, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_OnPanelHided = (BookPanelHideEventHandler)Delegate.Remove(this.m_OnPanelHided, value);
            }
        }

        public event BookPanelShowEventHandler PanelShowed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_OnPanelShowed = (BookPanelShowEventHandler)Delegate.Combine(this.m_OnPanelShowed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_OnPanelShowed = (BookPanelShowEventHandler)Delegate.Remove(this.m_OnPanelShowed, value);
            }
        }


        /// <summary>
        /// 
        /// </summary>
        public delegate void BookPanelHideEventHandler();

        /// <summary>
        /// 
        /// </summary>
        public delegate void BookPanelShowEventHandler();

        /// <summary>
        /// 
        /// </summary>
        public delegate void GetPhoneNumberEventHandler(string phoneNumber, string contactName);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="number"></param>
        public delegate void UpdatePhoneBookEntry(string caller, string number);

        #endregion event's fields

        #region my fields
        /// <summary>
        /// Set only by the answers to the conflict question: true when the user chose to overwrite,
        /// false when they declined.
        /// </summary>
        private bool isCoverConflictNode;
        /// <summary>
        /// Reset to false at the start of each import and set to true once the conflict question
        /// has been answered.
        /// </summary>
        private bool isAskedUser;
        /// <summary>
        /// Set by OK during an import; the DoWork loop reads it before each contact and clears it
        /// when it stops, and DoWork also clears it on start.
        /// </summary>
        private bool isCancelImport;
        private string[] m_spliter;
        /// <summary>
        /// The master list of contact nodes. The tree is always rebuilt from it, either fully or
        /// filtered by the search, and every lookup method scans it instead of the tree.
        /// </summary>
        private List<TreeNode> m_totalNodes;
        

        #endregion

        #region my events
        /// <summary>
        /// Raised with (name, number) for each added number, with an empty name for a removed
        /// number, and with a fixed marker string for the numbers of a deleted contact.
        /// </summary>
        private UpdatePhoneBookEntry m_OnUpdatePhoneBookEntry;
        private GetPhoneNumberEventHandler m_OnGetPhoneNumber;
        private BookPanelHideEventHandler m_OnPanelHided;
        private BookPanelShowEventHandler m_OnPanelShowed;

        #endregion

        /// <summary>
        /// Returns null when no contact has exactly this name, ignoring case. Among same-named
        /// contacts, it prefers the one holding the shortest matching number. If none of their
        /// numbers match, it falls back to the last same-named contact scanned.
        /// </summary>
        public TreeNode GetContactTreeNode(string userName, string phoneNumber)
        {
            TreeNode bestMatch = null;
            TreeNode targetFullMatch = null;
            // Starts high, so the first matching number is taken and later ones replace it only if
            // they are shorter.
            int currMatchMaxNumberLength = 9999;
            foreach (TreeNode userNode in m_totalNodes)
            {
                if (userNode.Text.Equals(userName, StringComparison.InvariantCultureIgnoreCase))
                {
                    targetFullMatch = userNode;
                    foreach (TreeNode phoneNode in userNode.Nodes)
                    {
                        // Suffix matches need a stored number of at least 7 characters and a query
                        // of at least 3. Example: stored "14255550100" ends with the query
                        // "5550100", so they match. A stored "123" never suffix-matches, because
                        // it is too short.
                        if (phoneNode.Text.Equals(phoneNumber, StringComparison.InvariantCultureIgnoreCase)
                            || ((phoneNode.Text.EndsWith(phoneNumber, StringComparison.InvariantCultureIgnoreCase)|| phoneNumber.EndsWith(phoneNode.Text, StringComparison.InvariantCultureIgnoreCase))    //sampe the end
                            && (phoneNode.Text.Length >= 7 && phoneNumber.Length >= 3))     //avoid short number match
                            )
                        {
                            if (phoneNode.Text.Length < currMatchMaxNumberLength)
                            {
                                currMatchMaxNumberLength = phoneNode.Text.Length;
                                bestMatch = userNode;
                            }

                        }
                    }
                }
            }
            if (bestMatch == null)
                bestMatch = targetFullMatch;
            return bestMatch;
        }

        /// <summary>
        /// use for sorty
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private int GetInsertIndex(TreeNode node)
        {
            //exist
            var exist = GetContactTreeNode(node.Text, string.Empty);
            if (exist != null)
                return m_totalNodes.IndexOf(exist);

            foreach (TreeNode childNode in m_totalNodes)
            {
                if (string.Compare(node.Text, childNode.Text, StringComparison.InvariantCultureIgnoreCase) < 0)
                {
                    return m_totalNodes.IndexOf(childNode);
                }
            }
            return (m_totalNodes.Count);
        }
        /// <summary>
        /// Orders the numbers that match: an exact match before any suffix match, then the shorter.
        /// </summary>
        private static int MatchRank(string nodeNumber, string phoneNumber)
        {
            // Example: an exact match ranks 0; a suffix match on the stored number "14255550100"
            // ranks 11, so it loses to a suffix match on a 10-character stored number.
            return nodeNumber.Equals(phoneNumber, StringComparison.InvariantCultureIgnoreCase) ? 0 : nodeNumber.Length;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        public string GetContactName(string phoneNumber)
        {
            // Returns the name of the best-ranked contact whose number matches; with no match, or
            // an empty input, it returns the input number itself.
            string result = phoneNumber;
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                int currMatchMaxNumberLength = 9999;
                foreach (TreeNode userNode in this.m_totalNodes)
                {
                    {
                        foreach (TreeNode phoneNode in userNode.Nodes)
                        {
                            if (phoneNode.Text.Equals(phoneNumber, StringComparison.InvariantCultureIgnoreCase)
                                || ((phoneNode.Text.EndsWith(phoneNumber, StringComparison.InvariantCultureIgnoreCase) || phoneNumber.EndsWith(phoneNode.Text, StringComparison.InvariantCultureIgnoreCase))    //sampe the end
                                    && (phoneNode.Text.Length >= 7 && phoneNumber.Length >= 3))      //avoid short number match
                                )
                            {
                                int rank = MatchRank(phoneNode.Text, phoneNumber);
                                // The strict comparison keeps the earliest contact when two
                                // matches rank the same.
                                if (rank < currMatchMaxNumberLength)
                                {
                                    currMatchMaxNumberLength = rank;
                                    result = userNode.Text;
                                }

                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <param name="realNumber"></param>
        /// <returns></returns>
        public string GetContactName(string phoneNumber,out string realNumber)
        {
            // Like GetContactName(string), but also returns the stored form of the matched number.
            // Example: the query "4255550100" against the stored "14255550100" gives that
            // contact's name and a realNumber of "14255550100". With no match, both outputs equal
            // the input.
            string name = phoneNumber;
            realNumber = phoneNumber;
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                int currMatchMaxNumberLength = 9999;
                foreach (TreeNode userNode in this.m_totalNodes)
                {
                    {
                        foreach (TreeNode phoneNode in userNode.Nodes)
                        {
                            if (phoneNode.Text.Equals(phoneNumber, StringComparison.InvariantCultureIgnoreCase)
                                || ((phoneNode.Text.EndsWith(phoneNumber, StringComparison.InvariantCultureIgnoreCase) || phoneNumber.EndsWith(phoneNode.Text, StringComparison.InvariantCultureIgnoreCase))    //sampe the end
                                    && (phoneNode.Text.Length >= 7 && phoneNumber.Length >= 3))      //avoid short number match
                                )
                            {
                                int rank = MatchRank(phoneNode.Text, phoneNumber);
                                if (rank < currMatchMaxNumberLength)
                                {
                                    currMatchMaxNumberLength = rank;
                                    name = userNode.Text;
                                    realNumber = phoneNode.Text;
                                }

                            }
                        }
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="contactName"></param>
        /// <param name="contactType"></param>
        /// <returns></returns>
        public string GetPhoneContactNumber(string contactName,string contactType)
        {
            // Unlike GetSpecifiedNumber, if the first same-named contact lacks this number type,
            // the scan goes on to later contacts with the same name.
            foreach (TreeNode userNode in this.m_totalNodes)
            {
                    if (userNode.Text.Equals(contactName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        foreach (TreeNode phoneNode in userNode.Nodes)
                        {
                            if (phoneNode.Name.Equals(contactType, StringComparison.InvariantCultureIgnoreCase))
                            {
                                return phoneNode.Text;
                            }
                        }
                    }
            }
            return string.Empty;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="contactName"></param>
        /// <returns></returns>
        public List<string> GetTypeListFromContactName(string contactName)
        {
            // Gives the type keys of the first contact with this name whose numbers are non-empty,
            // in child order; an unknown name gives an empty list.
            List<string> typeList = new List<string>();

            foreach (TreeNode userNode in this.m_totalNodes)
            {
                {
                    if (userNode.Text.Equals(contactName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        foreach (TreeNode phoneNode in userNode.Nodes)
                        {
                            if (!string.IsNullOrEmpty(phoneNode.Text))
                            {
                                typeList.Add(phoneNode.Name);
                            }
                        }
                        break;
                    }
                }
            }
            return typeList;
        }

        private string WorkToOfficeString(string str)
        {
            // Only the work type key is mapped, to the office resource text; every other key is
            // returned unchanged.
            if (str.Equals(Resources.PhoneNodeWork, StringComparison.InvariantCultureIgnoreCase))
            {
                return Resources.PhoneNodeOffice;
            }
            return str;
        }

        public string GetContactTypeName(string phoneNumber, string contactName)
        {
            // An empty contact name falls back to searching the numbers of every contact.
            if (string.IsNullOrEmpty(contactName))
            {
                return GetContactTypeName(phoneNumber);
            }
            // When nothing matches, the phone number itself is returned, so callers get either a
            // type name or the input number back.
            string result = phoneNumber;
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                int currMatchMaxNumberLength = 9999;
                foreach (TreeNode userNode in this.m_totalNodes)
                {
                    {
                        if (userNode.Text.Equals(contactName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            foreach (TreeNode phoneNode in userNode.Nodes)
                            {
                                if (phoneNode.Text.Equals(phoneNumber, StringComparison.InvariantCultureIgnoreCase)
                                    || ((phoneNode.Text.EndsWith(phoneNumber, StringComparison.InvariantCultureIgnoreCase) || phoneNumber.EndsWith(phoneNode.Text, StringComparison.InvariantCultureIgnoreCase))    //sampe the end
                                        && (phoneNode.Text.Length >= 7 && phoneNumber.Length >= 3))      //avoid short number match
                                    )
                                {
                                    int rank = MatchRank(phoneNode.Text, phoneNumber);
                                    if (rank < currMatchMaxNumberLength)
                                    {
                                        currMatchMaxNumberLength = rank;
                                        // Uses the same ranking as GetContactName: an exact match
                                        // beats any suffix match, then the shorter stored number
                                        // wins.
                                        result = WorkToOfficeString(phoneNode.Name);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        public string GetContactTypeName(string phoneNumber)
        {
            // Same as the two-argument overload, but matches numbers across all contacts
            // regardless of name.
            string result = phoneNumber;
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                int currMatchMaxNumberLength = 9999;
                foreach (TreeNode userNode in this.m_totalNodes)
                {
                    {
                        foreach (TreeNode phoneNode in userNode.Nodes)
                        {
                            if (phoneNode.Text.Equals(phoneNumber, StringComparison.InvariantCultureIgnoreCase)
                                || ((phoneNode.Text.EndsWith(phoneNumber, StringComparison.InvariantCultureIgnoreCase) || phoneNumber.EndsWith(phoneNode.Text, StringComparison.InvariantCultureIgnoreCase))    //sampe the end
                                    && (phoneNode.Text.Length >= 7 && phoneNumber.Length >= 3))      //avoid short number match
                                )
                            {
                                int rank = MatchRank(phoneNode.Text, phoneNumber);
                                if (rank < currMatchMaxNumberLength)
                                {
                                    currMatchMaxNumberLength = rank;
                                    result = WorkToOfficeString(phoneNode.Name);
                                }

                            }
                        }
                    }
                }
            }
            return result;
        }

        //Get exactly match contactName
        public string GetOriginalContactName(string contactName)
        {
            
                // Returns the stored spelling of a name matched without regard to case, for
                // example "ann" gives "Ann"; an unknown name is returned as given.
                foreach (TreeNode userNode in this.m_totalNodes)
                {
                    if (userNode.Text.Equals(contactName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return (userNode.Text);
                    }
                }
            return contactName;
        }
        
        
        private void treeView_PhoneBook_NodeMouseClick_1(object sender, TreeNodeMouseClickEventArgs e)
        {
            
        }

        private void treeView_PhoneBook_KeyUp(object sender, KeyEventArgs e)
        {
            // Only a contact row can be deleted: number rows carry no database id.
            if (e.KeyCode == Keys.Delete && this.treeView_PhoneBook.SelectedNode != null && this.treeView_PhoneBook.SelectedNode.Level == 0)
            {
                // The update panel is filled with the selected contact before the panel's delete
                // action is started.
                this.CreateUpdatePanel();
                this.m_PhoneBookPanel.DeleteAction();
            }
        }

        private void treeView_PhoneBook_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Cancels every collapse, so together with the ExpandAll calls all number rows stay
            // visible under their contacts.
            e.Cancel = true;//dirty method but not good
        }
    }
}
