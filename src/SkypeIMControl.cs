/*
 * Wraps a Skype desktop client, reached through its SKYPE4COMLib COM interface, as an IMControl
 * that shows one call at a time and lets the user answer, hold, resume, mute or finish it.
 * LoadSkype starts a one-shot timer whose tick creates the client object, hooks its attachment,
 * online-status and call-status events, and asks to attach. A successful attachment then runs
 * InitSkype. Call-status events are filtered for repeats and turned into the owner's On... events,
 * and then the displayed call (currentCall) is chosen again and redrawn by SetControlText. The
 * public overrides act on currentCall or on the client's 1-based ActiveCalls collection, and most
 * of them swallow COM errors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VelvoNix.ButtonCtrl;
using System.Diagnostics;

namespace VelvoNix
{
    public partial class SkypeIMControl : IMControl
    {
        /// <summary>
        /// Remembers the last call and status passed on by skype_CallStatus, so that an immediate
        /// repeat of the same pair can be dropped.
        /// </summary>
        internal class MutexCall
        {
            public SKYPE4COMLib.Call LastCall;
            public SKYPE4COMLib.TCallStatus LastStatus;
        }

        /// <summary>
        /// Null until m_initSkype_Tick runs, so several members check it for null before using it.
        /// </summary>
        private SKYPE4COMLib.Skype skype;
        /// <summary>
        /// The call the control is showing and acting on. It is null when no call is active.
        /// </summary>
        private SKYPE4COMLib.Call currentCall;
        /// <summary>
        /// Set only by OnSkypeAttachmentStatus. HoldAllCall, EndAllCall, IsAllCallOff and
        /// HasRoutingCall test it before they touch ActiveCalls.
        /// </summary>
        private bool isSkypeAttachmentAvailable;

        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern int SetForegroundWindow(IntPtr hwnd);

        /// <summary>
        /// Show command passed to ShowWindow by StartIM when it brings an existing client window
        /// forward.
        /// </summary>
        private int SW_SHOW = 1;

        /// <summary>
        /// Version of the client's API protocol asked for on attach.
        /// </summary>
        private const int SKYPE_PROTOCOL = 8;

        public SkypeIMControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the state text and starts the 1000 ms m_initSkype timer. The client object is
        /// built on that timer's first tick, not in this call.
        /// </summary>
        public void LoadSkype()
        {
            this.m_SkypeStateLabel.Text = string.Empty;
            m_initSkype.Enabled = true;
        }

        /// <summary>
        /// Runs once. The client object is made here, on the UI thread, so its events arrive on that
        /// thread. The outcome of the attach comes back through OnSkypeAttachmentStatus.
        /// </summary>
        private void m_initSkype_Tick(object sender, EventArgs e)
        {
            // Disabled first so the timer cannot tick again and build a second client object.
            m_initSkype.Enabled = false;

            skype = new SKYPE4COMLib.Skype();
            m_mutexCall = new MutexCall();

            // The Skype type has a property named AttachmentStatus too, so the events are reached
            // through the event interface.
            SKYPE4COMLib._ISkypeEvents_Event events = (SKYPE4COMLib._ISkypeEvents_Event)skype;
            events.AttachmentStatus += new SKYPE4COMLib._ISkypeEvents_AttachmentStatusEventHandler(OnSkypeAttachmentStatus);
            events.OnlineStatus += new SKYPE4COMLib._ISkypeEvents_OnlineStatusEventHandler(skype_OnlineStatus);
            events.CallStatus += new SKYPE4COMLib._ISkypeEvents_CallStatusEventHandler(skype_CallStatus);

            // The false argument does not wait. The result arrives later as an AttachmentStatus
            // event.
            skype.Attach(SKYPE_PROTOCOL, false);
        }

        /// <summary>
        /// Runs once per sign-in. A client that has only just become available is attached here,
        /// and waited for, because the ring tone change that follows needs the attachment. Calls
        /// that already exist are picked up, and OnReady lets the owner queue those that ring.
        /// </summary>
        private void InitSkype()
        {
            // Attaches again only if not already attached. The true argument blocks until the
            // attach completes.
            if (skype.AttachmentStatus != SKYPE4COMLib.TAttachmentStatus.apiAttachSuccess)
            {
                skype.Attach(SKYPE_PROTOCOL, true);
            }

            if (skype.ActiveCalls.Count > 0)
            {
                // ActiveCalls is indexed from 1, so this picks the first existing call.
                currentCall = skype.ActiveCalls[1];
                SetControlText(currentCall);
            }

            if (OnReady != null)
            {
                OnReady(this);
            }
        }

        /// <summary>
        /// Turns ring tone "1" back on, which undoes the switch-off made after sign-in. It does
        /// nothing before the client object exists, and any error is ignored.
        /// </summary>
        public void RestoreRingToneStatus()
        {
            if (skype != null)
            {
                try
                {
                    skype.Settings.set_RingToneStatus("1", true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Maps attachment outcomes onto the control. Statuses not listed here, such as pending
        /// authorization, change nothing.
        /// </summary>
        private void OnSkypeAttachmentStatus(SKYPE4COMLib.TAttachmentStatus Status)
        {
            switch(Status)
            {
                case SKYPE4COMLib.TAttachmentStatus.apiAttachUnknown:
                case SKYPE4COMLib.TAttachmentStatus.apiAttachRefused:
                case SKYPE4COMLib.TAttachmentStatus.apiAttachNotAvailable:
                    this.m_SkypeStateLabel.Text = VelvoNix.Properties.Resources.SoftPhoneLoggedOut;
                    if (OnLogout != null) OnLogout(this);

                    // Hides the call navigation and every call button, because no call can be
                    // controlled without an attachment.
                    label_SkypeForward.Visible = label_SkypeNext.Visible = label_Num.Visible = false;
                    button_CallFinish.Visible = button_CallControl.Visible = m_mute.Visible = false;

                    isSkypeAttachmentAvailable = false;
                    timerCallEnd.Enabled = false;

                    if (OnCallEnded != null)
                    {
                        // Tag is emptied so OnCallEnded handlers get no partner name for this
                        // logout-driven end.
                        this.Tag = string.Empty;
                        OnCallEnded(this);
                    }
                    
                    this.Invalidate();
                    break;
                case SKYPE4COMLib.TAttachmentStatus.apiAttachSuccess:
                case SKYPE4COMLib.TAttachmentStatus.apiAttachAvailable:
                    // Success and Available are handled alike, and the flag is raised before the
                    // owner is told.
                    isSkypeAttachmentAvailable = true;

                    if (OnImControlAvailable != null)
                    {
                        OnImControlAvailable(this);
                    }                                            

                    // The label text stands for "already initialized": repeated Success or
                    // Available events skip InitSkype. Any other text, including call text shown
                    // during a call, lets InitSkype run again.
                    if (this.m_SkypeStateLabel.Text != VelvoNix.Properties.Resources.SoftPhoneLoggedIn)
                    {                        
                        this.m_SkypeStateLabel.Text = VelvoNix.Properties.Resources.SoftPhoneLoggedIn;
                        InitSkype();
                        // Switches off ring tone "1" in the client's settings after InitSkype has
                        // made sure the client is attached.
                        skype.Settings.set_RingToneStatus("1", false);
                    }
                    break;
            }
        }

        private void skype_OnlineStatus(SKYPE4COMLib.User pUser, SKYPE4COMLib.TOnlineStatus Status)
        {
            // Ignores status changes of contacts and reacts only to the signed-in user.
            if (pUser.Handle != skype.CurrentUser.Handle) return;

            // While any call is active the label shows call details, so an online-status change
            // must not overwrite them.
            if (skype.ActiveCalls.Count != 0) return;

            switch (Status)
            {
                case SKYPE4COMLib.TOnlineStatus.olsUnknown:
                case SKYPE4COMLib.TOnlineStatus.olsOnline:
                case SKYPE4COMLib.TOnlineStatus.olsAway:
                case SKYPE4COMLib.TOnlineStatus.olsDoNotDisturb:
                    this.m_SkypeStateLabel.Text = VelvoNix.Properties.Resources.SoftPhoneLoggedIn;
                    break;
                default:
                    this.m_SkypeStateLabel.Text = VelvoNix.Properties.Resources.SoftPhoneLoggedOut;

                    if (OnLogout != null) OnLogout(this);
                    break;
            }
        }

        /// <summary>
        /// Fires once, 2 s after SetControlText shows "call ended" for a null call. It re-reads the
        /// user's online status so the label goes back to logged in or logged out. SetControlText
        /// disables the timer on every redraw, so a new call within those 2 s cancels this tick.
        /// </summary>
        private void timerCallEnd_Tick(object sender, EventArgs e)
        {
            skype_OnlineStatus(skype.CurrentUser, skype.CurrentUser.OnlineStatus);
            timerCallEnd.Enabled = false;
        }

        MutexCall m_mutexCall;
        /// <summary>
        /// Handles each call-status event. It drops a repeat, raises the owner's event for the
        /// status, chooses the call to display and redraws it.
        /// </summary>
        private void skype_CallStatus(SKYPE4COMLib.Call pCall, SKYPE4COMLib.TCallStatus Status)
        {
            //# Filter redundant.
            if (m_mutexCall.LastCall == null)
            {
                m_mutexCall.LastCall = pCall;
                m_mutexCall.LastStatus = Status;
            }
            else
            {
                if (m_mutexCall.LastCall != null)
                {
                    // Only the immediately previous pair is compared. For example, call 5 ringing
                    // twice in a row gives one pass, while call 5 ringing, call 6 ringing, call 5
                    // ringing passes all three times.
                    if (Status == m_mutexCall.LastStatus)
                    {
                        if (m_mutexCall.LastCall.Id == pCall.Id) return;
                    }
                }

                m_mutexCall.LastCall = pCall;
                m_mutexCall.LastStatus = Status;
            }

            // Cleared for every event so handlers see a partner name in Tag only for the refused,
            // missed and ending statuses that set it below.
            this.Tag = string.Empty;
            switch (Status)
            {
                case SKYPE4COMLib.TCallStatus.clsRouting:
                    currentCall = pCall;

                    if (OnOutgoingCallRouting != null)
                    {
                        OnOutgoingCallRouting(this);
                    }
                    
                    break;
                case SKYPE4COMLib.TCallStatus.clsRinging:

                    // A ringing call of either direction becomes the displayed one, but only
                    // incoming types re-enable mute and raise OnIncomingCallRinging.
                    currentCall = pCall;

                    if (currentCall.Type == SKYPE4COMLib.TCallType.cltIncomingP2P || currentCall.Type == SKYPE4COMLib.TCallType.cltIncomingPSTN)
                    {
                        //#Enable Mute function.
                        m_mute.Enabled = true;

                        if (OnIncomingCallRinging != null)
                        {
                            OnIncomingCallRinging(this);
                        }
                    }
                    break;
                case SKYPE4COMLib.TCallStatus.clsInProgress:

                    // A call that becomes in progress asks the owner, through HoldAllLync, to hold
                    // calls held elsewhere.
                    if (HoldAllLync != null) HoldAllLync(this);
                    break;
                case SKYPE4COMLib.TCallStatus.clsRefused:
                    if (OnIncomingCallRefused != null)
                    {
                        this.Tag = pCall.PartnerDisplayName;                        
                        OnIncomingCallRefused(this);
                    }
                    break;

                case SKYPE4COMLib.TCallStatus.clsFinished:                    
                    if (OnCallEnded != null)
                    {
                        this.Tag = pCall.PartnerDisplayName;
                        OnCallEnded(this);
                    }
                    break;
                case SKYPE4COMLib.TCallStatus.clsMissed:
                    if (OnIncomingCallExpired != null)
                    {
                        //#Info User.
                        this.Tag = pCall.PartnerDisplayName;
                        OnIncomingCallExpired(this);                        
                    }
                    break;
                case SKYPE4COMLib.TCallStatus.clsCancelled:
                    if (OnCallEnded != null)
                    {
                        this.Tag = pCall.PartnerDisplayName;
                        OnCallEnded(this);
                    }
                    break;
                case SKYPE4COMLib.TCallStatus.clsFailed:
                    if (OnCallEnded != null)
                    {
                        this.Tag = pCall.PartnerDisplayName;
                        OnCallEnded(this);
                    }
                    break;
            }

            // Chooses what to display after the event: nothing when no call remains.
            if (skype.ActiveCalls.Count == 0)
            {
                currentCall = null;
            }
            else
            {
                // If the displayed call has ended while others remain, display moves to the first
                // active call. A live displayed call stays selected even when another call raised
                // the event.
                switch (currentCall.Status)
                {
                    case SKYPE4COMLib.TCallStatus.clsFailed:
                    case SKYPE4COMLib.TCallStatus.clsFinished:
                    case SKYPE4COMLib.TCallStatus.clsMissed:
                    case SKYPE4COMLib.TCallStatus.clsRefused:
                    case SKYPE4COMLib.TCallStatus.clsCancelled:
                        //# Change current call if current call is ended.
                        currentCall = skype.ActiveCalls[1];
                        break;                  
                }
            }
            
            SetControlText(currentCall);
        }

        /// <summary>
        /// Redraws the control for one call. It sets the "i/n" position and arrows when more than
        /// one call is active, then sets the buttons and the state text from the call's status. A
        /// null call shows "call ended" and starts the 2 s timer.
        /// </summary>
        private void SetControlText(SKYPE4COMLib.Call call)
        {
            // Any pending "call ended" refresh is cancelled first, so it cannot overwrite what is
            // drawn here.
            timerCallEnd.Enabled = false;

            if (skype.ActiveCalls.Count > 1)
            {
                int n = skype.ActiveCalls.Count;
                // For example, with 3 active calls and this call second, the label reads "2/3". If
                // no name matches, GetCallIndex gives 0 and the label reads "0/3".
                int i = GetCallIndex(call);
                label_Num.Text = string.Format("{0}/{1}", i, n);

                label_SkypeForward.Visible = label_SkypeNext.Visible = label_Num.Visible = true;
            }
            else
            {
                label_SkypeForward.Visible = label_SkypeNext.Visible = label_Num.Visible = false;
            }

            if (call == null)
            {
                button_CallControl.Visible = button_CallFinish.Visible = m_mute.Visible = false;
                this.m_SkypeStateLabel.Text = VelvoNix.Properties.Resources.SoftPhoneCallEnded;

                timerCallEnd.Enabled = true;
            }
            else
            {
                button_CallFinish.Visible = true;

                string sName = call.PartnerDisplayName;
                // A partner name of "+" followed only by digits is treated as a phone number: the
                // digits are reformatted by FormatNumber and the "+" is put back in front.
                if (sName.StartsWith("+"))
                {
                    string tmpNum = sName.Substring(1);
                    if (System.Text.RegularExpressions.Regex.IsMatch(tmpNum, "^[0-9]*$"))
                    {
                        sName = "+" + BranoRo.ConstVariable.FormatNumber(tmpNum);
                    }
                }
                
                switch (call.Status)
                {
                    case SKYPE4COMLib.TCallStatus.clsRinging:
                        // Only an incoming ringing call gets the answer button and mute. An
                        // outgoing one that is still ringing shows plain call text.
                        if (call.Type == SKYPE4COMLib.TCallType.cltIncomingP2P || call.Type == SKYPE4COMLib.TCallType.cltIncomingPSTN)
                        {
                            button_CallControl.Text = string.Empty;
                            button_CallControl.BackgroundImage = VelvoNix.Properties.Resources.New_AnswerCall;
                            button_CallControl.MouseHoverImage = VelvoNix.Properties.Resources.New_AnswerCall;

                            button_CallControl.Visible = true;

                            m_mute.Visible = true;
                            m_mute.Enabled = true;

                            this.m_SkypeStateLabel.Text = string.Format("{0}\n\n{1}", VelvoNix.Properties.Resources.SoftPhoneIncomingCall, sName);
                        }
                        else
                        {
                            button_CallControl.Visible = false;
                            m_mute.Visible = false;

                            this.m_SkypeStateLabel.Text = string.Format("{0}\n\n{1}", VelvoNix.Properties.Resources.SoftPhoneCall, sName);
                        }

                        break;
                    case SKYPE4COMLib.TCallStatus.clsRouting:
                        button_CallControl.Visible = false;
                        m_mute.Visible = false;

                        this.m_SkypeStateLabel.Text = string.Format("{0}\n\n{1}", VelvoNix.Properties.Resources.SoftPhoneCall, sName);
                        break;
                    case SKYPE4COMLib.TCallStatus.clsInProgress:
                        // During a call the same button becomes Hold. ResumeCurrentCall uses the
                        // live status to decide whether a click answers, holds or resumes.
                        button_CallControl.Text = VelvoNix.Properties.Resources.SoftPhoneButtonHold;
                        button_CallControl.BackgroundImage = VelvoNix.Properties.Resources.New_ControlBtnOff;
                        button_CallControl.MouseHoverImage = VelvoNix.Properties.Resources.New_ControlBtnOn;

                        button_CallControl.Visible = true;

                        m_mute.Visible = false;

                        // A non-zero ConferenceId or any participant makes the call text read as a
                        // conference.
                        if (call.ConferenceId != 0 || call.Participants.Count > 0)
                        {
                            this.m_SkypeStateLabel.Text = string.Format("{0}\n\n{1}", VelvoNix.Properties.Resources.SoftPhoneConferenceCall, sName);
                        }
                        else
                        {
                            this.m_SkypeStateLabel.Text = string.Format("{0}\n\n{1}", VelvoNix.Properties.Resources.SoftPhoneOnCallWith, sName);
                        }

                        if (OnCallStarted != null) OnCallStarted(this);
                        break;
                    
                    case SKYPE4COMLib.TCallStatus.clsOnHold:
                    case SKYPE4COMLib.TCallStatus.clsLocalHold:
                    case SKYPE4COMLib.TCallStatus.clsRemoteHold:
                        button_CallControl.Text = VelvoNix.Properties.Resources.SoftPhoneButtonResume;
                        button_CallControl.BackgroundImage = VelvoNix.Properties.Resources.New_ControlBtnOff;
                        button_CallControl.MouseHoverImage = VelvoNix.Properties.Resources.New_ControlBtnOn;

                        m_mute.Visible = false;

                        this.m_SkypeStateLabel.Text = string.Format("{0}\n\n{1}", VelvoNix.Properties.Resources.SoftPhoneOnHold, sName);


                        // The button is hidden on remote hold. ResumeCurrentCall resumes only
                        // clsLocalHold.
                        if (call.Status == SKYPE4COMLib.TCallStatus.clsRemoteHold)
                        {
                            button_CallControl.Visible = false;
                        }
                        else
                        {
                            button_CallControl.Visible = true;
                        }

                        // OnAllCallHeld is raised when no active call is still in progress, as
                        // decided by isAllHeld.
                        if (isAllHeld())
                        {
                            if (OnAllCallHeld != null) OnAllCallHeld(this);
                        }
                        break;
                    case SKYPE4COMLib.TCallStatus.clsRefused:
                    case SKYPE4COMLib.TCallStatus.clsFinished:
                    case SKYPE4COMLib.TCallStatus.clsFailed:
                    case SKYPE4COMLib.TCallStatus.clsMissed:
                    case SKYPE4COMLib.TCallStatus.clsCancelled:
                        this.m_SkypeStateLabel.Text = string.Format("{0}\n\n{1}", VelvoNix.Properties.Resources.SoftPhoneCallEnded, sName);
                        break;
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// Returns the 1-based position of the first active call whose partner display name equals
        /// the call's, or 0 if none matches. Two calls with the same partner name both map to the
        /// first one.
        /// </summary>
        private int GetCallIndex(SKYPE4COMLib.Call call)
        {
            int index = 0;
            for (int i = 1; i <= skype.ActiveCalls.Count; ++i)
            {
                string sName = skype.ActiveCalls[i].PartnerDisplayName;
                if (sName == call.PartnerDisplayName)
                {
                    index = i;
                    break;
                }
            }
            
            return index;
        }

        /// <summary>
        /// The single control button answers, holds or resumes, depending on the current call's
        /// status.
        /// </summary>
        private void button_CallControl_Click(object sender, EventArgs e)
        {
            ResumeCurrentCall();
        }

        /// <summary>
        /// Finishes the current call whatever its status, after the base handling. Any COM error is
        /// ignored.
        /// </summary>
        public override void DeclineIncomingCall()
        {
            base.DeclineIncomingCall();
            if (currentCall == null)
            {
                return;
            }

            try
            {
                currentCall.Finish();
            }
            catch
            {
            }
        }

        private void button_CallFinish_Click(object sender, EventArgs e)
        {
            DeclineIncomingCall();
        }

        /// <summary>
        /// Moves to the previous call and wraps round: with 3 calls, index 1 goes to 3. An index of
        /// 0 also goes to the last call.
        /// </summary>
        private void label_SkypeForward_Click(object sender, EventArgs e)
        {
            int index = GetCallIndex(currentCall);
            if (index > 1)
            {
                currentCall = skype.ActiveCalls[index - 1];
                SetControlText(currentCall);
            }
            else
            {
                currentCall = skype.ActiveCalls[skype.ActiveCalls.Count];
                SetControlText(currentCall);
            }
        }

        /// <summary>
        /// Moves to the next call and wraps round: with 3 calls, index 3 goes to 1. An index of 0
        /// goes to index + 1, which is the first call.
        /// </summary>
        private void label_SkypeNext_Click(object sender, EventArgs e)
        {
            int index = GetCallIndex(currentCall);

            if (index < skype.ActiveCalls.Count)
            {
                currentCall = skype.ActiveCalls[index + 1];
                SetControlText(currentCall);
            }
            else
            {
                currentCall = skype.ActiveCalls[1];
                SetControlText(currentCall);
            }
        }

        public override string CurrentContactName
        {
            get
            {
                if (currentCall == null)
                {
                    return string.Empty;
                }
                else
                {
                    return currentCall.PartnerDisplayName;
                }
            }
        }

        /// <summary>
        /// Mute can be pressed once. It stays disabled until an incoming call rings again and
        /// enables it.
        /// </summary>
        private void m_mute_Click(object sender, EventArgs e)
        {
            m_mute.Enabled = false;
            if (OnMute != null) OnMute(this);
        }

        /// <summary>
        /// Acts on the current call by status: a ringing call is answered, an in-progress call is
        /// held, and a call in clsLocalHold is resumed. Other statuses, and any COM error, change
        /// nothing.
        /// </summary>
        public override void ResumeCurrentCall()
        {
            base.ResumeCurrentCall();

            if(currentCall == null)
            {
                return;
            }

            try
            {
                switch (currentCall.Status)
                {
                    case SKYPE4COMLib.TCallStatus.clsRinging:
                        currentCall.Answer();
                        
                        try
                        {
                            //#If it is a single device, and then start Skype chat window to make sure that the call is answered.
                            if (currentCall.Participants.Count == 0)
                            {
                                //#Show Chat Window.
                                SKYPE4COMLib.Chat chat = skype.get_Chat(currentCall.PartnerHandle);
                                if (chat != null)
                                {
                                    chat.OpenWindow();
                                }
                            }
                        }
                        catch
                        {
                            //#Prevent NULL exception.
                        }
                        
                        break;
                    case SKYPE4COMLib.TCallStatus.clsInProgress:
                        currentCall.Hold();
                        break;
                    case SKYPE4COMLib.TCallStatus.clsLocalHold:
                        currentCall.Resume();
                        break;
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Brings the client to the front if a process named "Skype" runs, or otherwise starts the
        /// executable found by IsSkypeInstalled. It does nothing if the client is not installed.
        /// </summary>
        public override void StartIM()
        {
            string execPath = "";
            if(!IsSkypeInstalled(ref execPath))
            {
                return;
            }

            Process[] ps = Process.GetProcessesByName("Skype");
            if (ps.Length > 0)
            {
                try 
                {
                    // When attached, the COM client is asked to take focus. Any error, including a
                    // client object that was never created, is swallowed below.
                    if (skype.AttachmentStatus == SKYPE4COMLib.TAttachmentStatus.apiAttachSuccess)
                    {
                        skype.Client.Focus();
                    }
                    else
                    {
                        IntPtr ptrWnd = IntPtr.Zero;
                        // Only the first process is tried, because the loop breaks after it
                        // whether or not a window was found.
                        foreach (Process p in ps)
                        {
                            ptrWnd = FindWindow(null, p.MainWindowTitle);
                            if (ptrWnd != IntPtr.Zero)
                            {
                                ShowWindow(ptrWnd, SW_SHOW);
                                SetForegroundWindow(ptrWnd);
                            }
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                if (System.IO.File.Exists(execPath))
                {
                    try
                    {
                        System.Diagnostics.Process.Start(execPath);
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Changes the label only when the client is not installed: the not-installed text if
        /// visual alerts are allowed, otherwise an empty text.
        /// </summary>
        public override void RefreshVisualAlert()
        {
            if(!IsSkypeInstalled())
            {
                if (CanVisualAlert)
                {
                    this.m_SkypeStateLabel.Text = VelvoNix.Properties.Resources.SoftPhoneNotInstalled;
                }
                else
                {
                    this.m_SkypeStateLabel.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Counts active calls in clsRinging of either direction. It returns 0 before the client
        /// object exists, when the client is not running, or on any COM error.
        /// </summary>
        public override int GetCallIncomingSum()
        {
            int n = 0;
            if (skype == null) return n;

            if (skype.Client.IsRunning == false) return n;

            try
            {
                foreach (SKYPE4COMLib.Call call in skype.ActiveCalls)
                {
                    if (call.Status == SKYPE4COMLib.TCallStatus.clsRinging)
                    {
                        ++n;
                    }
                }
            }
            catch
            {
                n = 0;
            }    

            return n;
        }


        /// <summary>
        /// Counts active calls in clsRouting, with the same 0 results as GetCallIncomingSum.
        /// </summary>
        public override int GetCallOutgoingSum()
        {
            int n = 0;
            if (skype == null) return n;

            if (skype.Client.IsRunning == false) return n;

            try
            {
                foreach (SKYPE4COMLib.Call call in skype.ActiveCalls)
                {
                    if (call.Status == SKYPE4COMLib.TCallStatus.clsRouting)
                    {
                        ++n;
                    }
                }
            }
            catch
            {
                n = 0;
            }

            return n;
        }

        /// <summary>
        /// True when no call is off hold. That covers no calls or no attachment, and no call in
        /// clsInProgress. An error also counts as all held.
        /// </summary>
        public override bool isAllHeld()
        {
            if (IsAllCallOff()) return true;

            try
            {
                foreach (SKYPE4COMLib.Call call in skype.ActiveCalls)
                {
                    if (call.Status == SKYPE4COMLib.TCallStatus.clsInProgress)
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// Holds each call that is in progress, leaving ringing and already held calls alone.
        /// </summary>
        public override void HoldAllCall()
        {
            if (!isSkypeAttachmentAvailable) return;

            try
            {
                for (int i = 1; i <= skype.ActiveCalls.Count; ++i)
                {
                    if (skype.ActiveCalls[i].Status == SKYPE4COMLib.TCallStatus.clsInProgress)
                    {
                        skype.ActiveCalls[i].Hold();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finishes every active call except incoming calls that are still ringing, which are left
        /// for the user to answer or decline.
        /// </summary>
        public override void EndAllCall()
        {
            base.EndAllCall();

            if (!isSkypeAttachmentAvailable) return;

            if (skype.ActiveCalls.Count > 0)
            {
                // Calls are collected first and finished afterwards, so no Finish runs while
                // ActiveCalls is being enumerated. A failure on one call does not stop the rest.
                List<SKYPE4COMLib.Call> callList = new List<SKYPE4COMLib.Call>();
                foreach (SKYPE4COMLib.Call call in skype.ActiveCalls)
                {
                    if (call.Status == SKYPE4COMLib.TCallStatus.clsRinging
                        && (call.Type == SKYPE4COMLib.TCallType.cltIncomingP2P || call.Type == SKYPE4COMLib.TCallType.cltIncomingPSTN))
                    {
                        continue;
                    }
                    else
                    {
                        callList.Add(call);
                    }
                }

                foreach (SKYPE4COMLib.Call call in callList)
                {
                    try
                    {
                        call.Finish();
                    }
                    catch 
                    {
                    }
                }

                callList.Clear();
            }
        }

        /// <summary>
        /// True when there is no attachment, when no call is active, or when reading the count
        /// fails.
        /// </summary>
        public override bool IsAllCallOff()
        {
            if (!isSkypeAttachmentAvailable) return true;

            try
            {
                return skype.ActiveCalls.Count == 0;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Finishes the current call like DeclineIncomingCall, but without the base class step.
        /// </summary>
        public void CallFinish()
        {
            try
            {
                if (currentCall != null)
                {
                    currentCall.Finish();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Answers the current call only if it is ringing, and returns true then. It returns false
        /// when there is no call, when the call is in any other status, or on a COM error.
        /// </summary>
        public override bool Answer_Call_IF_Existence()
        {
            if (currentCall != null)
            {
                try
                {
                    if (currentCall.Status == SKYPE4COMLib.TCallStatus.clsRinging)
                    {
                        currentCall.Answer();
                        return true;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Exposes the current COM call object, or null, to the owner.
        /// </summary>
        public object CurrentObject 
        {
            get
            {
                return currentCall;
            }
        }

        /// <summary>
        /// True when attached and some active call is an outgoing P2P or PSTN call in clsRinging.
        /// </summary>
        public bool HasRoutingCall
        {
            get
            {
                if (isSkypeAttachmentAvailable)
                {
                    foreach (SKYPE4COMLib.Call call in skype.ActiveCalls)
                    {
                        if (call.Status == SKYPE4COMLib.TCallStatus.clsRinging)
                        {
                            if (call.Type == SKYPE4COMLib.TCallType.cltOutgoingP2P || call.Type == SKYPE4COMLib.TCallType.cltOutgoingPSTN)
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }
        }

        private void m_SkypeStateLabel_Click(object sender, EventArgs e)
        {
            if (OnControlClick != null) OnControlClick(this);
        }

    }
}
