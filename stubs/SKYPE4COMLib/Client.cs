// Stands in for Skype4COM's client object (line formats in Skype.cs): the client runs while the
// WELRELIX_STUBS folder is set, until skype.in says "quit".
using Stubs;

namespace SKYPE4COMLib
{
    public class Client
    {
        internal volatile bool m_isRunning = StubChannel.Folder != null;

        public bool IsRunning
        {
            get { return m_isRunning; }
        }

        public void Focus()
        {
            StubChannel.Write("skype", "focus");
        }
    }
}
