using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace VelvoNix
{
    /// <summary>
    /// The call log. Every entry is kept in the CallLog table; the list shows, newest first, the
    /// entries of the chosen mode that match the search text. The chevron at a row's right end opens
    /// the entry's LogEditView card over the list.
    /// </summary>
    public class PhoneLogView : ListBox
    {
        #region Delegates and events

        public delegate void ContactAddedEvent(TreeNode node);
        public delegate void EmptyLog();
        public delegate void GetPhoneNumberEventHandler(string phoneNumber, string contactName);
        public delegate void UpdateBadge(int missedCount);

        /// <summary>
        /// Raised with a contact created on an entry's card when the card found no MainForm to hand
        /// it to itself.
        /// </summary>
        public event ContactAddedEvent ContactAdded;
        public event EmptyLog OnCallLogEmpty;
        public event EmptyLog OnCallLogNotEmpty;
        /// <summary>
        /// Raised with the number and name of an entry that is double-clicked.
        /// </summary>
        public event GetPhoneNumberEventHandler GetPhoneNumber;
        public event UpdateBadge UpdateBadgeEvent;

        #endregion

        #region Fields

        // What PhoneBookTreeView sends, in place of a name, for the numbers of a deleted contact.
        private const string DeletedContactMarker = "[*~!@#$$%%^&*()*]";
        // The width of the area at a row's right end that opens the card.
        private const int EditAreaWidth = 24;

        // Every entry, newest first.
        private readonly List<PhoneLogData> m_logs = new List<PhoneLogData>();
        private PhoneLogMode m_mode = PhoneLogMode.ALL;
        private string m_keyword = string.Empty;
        private LogEditView m_logEditView;

        #endregion

        public PhoneLogView(IContainer container)
        {
            container.Add(this);
            foreach (DataRow row in MDBController.Query("SELECT ID, CallerName, PhoneNumber, CallTime, LogType FROM CallLog ORDER BY ID DESC").Rows)
            {
                m_logs.Add(new PhoneLogData(Convert.ToInt32(row[0]), row[1].ToString(), row[2].ToString(),
                    Convert.ToDateTime(row[3]), (PhoneLogMode)Convert.ToByte(row[4])));
            }
        }

        public int RowHeight { get; set; }

        #region Log

        public void AddIncomingLog(string callerName, string callNumber, bool missed)
        {
            AddLog(callerName, callNumber, missed ? PhoneLogMode.MISSED : PhoneLogMode.IN);
        }

        public void AddOutgoingLog(string phoneNumber)
        {
            AddLog(string.Empty, phoneNumber, PhoneLogMode.OUT);
        }

        public void AddOutgoingLog(string phoneNumber, string contactName)
        {
            // A live dial starts with no number; its digits are logged when it hangs up.
            if (phoneNumber.Trim().Length > 0)
            {
                AddLog(contactName, phoneNumber, PhoneLogMode.OUT);
            }
        }

        /// <summary>
        /// The numbers called last, newest first, each once, at most count of them.
        /// </summary>
        public string[] GetRecentLog(int count)
        {
            List<string> numbers = new List<string>();
            foreach (PhoneLogData log in m_logs)
            {
                if (numbers.Count == count)
                {
                    break;
                }
                if (log.Mode == PhoneLogMode.OUT && log.PhoneNumber.Length > 0 && !numbers.Contains(log.PhoneNumber))
                {
                    numbers.Add(log.PhoneNumber);
                }
            }
            return numbers.ToArray();
        }

        public void ChangeModeTo(PhoneLogMode mode)
        {
            m_mode = mode;
            ShowLogs();
        }

        /// <summary>
        /// Shows the entries whose name or number contains the text, ignoring case, and returns how
        /// many are shown; a blank text shows all of the chosen mode.
        /// </summary>
        public int Search(string text)
        {
            m_keyword = text.Trim();
            return ShowLogs();
        }

        public void ClearAllLogHistory()
        {
            MDBController.Execute("DELETE FROM CallLog");
            m_logs.Clear();
            ShowLogs();
            if (UpdateBadgeEvent != null)
            {
                UpdateBadgeEvent(0);
            }
        }

        /// <summary>
        /// PhoneBookTreeView reports the contact that now holds a number. An empty caller or the
        /// deleted-contact marker means no contact holds it any more, so its entries lose the name.
        /// </summary>
        public void UpdateCallLogInfoBy(string caller, string number)
        {
            string name = caller.Equals(DeletedContactMarker) ? string.Empty : caller;
            MDBController.Execute("UPDATE CallLog SET CallerName = ? WHERE PhoneNumber = ?", name, number);
            foreach (PhoneLogData log in m_logs)
            {
                if (log.PhoneNumber.Equals(number))
                {
                    log.CallerName = name;
                }
            }
            Invalidate();
        }

        private void AddLog(string callerName, string phoneNumber, PhoneLogMode mode)
        {
            // The base may report no name or number for a call.
            callerName = callerName ?? string.Empty;
            phoneNumber = phoneNumber ?? string.Empty;
            DateTime callTime = DateTime.Now;
            MDBController.Execute("INSERT INTO CallLog (CallerName, PhoneNumber, CallTime, LogType) VALUES (?, ?, ?, ?)",
                callerName, phoneNumber, callTime, (int)mode);
            int id = Convert.ToInt32(MDBController.Query("SELECT MAX(ID) FROM CallLog").Rows[0][0]);
            m_logs.Insert(0, new PhoneLogData(id, callerName, phoneNumber, callTime, mode));
            ShowLogs();
        }

        private void RemoveLogEntry(object entry)
        {
            PhoneLogData log = (PhoneLogData)entry;
            MDBController.Execute("DELETE FROM CallLog WHERE ID = ?", log.Id);
            m_logs.Remove(log);
            ShowLogs();
        }

        /// <summary>
        /// Lists the entries of the chosen mode that match the search text, tells whether the list
        /// is empty, and returns how many are listed.
        /// </summary>
        private int ShowLogs()
        {
            BeginUpdate();
            Items.Clear();
            foreach (PhoneLogData log in m_logs)
            {
                if ((m_mode == PhoneLogMode.ALL || log.Mode == m_mode) &&
                    (log.CallerName.IndexOf(m_keyword, StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                     log.PhoneNumber.IndexOf(m_keyword, StringComparison.InvariantCultureIgnoreCase) >= 0))
                {
                    Items.Add(log);
                }
            }
            EndUpdate();
            EmptyLog handler = Items.Count == 0 ? OnCallLogEmpty : OnCallLogNotEmpty;
            if (handler != null)
            {
                handler();
            }
            return Items.Count;
        }

        #endregion

        #region Entry card

        /// <summary>
        /// Opens the card of an entry over the list, in place of any card still open.
        /// </summary>
        internal void ShowLogEditView(PhoneLogData log)
        {
            if (m_logEditView != null)
            {
                m_logEditView.Dispose();
            }
            m_logEditView = new LogEditView(log.DisplayName, log.PhoneNumber, log.DisplayTime, log);
            m_logEditView.OnUpdate += LogEditView_OnUpdate;
            m_logEditView.RemoveLogEvent += RemoveLogEntry;
            m_logEditView.Location = Location;
            Parent.Controls.Add(m_logEditView);
            m_logEditView.BringToFront();
        }

        /// <summary>
        /// The card has already handed a new or edited contact to the MainForm above it, so only
        /// without one is the contact passed on: it reaches the phone book once. The entries of its
        /// numbers take its name.
        /// </summary>
        private void LogEditView_OnUpdate(TreeNode node)
        {
            if (!(FindForm() is MainForm) && ContactAdded != null)
            {
                ContactAdded(node);
            }
            foreach (TreeNode numberNode in node.Nodes)
            {
                UpdateCallLogInfoBy(node.Text, numberNode.Text);
            }
        }

        #endregion

        #region Mouse and drawing

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index = IndexFromPoint(e.Location);
            if (index >= 0 && e.X >= ClientSize.Width - EditAreaWidth)
            {
                ShowLogEditView((PhoneLogData)Items[index]);
            }
        }

        /// <summary>
        /// MainForm's own handler runs first and only fills the dial box; GetPhoneNumber lets it dial
        /// the number into a call that is up, as a double-click in the phone book does.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            PhoneLogData log = SelectedItem as PhoneLogData;
            if (log != null && GetPhoneNumber != null)
            {
                GetPhoneNumber(log.PhoneNumber, log.CallerName);
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = RowHeight;
        }

        /// <summary>
        /// A row shows an arrow (out of the row for a call made, into it for one received, red for
        /// one missed), the name and time, the number below them, and the chevron that opens the card.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            PhoneLogData log = (PhoneLogData)Items[e.Index];
            Rectangle bounds = e.Bounds;
            Graphics g = e.Graphics;
            Color color = log.Mode == PhoneLogMode.MISSED ? Color.Red : Color.FromArgb(6, 122, 180);
            int middle = bounds.Top + bounds.Height / 2;
            int textLeft = bounds.Left + 26;
            int right = bounds.Right - EditAreaWidth;

            using (Brush back = new SolidBrush((e.State & DrawItemState.Selected) != 0 ? Color.FromArgb(220, 236, 246) : BackColor))
            {
                g.FillRectangle(back, bounds);
            }
            g.DrawLine(Pens.LightGray, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
            Point tail = new Point(bounds.Left + 18, middle - 6);
            Point head = new Point(bounds.Left + 6, middle + 6);
            if (log.Mode == PhoneLogMode.OUT)
            {
                tail = head;
                head = new Point(bounds.Left + 18, middle - 6);
            }
            int dx = tail.X > head.X ? 7 : -7;
            int dy = tail.Y > head.Y ? 7 : -7;
            using (Pen arrow = new Pen(color, 2))
            {
                g.DrawLine(arrow, tail, head);
                g.DrawLines(arrow, new Point[] { new Point(head.X + dx, head.Y), head, new Point(head.X, head.Y + dy) });
            }
            using (Font detail = new Font(Font, FontStyle.Regular))
            using (Brush nameBrush = new SolidBrush(log.Mode == PhoneLogMode.MISSED ? Color.Red : ForeColor))
            {
                SizeF timeSize = g.MeasureString(log.DisplayTime, detail);
                g.DrawString(log.DisplayTime, detail, Brushes.Gray, right - timeSize.Width, bounds.Top + 4);
                g.DrawString(log.DisplayName, Font, nameBrush,
                    new RectangleF(textLeft, bounds.Top + 4, right - textLeft - timeSize.Width, middle - bounds.Top - 4));
                g.DrawString(log.PhoneNumber, detail, Brushes.Gray,
                    new RectangleF(textLeft, middle + 2, right - textLeft, bounds.Bottom - middle - 2));
            }
            int x = right + EditAreaWidth / 2;
            g.DrawLines(Pens.Gray, new Point[] { new Point(x - 3, middle - 5), new Point(x + 2, middle), new Point(x - 3, middle + 5) });
        }

        #endregion
    }
}
