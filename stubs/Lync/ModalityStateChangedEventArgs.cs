// Stands in for the Lync SDK's modality state change (line formats in LyncClient.cs).
using System;

namespace Microsoft.Lync.Model.Conversation
{
    public class ModalityStateChangedEventArgs : EventArgs
    {
        private readonly ModalityState m_oldState;
        private readonly ModalityState m_newState;

        internal ModalityStateChangedEventArgs(ModalityState oldState, ModalityState newState)
        {
            m_oldState = oldState;
            m_newState = newState;
        }

        public ModalityState OldState
        {
            get { return m_oldState; }
        }

        public ModalityState NewState
        {
            get { return m_newState; }
        }
    }
}
