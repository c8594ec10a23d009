/*
 * Holds one contact record as six string properties: a name, four telephone numbers (home, work,
 * mobile, other) and an identifier. Each property only reads or writes its backing field, with no
 * checks. Every field starts as an empty string, so an unset value reads as empty rather than
 * null, though a setter can still store null.
 */
namespace VelvoNix
{
    class ContactClass
    {
        private string contactName = string.Empty;

        public string ContactName
        {
            get { return contactName; }
            set { contactName = value; }
        }
        private string telHome = string.Empty;

        public string TelHome
        {
            get { return telHome; }
            set { telHome = value; }
        }
        private string telWork = string.Empty;

        public string TelWork
        {
            get { return telWork; }
            set { telWork = value; }
        }
        private string telMobile = string.Empty;

        public string TelMobile
        {
            get { return telMobile; }
            set { telMobile = value; }
        }
        private string telOther = string.Empty;

        public string TelOther
        {
            get { return telOther; }
            set { telOther = value; }
        }
        private string id = string.Empty;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }
    }
}
