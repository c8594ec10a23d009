// Stands in for the Lync SDK's action availability event data (line formats in LyncClient.cs).
using System;

namespace Microsoft.Lync.Model.Conversation
{
    public class ConversationActionAvailabilityEventArgs : EventArgs
    {
        private readonly ConversationAction m_action;
        private readonly bool m_isAvailable;

        internal ConversationActionAvailabilityEventArgs(ConversationAction action, bool isAvailable)
        {
            m_action = action;
            m_isAvailable = isAvailable;
        }

        public ConversationAction Action
        {
            get { return m_action; }
        }

        public bool IsAvailable
        {
            get { return m_isAvailable; }
        }
    }
}
