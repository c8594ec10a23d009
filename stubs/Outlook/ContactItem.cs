// Stand-in for Outlook's ContactItem: the name and the four telephone numbers the import reads.
namespace Microsoft.Office.Interop.Outlook
{
    public class ContactItem
    {
        internal ContactItem(string firstName, string lastName, string mobile, string business, string home, string other)
        {
            FirstName = firstName;
            LastName = lastName;
            MobileTelephoneNumber = mobile;
            BusinessTelephoneNumber = business;
            HomeTelephoneNumber = home;
            OtherTelephoneNumber = other;
        }

        /// <summary>
        /// Outlook lets MessageClass and the fields below be set, but this stub fixes them when
        /// built.
        /// </summary>
        public string MessageClass
        {
            get { return "IPM.Contact"; }
        }

        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string MobileTelephoneNumber { get; private set; }
        public string BusinessTelephoneNumber { get; private set; }
        public string HomeTelephoneNumber { get; private set; }
        public string OtherTelephoneNumber { get; private set; }
    }
}
