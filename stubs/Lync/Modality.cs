// Stands in for a Lync SDK modality (line formats in LyncClient.cs). Each request is written to
// lync.out; the client carries it out later on another thread, and only then does the state change.
using System;
using System.Threading;
using System.Threading.Tasks;
using Stubs;

namespace Microsoft.Lync.Model.Conversation
{
    public class Modality
    {
        /// <summary>How long the client takes to carry out a request.</summary>
        private const int ReplyDelay = 100;

        private readonly Conversation m_conversation;
        private volatile ModalityState m_state = ModalityState.Disconnected;

        public event EventHandler<ModalityStateChangedEventArgs> ModalityStateChanged;

        internal Modality(Conversation conversation)
        {
            m_conversation = conversation;
        }

        public ModalityState State
        {
            get { return m_state; }
        }

        public Conversation Conversation
        {
            get { return m_conversation; }
        }

        public void Accept()
        {
            Later("accept", () => SetState(ModalityState.Connected), null, null);
        }

        public void Reject(ModalityDisconnectReason reason)
        {
            Later("reject", Close, null, null);
        }

        public IAsyncResult BeginDisconnect(ModalityDisconnectReason reason, AsyncCallback modalityCallback, object asyncState)
        {
            return Later("disconnect", Close, modalityCallback, asyncState);
        }

        public IAsyncResult BeginHold(AsyncCallback modalityCallback, object asyncState)
        {
            return Later("hold", () => SetState(ModalityState.OnHold), modalityCallback, asyncState);
        }

        public IAsyncResult BeginRetrieve(AsyncCallback modalityCallback, object asyncState)
        {
            return Later("retrieve", () => SetState(ModalityState.Connected), modalityCallback, asyncState);
        }

        /// <summary>
        /// These End methods return at once and report nothing. In the Lync SDK, as in any .NET
        /// Begin/End pair, End waits for the operation and throws if it failed, so a failed request
        /// goes unnoticed here.
        /// </summary>
        public void EndHold(IAsyncResult asyncResult)
        {
        }

        public void EndRetrieve(IAsyncResult asyncResult)
        {
        }

        public void EndConnect(IAsyncResult asyncResult)
        {
        }

        public void EndForward(IAsyncResult asyncResult)
        {
        }

        public void EndDisconnect(IAsyncResult asyncResult)
        {
        }

        internal void SetState(ModalityState state)
        {
            ModalityState oldState = m_state;
            m_state = state;
            if (ModalityStateChanged != null) ModalityStateChanged(this, new ModalityStateChangedEventArgs(oldState, state));
        }

        /// <summary>Ends the call, and with it the conversation.</summary>
        internal void Close()
        {
            bool unanswered = m_state == ModalityState.Notified;
            SetState(ModalityState.Disconnected);
            m_conversation.End(unanswered);
        }

        private IAsyncResult Later(string request, Action carryOut, AsyncCallback callback, object asyncState)
        {
            StubChannel.Write("lync", request + " " + m_conversation.m_id);
            Task task = Task.Factory.StartNew(delegate
            {
                Thread.Sleep(ReplyDelay);
                lock (LyncClient.Sync)
                {
                    carryOut();
                }
            }, asyncState);
            if (callback != null)
            {
                task.ContinueWith(done => callback(done));
            }
            return task;
        }
    }
}
