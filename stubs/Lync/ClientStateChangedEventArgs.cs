// Stands in for the Lync SDK's client state change (line formats in LyncClient.cs).
using System;

namespace Microsoft.Lync.Model
{
    public class ClientStateChangedEventArgs : EventArgs
    {
        private readonly ClientState m_newState;

        internal ClientStateChangedEventArgs(ClientState newState)
        {
            m_newState = newState;
        }

        public ClientState NewState
        {
            get { return m_newState; }
        }
    }
}
