// Stand-in for Outlook's OlDefaultFolders: only the contacts folder is used.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderContacts = 10
    }
}
