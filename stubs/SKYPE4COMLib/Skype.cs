// Stands in for the Skype client's COM API (Skype4COM): the Skype object the program attaches with.
// With WELRELIX_STUBS unset the client is not running, and an attach reports apiAttachNotAvailable.
// skype.in, one event a line (ID is a number naming the call; NAME may hold spaces, HANDLE by default):
//   ring ID HANDLE [NAME]   a call rings in (a PSTN call when HANDLE starts with +)
//   call ID HANDLE [NAME]   the user places a call in the client: it routes, then rings at the far end
//   answer ID               the far end answers
//   hold ID | resume ID     the far end holds or resumes the call
//   hangup ID               the far end hangs up: missed if it rang here, refused if it rang there
//   status STATUS           the user's own status: Online, Away, DoNotDisturb, Offline
//   quit                    the client closes
// skype.out, one line a request: attach PROTOCOL, answer ID, hold ID, resume ID, finish ID,
//   ringtone ID on|off, focus, chat HANDLE.
// As COM does, events reach the thread that made the Skype object (through its synchronisation
// context), after the client's own thread has changed the state.
using System;
using System.Collections.Generic;
using System.Threading;
using Stubs;

namespace SKYPE4COMLib
{
    public class Skype : _ISkypeEvents_Event
    {
        private readonly SynchronizationContext m_context = SynchronizationContext.Current;
        private readonly List<Call> m_calls = new List<Call>();
        private readonly User m_user = new User();
        private readonly Client m_client = new Client();
        private volatile TAttachmentStatus m_attachmentStatus = TAttachmentStatus.apiAttachUnknown;
        private _ISkypeEvents_AttachmentStatusEventHandler m_attachmentStatusEvent;
        private Thread m_follower;

        // The property of the same name hides this event, so callers reach it through the interface.
        event _ISkypeEvents_AttachmentStatusEventHandler _ISkypeEvents_Event.AttachmentStatus
        {
            add { m_attachmentStatusEvent += value; }
            remove { m_attachmentStatusEvent -= value; }
        }

        public event _ISkypeEvents_OnlineStatusEventHandler OnlineStatus;
        public event _ISkypeEvents_CallStatusEventHandler CallStatus;

        public TAttachmentStatus AttachmentStatus
        {
            get { return m_attachmentStatus; }
        }

        public User CurrentUser
        {
            get { return m_user; }
        }

        public Client Client
        {
            get { return m_client; }
        }

        public Settings Settings
        {
            get { return new Settings(); }
        }

        /// <summary>The calls that have not ended, in the order they began.</summary>
        public CallCollection ActiveCalls
        {
            get
            {
                lock (m_calls)
                {
                    return new CallCollection(new List<Call>(m_calls));
                }
            }
        }

        public Chat get_Chat(string Name)
        {
            return new Chat(Name);
        }

        /// <summary>
        /// The outcome comes as an AttachmentStatus event. Once attached, the client's events are
        /// read from skype.in.
        /// </summary>
        public void Attach(int Protocol, bool Wait)
        {
            StubChannel.Write("skype", "attach " + Protocol);
            if (!m_client.IsRunning)
            {
                SetAttachmentStatus(TAttachmentStatus.apiAttachNotAvailable);
                return;
            }

            SetAttachmentStatus(TAttachmentStatus.apiAttachSuccess);
            if (m_follower == null)
            {
                m_follower = StubChannel.Follow("skype", OnLine, () => m_client.IsRunning);
            }
        }

        /// <summary>Applies a state the client reached and tells the program.</summary>
        internal void SetStatus(Call call, TCallStatus status)
        {
            lock (m_calls)
            {
                call.m_status = status;
                if (status >= TCallStatus.clsFinished)
                {
                    m_calls.Remove(call);
                }
            }
            Raise(delegate { if (CallStatus != null) CallStatus(call, status); });
        }

        /// <summary>The client answers a request later, from its own thread.</summary>
        internal void Later(Call call, TCallStatus status)
        {
            ThreadPool.QueueUserWorkItem(delegate { SetStatus(call, status); });
        }

        private void SetAttachmentStatus(TAttachmentStatus status)
        {
            m_attachmentStatus = status;
            Raise(delegate { if (m_attachmentStatusEvent != null) m_attachmentStatusEvent(status); });
        }

        private void Raise(SendOrPostCallback raise)
        {
            if (m_context != null)
            {
                m_context.Post(raise, null);
            }
            else
            {
                raise(null);
            }
        }

        private void OnLine(string line)
        {
            string[] words = line.Split(new char[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
            Call call = null;
            if (words.Length > 1)
            {
                lock (m_calls)
                {
                    call = m_calls.Find(c => c.Id.ToString() == words[1]);
                }
            }

            switch (words[0])
            {
                case "ring":
                case "call":
                    bool pstn = words[2].StartsWith("+");
                    bool ring = words[0] == "ring";
                    call = new Call(this, int.Parse(words[1]), words[2], words.Length > 3 ? words[3] : words[2],
                        ring ? (pstn ? TCallType.cltIncomingPSTN : TCallType.cltIncomingP2P) : (pstn ? TCallType.cltOutgoingPSTN : TCallType.cltOutgoingP2P));
                    lock (m_calls)
                    {
                        m_calls.Add(call);
                    }
                    if (!ring)
                    {
                        SetStatus(call, TCallStatus.clsRouting);
                    }
                    SetStatus(call, TCallStatus.clsRinging);
                    break;
                case "answer":
                case "resume":
                    SetStatus(call, TCallStatus.clsInProgress);
                    break;
                case "hold":
                    SetStatus(call, TCallStatus.clsRemoteHold);
                    break;
                case "hangup":
                    SetStatus(call, call.Status > TCallStatus.clsRinging ? TCallStatus.clsFinished
                        : call.IsIncoming ? TCallStatus.clsMissed : TCallStatus.clsRefused);
                    break;
                case "status":
                    TOnlineStatus status = (TOnlineStatus)Enum.Parse(typeof(TOnlineStatus), "ols" + words[1], true);
                    m_user.m_onlineStatus = status;
                    Raise(delegate { if (OnlineStatus != null) OnlineStatus(m_user, status); });
                    break;
                case "quit":
                    m_client.m_isRunning = false;
                    SetAttachmentStatus(TAttachmentStatus.apiAttachNotAvailable);
                    break;
            }
        }
    }
}
