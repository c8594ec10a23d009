/*
 * A confirmation overlay that removes itself from its parent when either button is pressed. YES
 * first runs the ClearHistory callback, if one is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VelvoNix.ButtonCtrl;

namespace VelvoNix
{
    public partial class DeletionConfirm : UserControl
    {
        public delegate void DeleteMethod();
        public DeleteMethod ClearHistory;
        public DeletionConfirm()
        {
            InitializeComponent();
        }
        public DeletionConfirm(string caption)
            :this()
        {
            this.m_messageLabel.Text = caption;
        }

        void m_noBtn_Click(object sender, EventArgs e)
        {
            this.Parent.Controls.Remove(this);
        }

        private void m_yesBtn_Click(object sender, EventArgs e)
        {
            if (this.ClearHistory != null)
                this.ClearHistory.Invoke();
            
            // Parent must still be set when a button is clicked, or this removal throws.
            this.Parent.Controls.Remove(this);
        }
    }
}
