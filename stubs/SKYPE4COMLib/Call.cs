// Stands in for a Skype4COM call (line formats in Skype.cs). Requests are written to skype.out; the
// client answers them later with a CallStatus event.
using Stubs;

namespace SKYPE4COMLib
{
    public class Call
    {
        private readonly Skype m_skype;
        private readonly int m_id;
        private readonly string m_partnerHandle;
        private readonly string m_partnerDisplayName;
        private readonly TCallType m_type;
        internal volatile TCallStatus m_status;

        internal Call(Skype skype, int id, string partnerHandle, string partnerDisplayName, TCallType type)
        {
            m_skype = skype;
            m_id = id;
            m_partnerHandle = partnerHandle;
            m_partnerDisplayName = partnerDisplayName;
            m_type = type;
        }

        public int Id
        {
            get { return m_id; }
        }

        public TCallStatus Status
        {
            get { return m_status; }
        }

        public TCallType Type
        {
            get { return m_type; }
        }

        public string PartnerHandle
        {
            get { return m_partnerHandle; }
        }

        public string PartnerDisplayName
        {
            get { return m_partnerDisplayName; }
        }

        /// <summary>Calls here have two ends only: no conference, no further participants.</summary>
        public ParticipantCollection Participants
        {
            get { return new ParticipantCollection(); }
        }

        public int ConferenceId
        {
            get { return 0; }
        }

        internal bool IsIncoming
        {
            get { return m_type == TCallType.cltIncomingP2P || m_type == TCallType.cltIncomingPSTN; }
        }

        public void Answer()
        {
            Request("answer", TCallStatus.clsInProgress);
        }

        public void Hold()
        {
            Request("hold", TCallStatus.clsLocalHold);
        }

        public void Resume()
        {
            Request("resume", TCallStatus.clsInProgress);
        }

        /// <summary>A call that has not been answered yet is refused if it rang here, cancelled if ours.</summary>
        public void Finish()
        {
            Request("finish", m_status > TCallStatus.clsRinging ? TCallStatus.clsFinished
                : IsIncoming ? TCallStatus.clsRefused : TCallStatus.clsCancelled);
        }

        private void Request(string verb, TCallStatus next)
        {
            StubChannel.Write("skype", verb + " " + m_id);
            m_skype.Later(this, next);
        }
    }
}
