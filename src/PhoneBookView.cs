namespace VelvoNix
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The contact tree: a contact row shows the name and an edit button, its number rows the type and
    /// the number. The hosts set DrawMode to OwnerDrawText.
    /// </summary>
    public class PhoneBookView : TreeView
    {
        #region fields
        private const string EditButtonText = "Edit";
        private const int TypeColumnWidth = 60;
        private bool m_showEditButton = true;
        #endregion

        public delegate void ClickEditButtonEventHandler();
        /// <summary>
        /// Raised after the contact whose edit button was pressed became the selected node.
        /// </summary>
        public event ClickEditButtonEventHandler ClickEditButton;

        /// <summary>
        /// For the read-only list of the voice popup.
        /// </summary>
        public void HideEditButton()
        {
            this.m_showEditButton = false;
            this.Invalidate();
        }

        private Rectangle GetEditButtonBounds(Rectangle row)
        {
            return new Rectangle(this.ClientSize.Width - 50, row.Y + 3, 44, row.Height - 6);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // Windows also asks for nodes that are not on screen, with empty bounds.
            if (e.Bounds.IsEmpty)
            {
                return;
            }
            Rectangle row = new Rectangle(0, e.Bounds.Y, this.ClientSize.Width, e.Bounds.Height);
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Color foreColor = selected ? SystemColors.HighlightText : this.ForeColor;
            e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Window, row);
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            if (e.Node.Level == 0)
            {
                int right = this.m_showEditButton ? this.GetEditButtonBounds(row).Left : row.Right;
                TextRenderer.DrawText(e.Graphics, e.Node.Text, this.Font, new Rectangle(e.Bounds.X, row.Y, right - e.Bounds.X, row.Height), foreColor, flags);
                if (this.m_showEditButton)
                {
                    Rectangle button = this.GetEditButtonBounds(row);
                    ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
                    TextRenderer.DrawText(e.Graphics, EditButtonText, this.Font, button, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
            else
            {
                // The child's key is its type label, its text the number.
                TextRenderer.DrawText(e.Graphics, e.Node.Name, this.Font, new Rectangle(e.Bounds.X, row.Y, TypeColumnWidth, row.Height), selected ? foreColor : SystemColors.GrayText, flags);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, this.Font, new Rectangle(e.Bounds.X + TypeColumnWidth, row.Y, row.Right - e.Bounds.X - TypeColumnWidth, row.Height), foreColor, flags);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            TreeNode node = this.GetNodeAt(e.X, e.Y);
            if (this.m_showEditButton && e.Button == MouseButtons.Left && node != null && node.Level == 0
                && this.GetEditButtonBounds(node.Bounds).Contains(e.Location))
            {
                this.SelectedNode = node;
                if (this.ClickEditButton != null)
                {
                    this.ClickEditButton();
                }
            }
        }
    }
}
