using System;

namespace VelvoNix
{
    /// <summary>
    /// One call-log entry, a row of the CallLog table.
    /// </summary>
    public class PhoneLogData
    {
        public PhoneLogData(int id, string callerName, string phoneNumber, DateTime callTime, PhoneLogMode mode)
        {
            Id = id;
            CallerName = callerName;
            PhoneNumber = phoneNumber;
            CallTime = callTime;
            Mode = mode;
        }

        public int Id { get; private set; }

        /// <summary>
        /// Empty when the caller is not known; changes when the phone book gains or loses the number.
        /// </summary>
        public string CallerName { get; set; }

        public string PhoneNumber { get; private set; }

        public DateTime CallTime { get; private set; }

        /// <summary>
        /// IN, OUT or MISSED.
        /// </summary>
        public PhoneLogMode Mode { get; private set; }

        /// <summary>
        /// An entry without a name shows the unknown-caller text, which LogEditView recognises and
        /// does not offer as the new contact's name.
        /// </summary>
        public string DisplayName
        {
            get { return string.IsNullOrEmpty(CallerName) ? Properties.Resources.UnknownUserName : CallerName; }
        }

        public string DisplayTime
        {
            get { return CallTime.ToString("yyyy-MM-dd HH:mm"); }
        }
    }
}
