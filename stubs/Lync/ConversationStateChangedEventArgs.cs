// Stands in for the Lync SDK's conversation state change (line formats in LyncClient.cs); the
// program reads nothing from it.
using System;

namespace Microsoft.Lync.Model.Conversation
{
    public class ConversationStateChangedEventArgs : EventArgs
    {
        internal ConversationStateChangedEventArgs()
        {
        }
    }
}
