// Stands in for the Lync SDK's conversation manager (line formats in LyncClient.cs).
using System;
using System.Collections.Generic;
using Microsoft.Lync.Model.Conversation.AudioVideo;

namespace Microsoft.Lync.Model.Conversation
{
    /// <summary>
    /// Unlike the SDK's ConversationManager, this one has no AddConversation, so conversations here
    /// come only from lync.in lines and a program cannot start one through it.
    /// </summary>
    public class ConversationManager
    {
        private readonly List<Conversation> m_conversations = new List<Conversation>();

        public event EventHandler<ConversationManagerEventArgs> ConversationAdded;
        public event EventHandler<ConversationManagerEventArgs> ConversationRemoved;

        /// <summary>The open conversations, as they stand when asked.</summary>
        public IList<Conversation> Conversations
        {
            get
            {
                lock (m_conversations)
                {
                    return new List<Conversation>(m_conversations);
                }
            }
        }

        /// <summary>Takes a line of lync.in about a conversation: verb, id and, for a new one, the name.</summary>
        internal void OnLine(string[] words)
        {
            Conversation conversation;
            if (words[0] == "ring" || words[0] == "call")
            {
                conversation = new Conversation(this, words[1], words[2]);
                lock (m_conversations)
                {
                    m_conversations.Add(conversation);
                }
                if (ConversationAdded != null) ConversationAdded(this, new ConversationManagerEventArgs(conversation));
                conversation.AudioVideo.SetState(words[0] == "ring" ? ModalityState.Notified : ModalityState.Connecting);
                return;
            }

            lock (m_conversations)
            {
                conversation = m_conversations.Find(c => c.m_id == words[1]);
            }
            switch (words[0])
            {
                case "answer":
                    conversation.AudioVideo.SetState(ModalityState.Connected);
                    break;
                case "hold":
                case "resume":
                    conversation.SetHoldAvailable(words[0] == "resume");
                    break;
                case "hangup":
                    conversation.AudioVideo.Close();
                    break;
            }
        }

        internal void Remove(Conversation conversation)
        {
            lock (m_conversations)
            {
                m_conversations.Remove(conversation);
            }
            if (ConversationRemoved != null) ConversationRemoved(this, new ConversationManagerEventArgs(conversation));
        }
    }
}
