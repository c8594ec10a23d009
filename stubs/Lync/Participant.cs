// Stands in for a Lync SDK conversation participant (line formats in LyncClient.cs).
namespace Microsoft.Lync.Model.Conversation
{
    public class Participant
    {
        private readonly Contact m_contact;

        internal Participant(Contact contact)
        {
            m_contact = contact;
        }

        public Contact Contact
        {
            get { return m_contact; }
        }
    }
}
