// Stands in for a Lync SDK contact (line formats in LyncClient.cs), known by its display name.
namespace Microsoft.Lync.Model
{
    public class Contact
    {
        private readonly string m_displayName;

        internal Contact(string displayName)
        {
            m_displayName = displayName;
        }

        public object GetContactInformation(ContactInformationType contactInformationType)
        {
            return m_displayName;
        }
    }
}
