// Stands in for the Lync client SDK (Microsoft.Lync.Model): the running client the program binds to.
// With WELRELIX_STUBS unset Lync is not running, and GetClient throws.
// lync.in, one event a line (ID is a number naming the conversation; NAME may hold spaces):
//   ring ID NAME            a call rings in
//   call ID NAME            the user places a call in the client; it is connecting
//   answer ID               the far end answers
//   hold ID | resume ID     the far end holds or resumes the call (the Hold action goes and comes back)
//   hangup ID               the far end hangs up, or gives up ringing; the conversation closes
//   state STATE             the client's sign-in state: SignedIn, SignedOut
// lync.out, one line a request: accept ID, reject ID, hold ID, retrieve ID, disconnect ID.
// Events come on the client's own threads, one at a time; those that answer a request come later.
using System;
using System.Collections.Generic;
using Microsoft.Lync.Model.Conversation;
using Stubs;

namespace Microsoft.Lync.Model
{
    public class LyncClient
    {
        /// <summary>Held while the client changes state and tells the program, so events come one at a time.</summary>
        internal static readonly object Sync = new object();

        private static LyncClient s_client;

        private readonly string m_folder = StubChannel.Folder;
        private readonly ConversationManager m_conversationManager = new ConversationManager();
        private volatile ClientState m_state = ClientState.SignedIn;

        public event EventHandler<ClientStateChangedEventArgs> StateChanged;

        private LyncClient()
        {
            // The follower runs while this is the client, so it is made the client before it starts.
            s_client = this;
            StubChannel.Follow("lync", OnLine, () => s_client == this);
        }

        /// <summary>The one running client; a new one when the program is pointed at another folder.</summary>
        public static LyncClient GetClient()
        {
            if (StubChannel.Folder == null)
            {
                throw new InvalidOperationException("Lync is not running.");
            }
            if (s_client == null || s_client.m_folder != StubChannel.Folder)
            {
                s_client = new LyncClient();
            }
            return s_client;
        }

        public ClientState State
        {
            get { return m_state; }
        }

        public LyncClientCapabilities Capabilities
        {
            get { return default(LyncClientCapabilities); }
        }

        /// <summary>Nobody has delegated calls to this user.</summary>
        public IList<LyncClient> DelegatorClients
        {
            get { return new List<LyncClient>(); }
        }

        public ConversationManager ConversationManager
        {
            get { return m_conversationManager; }
        }

        public void EndShutdown(IAsyncResult asyncResult)
        {
        }

        private void OnLine(string line)
        {
            string[] words = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            lock (Sync)
            {
                if (words[0] == "state")
                {
                    m_state = (ClientState)Enum.Parse(typeof(ClientState), words[1], true);
                    if (StateChanged != null) StateChanged(this, new ClientStateChangedEventArgs(m_state));
                }
                else
                {
                    m_conversationManager.OnLine(words);
                }
            }
        }
    }
}
