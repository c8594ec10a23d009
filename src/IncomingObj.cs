namespace VelvoNix
{
    /// <summary>
    /// The caller of the ringing landline call, kept for the call log and the announcement.
    /// Every value starts as "" so an unanswered ring with no caller ID reads as empty.
    /// </summary>
    class IncomingObj
    {
        private string m_callerName = string.Empty;
        private string m_callNumber = string.Empty;
        private string m_callerType = string.Empty;

        public string CallerName
        {
            get { return m_callerName; }
            set { m_callerName = value; }
        }

        public string CallNumber
        {
            get { return m_callNumber; }
            set { m_callNumber = value; }
        }

        /// <summary>
        /// The phone-book type label of the number, or the formatted number when no contact has it.
        /// </summary>
        public string CallerType
        {
            get { return m_callerType; }
            set { m_callerType = value; }
        }
    }
}
