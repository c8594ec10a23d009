// Stands in for a Skype4COM chat (line formats in Skype.cs).
using Stubs;

namespace SKYPE4COMLib
{
    public class Chat
    {
        private readonly string m_name;

        internal Chat(string name)
        {
            m_name = name;
        }

        public void OpenWindow()
        {
            StubChannel.Write("skype", "chat " + m_name);
        }
    }
}
