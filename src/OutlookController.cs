namespace VelvoNix
{
    using Microsoft.Office.Interop.Outlook;

    /// <summary>
    /// Reads the contacts of the default Outlook profile for the phone-book import.
    /// </summary>
    public class OutlookController
    {
        /// <summary>
        /// Outlook counts as installed when its automation object can be created.
        /// </summary>
        public bool IsOutlookInstalled()
        {
            try
            {
                new Application();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the items of the default contacts folder, contacts only, as the importer casts each
        /// one to ContactItem. It runs on the import worker, so a failure only clears isSucceed.
        /// </summary>
        public Items GetContacts(ref bool isSucceed)
        {
            try
            {
                MAPIFolder folder = new Application().GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                // Distribution lists share the folder.
                return folder.Items.Restrict("[MessageClass] = 'IPM.Contact'");
            }
            catch (System.Exception)
            {
                isSucceed = false;
                return null;
            }
        }
    }
}
