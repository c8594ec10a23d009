// Stands in for a Skype4COM user (line formats in Skype.cs): the signed-in user, whose status the
// "status" line of skype.in sets.
using System;

namespace SKYPE4COMLib
{
    public class User
    {
        internal volatile TOnlineStatus m_onlineStatus = TOnlineStatus.olsOnline;

        public string Handle
        {
            get { return Environment.UserName; }
        }

        public TOnlineStatus OnlineStatus
        {
            get { return m_onlineStatus; }
        }
    }
}
