// Stands in for the Lync SDK's conversation added/removed event data (line formats in LyncClient.cs).
using System;

namespace Microsoft.Lync.Model.Conversation
{
    public class ConversationManagerEventArgs : EventArgs
    {
        private readonly Conversation m_conversation;

        internal ConversationManagerEventArgs(Conversation conversation)
        {
            m_conversation = conversation;
        }

        public Conversation Conversation
        {
            get { return m_conversation; }
        }
    }
}
