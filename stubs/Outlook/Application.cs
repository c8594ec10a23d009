// Stand-in for Outlook's Application object (Microsoft.Office.Interop.Outlook). Outlook counts as installed
// when WELRELIX_STUBS is set; its contacts come from outlook.in there (format in MAPIFolder.cs).
using System.Runtime.InteropServices;
using Stubs;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        public Application()
        {
            // As CoCreateInstance fails on a PC without Outlook.
            if (StubChannel.Folder == null)
            {
                throw new COMException("Class not registered", unchecked((int)0x80040154));
            }
        }

        public NameSpace GetNamespace(string type)
        {
            return new NameSpace();
        }
    }
}
