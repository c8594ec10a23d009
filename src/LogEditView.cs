/*
 * A call-log entry view that shows the caller name, number and time. On load it searches up the
 * parent chain for MainForm to find an existing contact node, and if it finds one, the edit button
 * takes the create button's place. Create or edit opens a PhoneBookPanel overlay whose callbacks
 * forward the contact to MainForm, then call OnUpdate, then detach this view. Delete shows an
 * inner confirmation panel, and YES hands the stored original object to RemoveLogEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VelvoNix
{
    public partial class LogEditView : UserControl
    {
        public delegate void Update(TreeNode node);
        /// <summary>
        /// Invoked with the contact node after the node has been forwarded to MainForm and just
        /// before this view detaches from its parent.
        /// </summary>
        public Update OnUpdate;
        
        public LogEditView()
        {
            InitializeComponent();
        }
        public LogEditView(string callerName, string callerNumber, string datetime, object originalObj)
            :this()
        {
            this.m_callerName.Text = callerName;
            this.m_callNumber.Text = callerNumber;
            this.m_callDatetime.Text = datetime;
            // Used only when it is handed back through RemoveLogEvent.
            this.m_original = originalObj;
        }

        private object m_original;

        /// <summary>
        /// Returns the same value as control.Parent, so the ancestor loops stop at the top of the
        /// chain.
        /// </summary>
        private Control GetParent(Control control)
        {
            if (control.Parent != null)
                return control.Parent;
            else
                return null;
        }

        private void AddContactEventHandler(TreeNode ContactNode)
        {
            List<Control> parentList = new List<Control>();

            // Collects every ancestor, nearest first; only the first MainForm found receives the
            // contact, and if there is none the forward is skipped.
            for (Control parent = this.Parent; parent != null; parent = GetParent(parent))
            {
                parentList.Add(parent);
            }
            foreach(Control control in parentList)
            {
                if (control is MainForm)
                {
                    (control as MainForm).GlobalMethodOfAddContact(ContactNode);
                    break;
                }
            }
            // The overlay is removed and cleared before OnUpdate runs and before this view
            // detaches.
            this.Controls.Remove(this.m_createPanel);
            this.m_createPanel = null;
            
            if (OnUpdate != null)
            {
                OnUpdate.Invoke(ContactNode);
            }


            this.Parent.Controls.Remove(this);
        }
        private void UpdateContactEventHandler(TreeNode ContactNode)
        {
            List<Control> parentList = new List<Control>();

            for (Control parent = this.Parent; parent != null; parent = GetParent(parent))
            {
                parentList.Add(parent);
            }
            foreach (Control control in parentList)
            {
                if (control is MainForm)
                {
                    (control as MainForm).GlobalMethodOfUpdateContact(ContactNode,this.m_treeNode);
                    break;
                }
            }
            if (OnUpdate != null)
            {
                OnUpdate.Invoke(ContactNode);
            }

            this.Parent.Controls.Remove(this);
        }

        private void m_cancelBtn_Click(object sender, EventArgs e)
        {
            this.Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Cancelling only drops the overlay, which leaves this view open so another action can be
        /// chosen.
        /// </summary>
        void m_createPanel_CancelContact()
        {
            this.Controls.Remove(this.m_createPanel);
            this.m_createPanel = null;
        }

        PhoneBookPanel m_createPanel;
        private void m_createBtn_Click(object sender, EventArgs e)
        {
            m_createPanel = new PhoneBookPanel();
            this.m_createPanel.AddContact += new PhoneBookPanel.AddContactEventHandler(AddContactEventHandler);
            this.m_createPanel.CancelContact += new PhoneBookPanel.CancelContactEventHandler(m_createPanel_CancelContact);
            this.m_createPanel.Top = 0;
            // A name equal to the UnknownUserName resource is passed as empty, so the contact form
            // starts without a name.
            this.m_createPanel.ShowCallLogAddContact(m_callerName.Text.Equals(Properties.Resources.UnknownUserName) ? string.Empty : m_callerName.Text, m_callNumber.Text);
            this.Controls.Add(this.m_createPanel);
            this.m_createPanel.BringToFront();
        }

        private void m_delBtn_Click(object sender, EventArgs e)
        {
            // The panel fills the whole title panel and starts hidden, so showing it and bringing
            // it forward covers every button.
            this.m_deletionConfirm.Visible = true;
            this.m_deletionConfirm.BringToFront();
        }

        

        private void button1_Click(object sender, EventArgs e)
        {
            // NO restores the buttons without notifying anyone.
            this.m_deletionConfirm.Visible = false;
            this.m_deletionConfirm.SendToBack();
        }

        public delegate void RemoveLog(object ID);
        public RemoveLog RemoveLogEvent;
        private void button2_Click(object sender, EventArgs e)
        {
            // The view detaches whether or not a handler is set.
            if (this.RemoveLogEvent != null)
            {
                RemoveLogEvent.Invoke(this.m_original);
            }

            this.Parent.Controls.Remove(this);
        }

        private TreeNode m_treeNode;
        private void m_editBtn_Click(object sender, EventArgs e)
        {
            // m_treeNode is set only during Load, so edit does nothing unless a match was found
            // then.
            if (m_treeNode != null)
            {
                m_createPanel = new PhoneBookPanel();
                this.m_createPanel.AddContact += new PhoneBookPanel.AddContactEventHandler(AddContactEventHandler);
                this.m_createPanel.CancelContact += new PhoneBookPanel.CancelContactEventHandler(m_createPanel_CancelContact);
                // The edit overlay also subscribes to add, so either outcome reaches MainForm.
                this.m_createPanel.UpdateContact += new PhoneBookPanel.UpdateContactEventHandler(UpdateContactEventHandler);
                this.m_createPanel.Top = 0;
                this.m_createPanel.ShowUpdatePanel(m_treeNode, false);
                this.Controls.Add(this.m_createPanel);
                this.m_createPanel.BringToFront();
            }
        }

        private void LogEditView_Load(object sender, EventArgs e)
        {
            m_treeNode=null;
            List<Control> parentList = new List<Control>();

            for (Control parent = this.Parent; parent != null; parent = GetParent(parent))
            {
                parentList.Add(parent);
            }
            foreach (Control control in parentList)
            {
                if (control is MainForm)
                {
                    // The lookup uses the displayed name and number text, and a non-null result
                    // means a matching contact exists.
                    m_treeNode = (control as MainForm).GlobalMethodOfGetContactTreeNode(m_callerName.Text, m_callNumber.Text);
                    break;
                }
            }
            if (m_treeNode != null)
            {
                // The edit, create and add-to-existing buttons share one position, so bringing
                // edit forward and hiding create leaves edit on top.
                this.m_editBtn.BringToFront();
                this.m_createBtn.Visible = false;
            }
        }

    }
}
