// Stand-in for Outlook's DistListItem: a distribution list kept in the contacts folder beside the contacts.
namespace Microsoft.Office.Interop.Outlook
{
    public class DistListItem
    {
        public string MessageClass
        {
            get { return "IPM.DistList"; }
        }
    }
}
