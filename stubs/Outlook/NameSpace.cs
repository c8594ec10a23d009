// Stand-in for Outlook's NameSpace (the MAPI session): hands out the default contacts folder.
namespace Microsoft.Office.Interop.Outlook
{
    public class NameSpace
    {
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            return new MAPIFolder();
        }
    }
}
