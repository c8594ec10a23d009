using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BranoRo;

namespace VelvoNix
{
    /// <summary>
    /// The call and device state MainForm keeps between the base's messages and the softphone
    /// events. Plain fields, so that struct members such as m_baseStatus.mode can be assigned.
    /// </summary>
    internal class StatusCollection
    {
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindowNative(IntPtr hWnd);

        /// <summary>
        /// Brings the window to the foreground. The Win32 call exists only on Windows; elsewhere
        /// the window is left where it is.
        /// </summary>
        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && SetForegroundWindowNative(hWnd);
        }

        #region Base and headsets
        public PC_BASE_STATUS_CFM_T m_baseStatus;
        // Headset 1 until the base names another one, since requests are sent before that.
        public byte m_currentHeadsetId = 1;
        public byte m_lastHeadsetId = 1;
        public byte m_currentHeadsetVolume;
        public byte m_currentMicVolume;
        public bool m_isTwoHeadsetOn;
        public bool m_isHeadSetLeaveBase;
        public bool m_isLifterMode;
        public bool m_hasSetDefaultMode;
        #endregion

        #region Lines and calls
        public bool m_isPSTNLineConnected;
        public bool m_isPCLineConnected;
        public bool m_hasPSTNLine_Park;
        public bool m_hasPCLine_Park;
        public bool m_hasIncomingCall;
        public bool m_hasCallWaiting;
        public bool m_IsRinging;
        public bool m_allowToggle;
        public bool m_ToggledBySoftware;
        public bool m_FlashAfterToggle;
        public bool m_offHookAfterModeChanged;
        public bool m_skip_PC_CALL_STATUS_IND;
        public bool m_isThreadWorking;
        public bool m_isLiveDial;
        public bool m_AllowAutoCall;
        public bool m_ShowCallEnd;
        public bool m_isCountingCallDuration;
        public int m_duration;
        public int m_wholeDuration;
        public DateTime OffHookTime;
        public int MissedCallNumber;
        public string FirstCallerName = string.Empty;
        public string FirstCallerNumberType = string.Empty;
        public string m_PSTN_CALLING_TO_STRING = string.Empty;
        // Number -> contact name of a number picked from the phone book or the call log.
        public Dictionary<string, string> m_PendingCallerName = new Dictionary<string, string>();
        // Dialled text -> what the recent-number list shows for it.
        public Dictionary<string, string> m_recentHistoryDictionary = new Dictionary<string, string>();
        #endregion

        #region Softphones
        // The controls (landline, Skype, Lync) with a ringing call, in the order they rang.
        public List<object> m_IncomingOrderList = new List<object>();
        public List<object> m_startedSkypeCallList = new List<object>();
        public List<object> m_startedLyncCallList = new List<object>();
        public IMControl m_CurrentActiveLine;
        public IMControl m_lastActiveLineWhenToggledByBase;
        public object m_delayToProcessImControl;
        public string m_IM_Control_CallerName = string.Empty;
        public bool m_IM_HasStarted;
        // Nothing sets it yet: softphone events are always handled.
        public bool SuspendPcLineHandling = false;
        // Skype and Lync calls get the caller announcement and the voice answer as landline
        // calls do.
        public bool AllowVAVROnSkypeLyncInComing = true;
        public bool HasShownBalloonTip;
        #endregion

        #region Voice announcement and recognition
        public VR_Action_Type m_VoiceActionType;
        public bool m_isVA_Announce_Broken;
        public bool m_isVA_Announce_Session_Cmd_Sent;
        public bool m_should_Announce_CallerId;
        public bool m_isVR_Connected;
        public bool m_skip_VR_Action;
        public bool SayCallFromWhomOnce;
        public bool SayCallConnected;
        public string m_vrCallerName = string.Empty;
        public string m_vrCallerType = string.Empty;
        #endregion
    }
}
