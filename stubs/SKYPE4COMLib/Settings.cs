// Stands in for Skype4COM's settings (line formats in Skype.cs).
using Stubs;

namespace SKYPE4COMLib
{
    public class Settings
    {
        public void set_RingToneStatus(string Id, bool pVal)
        {
            StubChannel.Write("skype", "ringtone " + Id + (pVal ? " on" : " off"));
        }
    }
}
