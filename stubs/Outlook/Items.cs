// Stand-in for Outlook's Items collection of a folder: enumerable, counted, and filtered by message class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook
{
    public class Items : IEnumerable
    {
        private readonly List<object> m_items;

        internal Items(List<object> items)
        {
            m_items = items;
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        /// <summary>
        /// Keeps the items that match the filter; only the form "[MessageClass] = 'value'" is understood,
        /// compared without case as Outlook does.
        /// </summary>
        public Items Restrict(string filter)
        {
            Match match = Regex.Match(filter, @"^\s*\[MessageClass\]\s*=\s*'([^']*)'\s*$");
            if (!match.Success)
            {
                throw new COMException("Cannot parse condition: " + filter);
            }
            return new Items(m_items.FindAll(item => string.Equals(item is ContactItem ? ((ContactItem)item).MessageClass : ((DistListItem)item).MessageClass, match.Groups[1].Value, StringComparison.OrdinalIgnoreCase)));
        }
    }
}
