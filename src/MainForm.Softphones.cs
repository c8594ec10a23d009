/*
 * Turns events from the softphone controls (m_skypeIMControl, m_lyncIMControl, m_PSTN_IMControl)
 * into commands sent through m_controller and into label, button and tray updates on MainForm.
 * Each event handler first re-runs itself on the UI thread through ParameterMethod and Invoke,
 * then returns early while m_statusCollection.SuspendPcLineHandling is set. The handlers share
 * state in m_statusCollection: m_IncomingOrderList holds ringing sources in arrival order,
 * m_CurrentActiveLine tracks the live softphone, and a set of flags tracks the voice-announce
 * session. When an announce or voice-recognition session is running, a handler stores the sender
 * in m_delayToProcessImControl and a VR_Action_Type in m_VoiceActionType, stops the session, and
 * returns, so the real work is picked up later from those fields. m_ringTimer drives the ring
 * cadence for softphone calls, and the closing handlers decide between hiding to the tray and
 * quitting.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

using BranoRo;
using VelvoNix.Properties;

namespace VelvoNix
{
    public partial class MainForm : Form
    {
        #region delegate
        /// <summary>
        /// Lets each handler re-invoke itself on the UI thread with its single sender argument.
        /// </summary>
        delegate void ParameterMethod(Object obj);
        /// <summary>
        /// Lync/Skype call started
        /// </summary>
        /// <param name="sender"></param>
        private void OnCallStarted(Object sender)
        {
            // Softphone events can arrive on another thread; Invoke runs this same method
            // synchronously on the UI thread, and this call returns without doing the work itself.
            if (InvokeRequired)
            {
                try
                {
                    // Any exception raised by Invoke is discarded, so the event is silently
                    // dropped in that case.
                    this.Invoke(new ParameterMethod(OnCallStarted), sender);
                }
                catch (Exception)
                {
                }
                return;
            }

            // While PC line handling is suspended, every softphone event is ignored rather than
            // queued.
            if (m_statusCollection.SuspendPcLineHandling)
            {
                return;
            }

            // A live ring timer means a softphone call is ringing; answering it stops the cadence,
            // and RING_OFF followed by RING_EXPIRE tells the base the ring is over rather than
            // just in its off phase.
            if (m_ringTimer.Enabled)
            {
                m_ringTimer.Enabled = false;
                m_statusCollection.m_IsRinging = false;
                m_controller.SEND_PC_RING_IND(RING_STATUS.RING_OFF);
                m_controller.SEND_PC_RING_IND(RING_STATUS.RING_EXPIRE);
            }

            if (m_settingTab.AllowAnnouncePstnCallerId ||
                m_settingTab.AllowAnnounceSkypeCallerId ||
                m_settingTab.AllowAnnounceLyncCallerId ||
                m_settingTab.AllowAnswerCallByVR)
            {
                // Marking the announce as broken keeps m_ringTimer_Tick from starting a new
                // announce session, since that tick only starts one while this flag is false.
                m_statusCollection.m_isVA_Announce_Broken = true;
                m_SayCallFromTimer.Enabled = false;
                m_incomingVRVATimer.Enabled = false;
                // A session start was already sent by the ring tick, so the call start is
                // deferred: sound and recognition are stopped, the sender is saved with
                // ImControlCallStarted, and only the session stop is sent now.
                if (m_statusCollection.m_isVA_Announce_Session_Cmd_Sent)
                {
                    // Set only on this deferred path; the normal path below clears it again.
                    m_statusCollection.m_skip_PC_CALL_STATUS_IND = true;

                    m_vaController.StopPlaySound();
                    m_voiceCtrl_VR_Form.Stop();

                    m_statusCollection.m_VoiceActionType = VR_Action_Type.ImControlCallStarted;
                    m_statusCollection.m_delayToProcessImControl = sender;
                    m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);

                    return;
                }
            }
            m_statusCollection.m_IM_HasStarted = true;
            m_statusCollection.m_skip_PC_CALL_STATUS_IND = false;
            if (sender == m_skypeIMControl)
            {                
                // The started list guards against counting the same call twice; for a repeat event
                // the call is not added and the control is not removed from the incoming order
                // again. Skype calls are keyed by CurrentObject, Lync calls by the control's Tag.
                if (m_statusCollection.m_startedSkypeCallList.IndexOf(m_skypeIMControl.CurrentObject) < 0)
                {
                    m_statusCollection.m_startedSkypeCallList.Add(m_skypeIMControl.CurrentObject);
                    m_statusCollection.m_IncomingOrderList.Remove(m_skypeIMControl);
                }
                
                m_statusCollection.m_CurrentActiveLine = m_skypeIMControl;
                m_landlineLabel.Image = Resources.New_HS_Off;
                m_lyncLabel.Image = Resources.New_HS_Off;
                m_skypeLabel.Image = Resources.New_HS_On;
            }
            if (sender == m_lyncIMControl)
            {
                if (m_statusCollection.m_startedLyncCallList.IndexOf(m_lyncIMControl.Tag) < 0)
                {
                    m_statusCollection.m_startedLyncCallList.Add(m_lyncIMControl.Tag);
                    m_statusCollection.m_IncomingOrderList.Remove(m_lyncIMControl);
                }

                m_statusCollection.m_CurrentActiveLine = m_lyncIMControl;
                m_landlineLabel.Image = Resources.New_HS_Off;
                m_lyncLabel.Image = Resources.New_HS_On;
                m_skypeLabel.Image = Resources.New_HS_Off;
            }

            // Keeps the line the base should return to when it toggles lines, in step with the
            // active line chosen above.
            m_statusCollection.m_lastActiveLineWhenToggledByBase = m_statusCollection.m_CurrentActiveLine;

            // With no landline and no PC line connected, the base is switched to USB_PSTN, and
            // m_offHookAfterModeChanged is set first so the mode change is known to come from this
            // call start.
            if (false == m_statusCollection.m_isPSTNLineConnected
                && false == m_statusCollection.m_isPCLineConnected)
            {
                OnHookNonDefaultHeadset();
                m_statusCollection.m_offHookAfterModeChanged = true;
                m_controller.SEND_PC_MODE_REQ(MODE.USB_PSTN);
            }
            else if (m_statusCollection.m_isPSTNLineConnected 
                && (MODE.PSTN == m_statusCollection.m_baseStatus.mode
                || MODE.LIFTER == m_statusCollection.m_baseStatus.mode))
            {
                // A landline call is live in PSTN or LIFTER mode: the landline is shown as held
                // (Resume text, Tag 1) and the base is moved to USB_PSTN, with m_ToggledBySoftware
                // marking that the switch came from software.
                OnHookNonDefaultHeadset();
                m_holdBtn.Text = Resources.ResumeBtn;                
                m_popupForm.ToResumeLabel();
                m_PSTN_IMControl.ToResumeLabel();
                m_holdBtn.Tag = 1;
                //Toggle line to USB
                m_statusCollection.m_ToggledBySoftware = true;
                m_statusCollection.m_offHookAfterModeChanged = true;
                m_controller.SEND_PC_MODE_REQ(MODE.USB_PSTN);
            }
            else if (m_statusCollection.m_hasPCLine_Park
                && m_statusCollection.m_isHeadSetLeaveBase)
            {
                // With the PC line parked and the headset away from the base, no mode change is
                // needed; the current headset is simply taken off-hook.
                OnHookNonDefaultHeadset();
                m_controller.SEND_PC_HS_OFFHOOK_REQ(m_statusCollection.m_currentHeadsetId);
            }
            // Started on every path that reaches here, including when none of the three branches
            // above matched.
            m_autoUnMuteHeadset.Enabled = true;
        }

        /// <summary>
        /// When two headsets are connected, puts the one that is not current on-hook so only
        /// m_currentHeadsetId stays on the call; any other headset id sends nothing.
        /// </summary>
        private void OnHookNonDefaultHeadset()
        {
            if (m_statusCollection.m_isTwoHeadsetOn)
            {
                // The wait polls up to 200 times with a 10 ms sleep, about 2 seconds, then gives
                // up and carries on even if m_isTwoHeadsetOn is still true.
                int loopCount = 0;
                if (1 == m_statusCollection.m_currentHeadsetId)
                {
                    m_controller.SEND_PC_HS_ONHOOK_REQ(2);
                    while (m_statusCollection.m_isTwoHeadsetOn)
                    {
                        loopCount++;
                        // DoEvents keeps the UI message loop running on this thread, which is how
                        // m_isTwoHeadsetOn can change while the loop is waiting on it.
                        Application.DoEvents();
                        Thread.Sleep(10);
                        if (loopCount >= 200)
                        {
                            break;
                        }
                    }
                }
                else if (2 == m_statusCollection.m_currentHeadsetId)
                {
                    m_controller.SEND_PC_HS_ONHOOK_REQ(1);
                    while (m_statusCollection.m_isTwoHeadsetOn)
                    {
                        loopCount++;
                        Application.DoEvents();
                        Thread.Sleep(10);
                        if (loopCount >= 200)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hold all Skype calls
        /// </summary>
        /// <param name="sender"></param>
        private void HoldAllSkype(Object sender)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(HoldAllSkype), sender);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (m_statusCollection.SuspendPcLineHandling)
            {
                return;
            }

            // Holding every Skype call hands the active line to the Lync control, so
            // m_CurrentActiveLine, the toggle target and the three line icons all switch to Lync
            // together.
            m_skypeIMControl.HoldAllCall();
            m_statusCollection.m_CurrentActiveLine = m_lyncIMControl;
            m_statusCollection.m_lastActiveLineWhenToggledByBase = m_statusCollection.m_CurrentActiveLine;
            m_lyncLabel.Image = Resources.New_HS_On;
            m_skypeLabel.Image = Resources.New_HS_Off;
            m_landlineLabel.Image = Resources.New_HS_Off;
        }

        /// <summary>
        /// Hold all Lync calls
        /// </summary>
        /// <param name="sender"></param>
        private void HoldAllLync(Object sender)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(HoldAllLync), sender);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (m_statusCollection.SuspendPcLineHandling)
            {
                return;
            }

            // Mirror of HoldAllSkype: holding every Lync call makes the Skype control the active
            // line and lights only its icon.
            m_lyncIMControl.HoldAllCall();
            m_statusCollection.m_CurrentActiveLine = m_skypeIMControl;
            m_statusCollection.m_lastActiveLineWhenToggledByBase = m_statusCollection.m_CurrentActiveLine;
            m_skypeLabel.Image = Resources.New_HS_On;
            m_lyncLabel.Image = Resources.New_HS_Off;
            m_landlineLabel.Image = Resources.New_HS_Off;
        }

        /// <summary>
        /// When UC ringing, mute the HS ringer
        /// </summary>
        /// <param name="sender"></param>
        private void OnIncomingCallMute(Object sender)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(OnIncomingCallMute), sender);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (m_statusCollection.SuspendPcLineHandling)
            {
                return;
            }

            // Muting stops the PC ring cadence at once with the same RING_OFF then RING_EXPIRE
            // pair used when a call starts.
            m_ringTimer.Enabled = false;
            m_statusCollection.m_IsRinging = false;
            m_controller.SEND_PC_RING_IND(RING_STATUS.RING_OFF);
            m_controller.SEND_PC_RING_IND(RING_STATUS.RING_EXPIRE);

            if (m_settingTab.AllowAnnounceSkypeCallerId
                || m_settingTab.AllowAnnounceLyncCallerId
                || m_settingTab.AllowAnswerCallByVR)
            {
                // An announce session is stopped only if the first queued incoming call is a
                // softphone call and a session start was actually sent; VR_Action_Type.None
                // records that no follow-up action is pending for the saved sender.
                if (0 < m_statusCollection.m_IncomingOrderList.Count
                     && m_statusCollection.m_IncomingOrderList[0] != m_PSTN_IMControl
                     && m_statusCollection.m_isVA_Announce_Session_Cmd_Sent)
                {
                    m_statusCollection.m_VoiceActionType = VR_Action_Type.None;
                    m_statusCollection.m_delayToProcessImControl = sender;
                    m_statusCollection.m_skip_PC_CALL_STATUS_IND = true;
                    m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);
                }
            }
        }

        /// <summary>
        /// UC incoming call expired
        /// </summary>
        /// <param name="sender"></param>
        private void OnInComingCallExpired(Object sender)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(OnInComingCallExpired), sender);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (m_statusCollection.SuspendPcLineHandling)
            {
                return;
            }

            

            // Ringing stops only when the expired call is the one being rung, matched by comparing
            // the caller name saved in PlayPcLineRinger with the sender's Tag, ignoring case.
            // sender must be an IMControl with a non-null Tag, or the cast or ToString throws.
            if (m_statusCollection.m_IM_Control_CallerName.Equals(((IMControl)sender).Tag.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                m_ringTimer.Enabled = false;
                m_statusCollection.m_IsRinging = false;
                m_controller.SEND_PC_RING_IND(RING_STATUS.RING_OFF);
                m_controller.SEND_PC_RING_IND(RING_STATUS.RING_EXPIRE);
            }


            if (m_settingTab.AllowAnnounceSkypeCallerId
                || m_settingTab.AllowAnnounceLyncCallerId
                || m_settingTab.AllowAnswerCallByVR)
            {
                // The same caller match also decides whether a running announce session must be
                // stopped; then removal from the queue and the mode reset wait for the deferred
                // IncomingImControlExpired action.
                if (m_statusCollection.AllowVAVROnSkypeLyncInComing
                    && m_statusCollection.m_isVA_Announce_Session_Cmd_Sent
                    && m_statusCollection.m_IM_Control_CallerName.Equals(((IMControl)sender).Tag.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    m_statusCollection.m_VoiceActionType = VR_Action_Type.IncomingImControlExpired;
                    m_statusCollection.m_delayToProcessImControl = sender;
                    m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);
                    return;
                }
            }

            // LastIndexOf removes the newest entry for this control, since the list may hold it
            // more than once; with [skype, pstn, skype] the entry at index 2 goes and index 0
            // stays.
            int pos = m_statusCollection.m_IncomingOrderList.LastIndexOf(sender);
            if (pos > -1)
            {
                m_statusCollection.m_IncomingOrderList.RemoveAt(pos);
            }

            // Runs even when the expired call was not the one ringing.
            ResetToDefaultMode();
        }

        /// <summary>
        /// Uc incoming refused
        /// </summary>
        /// <param name="sender"></param>
        private void OnInComingCallRefused(Object sender)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(OnInComingCallRefused), sender);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (m_statusCollection.SuspendPcLineHandling)
            {
                return;
            }

            if (m_settingTab.AllowAnnounceSkypeCallerId
                || m_settingTab.AllowAnnounceLyncCallerId
                || m_settingTab.AllowAnswerCallByVR)
            {
                if (m_statusCollection.AllowVAVROnSkypeLyncInComing
                    && m_statusCollection.m_isVA_Announce_Session_Cmd_Sent
                    && m_statusCollection.m_IM_Control_CallerName.Equals(((IMControl)sender).Tag.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    // In the deferred path the first matching entry is removed with Remove, unlike
                    // the LastIndexOf removal further down, and ringing stops before the session
                    // stop is sent.
                    m_statusCollection.m_IncomingOrderList.Remove(sender);
                    m_voiceCtrl_VR_Form.Stop();

                    m_ringTimer.Enabled = false;
                    m_statusCollection.m_IsRinging = false;
                    m_controller.SEND_PC_RING_IND(RING_STATUS.RING_OFF);
                    m_controller.SEND_PC_RING_IND(RING_STATUS.RING_EXPIRE);

                    m_statusCollection.m_VoiceActionType = VR_Action_Type.IncomingImControlRefused;
                    m_statusCollection.m_delayToProcessImControl = sender;
                    m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);
                    return;
                }
            }



            // Normal path: drop the newest queued entry for this control, stop ringing if it was
            // the rung caller, then end the call the same way a hang-up does.
            int pos = m_statusCollection.m_IncomingOrderList.LastIndexOf(sender);
            if (pos > -1)
            {
                m_statusCollection.m_IncomingOrderList.RemoveAt(pos);
            }

            if (m_statusCollection.m_IM_Control_CallerName.Equals(((IMControl)sender).Tag.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                m_ringTimer.Enabled = false;
                m_statusCollection.m_IsRinging = false;
                m_controller.SEND_PC_RING_IND(RING_STATUS.RING_OFF);
                m_controller.SEND_PC_RING_IND(RING_STATUS.RING_EXPIRE);
            }

            // Refusing is treated as an ended call, so all cleanup from OnCallEnded applies here
            // as well.
            OnCallEnded(sender);
        }
        #endregion

        /// <summary>
        /// Uc ringing
        /// </summary>
        /// <param name="sender"></param>
        private void OnInComingCallRinging(Object sender)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(OnInComingCallRinging), sender);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (m_statusCollection.SuspendPcLineHandling)
            {
                return;
            }

            // A voice-recognition session in progress takes priority: it is stopped and the ring
            // is deferred as ImRinging, with m_vrClose set to a 1 ms interval so its tick fires
            // almost at once to continue from the saved sender.
            if (m_statusCollection.m_isVR_Connected)
            {
                m_voiceCtrl_VR_Form.Stop();
                m_vaController.StopPlaySound();
                m_vrClose.Enabled = false;

                m_statusCollection.m_VoiceActionType = VR_Action_Type.ImRinging;
                m_statusCollection.m_delayToProcessImControl = sender;
                m_vrClose.Interval = 1;
                m_vrClose.Enabled = true;
                return;
            }

            // Media players are stopped first so their audio does not play over the ring, each one
            // only when its setting is on.
            if (m_settingTab.IsStopWindowMediaPlayer)
            {
                IMControl.StopWindowMediaPlayer();
            }

            if (m_settingTab.IsStopiTune)
            {
                IMControl.StopiTune();
            }


            // Every ringing event is appended, so the same control can appear more than once;
            // index 0 is always the oldest caller still waiting.
            m_statusCollection.m_IncomingOrderList.Add(sender);
            // The base is moved to USB_PSTN only when fully idle: no landline or PC call, no
            // incoming call, and the base in PSTN or LIFTER mode.
            if (false == m_statusCollection.m_isPSTNLineConnected
                && false == m_statusCollection.m_isPCLineConnected
                && false == m_statusCollection.m_hasIncomingCall
                && (MODE.PSTN == m_statusCollection.m_baseStatus.mode
                || MODE.LIFTER == m_statusCollection.m_baseStatus.mode))
            {
                m_controller.SEND_PC_MODE_REQ(MODE.USB_PSTN);
            }

            // The PC ringer starts only when the oldest queued caller is a softphone and at least
            // one softphone reports a call that is not off.
            if (0 < m_statusCollection.m_IncomingOrderList.Count
                 && m_statusCollection.m_IncomingOrderList[0] != m_PSTN_IMControl)
            {
                if (false == m_skypeIMControl.IsAllCallOff()
                    || false == m_lyncIMControl.IsAllCallOff())
                {
                    PlayPcLineRinger();
                }
            }
        }


        void PlayPcLineRinger()
        {
            // Repeat calls are ignored while the ring timer runs or a PC line is connected, so a
            // second incoming call does not restart the cadence.
            if (false == m_ringTimer.Enabled && false == m_statusCollection.m_isPCLineConnected)
            {
                if (0 < m_statusCollection.m_IncomingOrderList.Count
                        && m_statusCollection.m_IncomingOrderList[0] != m_PSTN_IMControl)
                {
                    // The caller name saved here is the one later compared with a sender's Tag to
                    // decide whether that sender is the call being rung. Any front entry that is
                    // not the Skype control is treated as Lync.
                    if (m_statusCollection.m_IncomingOrderList[0] == m_skypeIMControl)
                    {
                        m_statusCollection.m_IM_Control_CallerName = m_skypeIMControl.CurrentContactName;
                    }
                    else
                    {
                        // Taking the Lync call out of the started list lets OnCallStarted add it
                        // back when it is answered.
                        m_statusCollection.m_startedLyncCallList.Remove(m_lyncIMControl.Tag);
                        m_statusCollection.m_IM_Control_CallerName = m_lyncIMControl.CurrentContactName;
                    }
                }

                if (m_statusCollection.AllowVAVROnSkypeLyncInComing)
                {

                    if (m_settingTab.AllowAnnounceSkypeCallerId
                        || m_settingTab.AllowAnnounceLyncCallerId
                        || m_settingTab.AllowAnswerCallByVR)
                    {
                        if (0 < m_statusCollection.m_IncomingOrderList.Count
                            && m_statusCollection.m_IncomingOrderList[0] != m_PSTN_IMControl)
                        {
                            // Each new ring resets the announce state: no session started and no
                            // caller announced yet. m_isVA_Announce_Broken is copied from
                            // m_isPSTNLineConnected, which is false here, so the new ring may
                            // announce.
                            m_statusCollection.m_isVA_Announce_Session_Cmd_Sent = false;
                            m_statusCollection.m_should_Announce_CallerId = false;
                            m_statusCollection.m_isVA_Announce_Broken = m_statusCollection.m_isPSTNLineConnected;
                        }
                    }
                }

                // RING_OFF is sent before RING_ON so the ring indication is turned off and on
                // again, after the ringer mute is cleared.
                m_controller.SEND_PC_RINGER_MUTE_REQ_T(BOOL.CMW_FALSE);
                m_controller.SEND_PC_RING_IND(RING_STATUS.RING_OFF);
                m_controller.SEND_PC_RING_IND(RING_STATUS.RING_ON);

                // Starts the cadence in its on phase; the first tick after 2000 ms switches to the
                // off phase.
                m_statusCollection.m_IsRinging = true;
                m_ringTimer.Interval = 2000;
                m_ringTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Outgoing call routing
        /// </summary>
        /// <param name="sender"></param>
        private void OnOutgoingCallRouting(Object sender)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(OnOutgoingCallRouting), sender);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (m_statusCollection.SuspendPcLineHandling)
            {
                return;
            }

            // Placing an outgoing call cancels any pending announce the same way a call start
            // does, deferring the call as ImControlCallOut if a session start was already sent.
            if (m_settingTab.AllowAnnouncePstnCallerId 
                || m_settingTab.AllowAnnounceSkypeCallerId
                || m_settingTab.AllowAnnounceLyncCallerId
                || m_settingTab.AllowAnswerCallByVR)
            {
                m_statusCollection.m_isVA_Announce_Broken = true;
                m_SayCallFromTimer.Enabled = false;
                m_incomingVRVATimer.Enabled = false;
                if (m_statusCollection.m_isVA_Announce_Session_Cmd_Sent)
                {
                    m_vaController.StopPlaySound();
                    m_voiceCtrl_VR_Form.Stop();

                    m_statusCollection.m_VoiceActionType = VR_Action_Type.ImControlCallOut;
                    m_statusCollection.m_delayToProcessImControl = sender;
                    m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);
                    return;
                }
            }
            

            // A voice-recognition session is closed through m_vrClose on a 1 ms tick, with the
            // outgoing call saved as ImControlCallOut.
            if (m_statusCollection.m_isVR_Connected)
            {
                m_voiceCtrl_VR_Form.Stop();
                m_vaController.StopPlaySound();
                m_vrClose.Enabled = false;

                m_statusCollection.m_VoiceActionType = VR_Action_Type.ImControlCallOut;
                m_statusCollection.m_delayToProcessImControl = sender;
                m_vrClose.Interval = 1;
                m_vrClose.Enabled = true;
                return;
            }

            if (m_settingTab.IsStopWindowMediaPlayer)
            {
                IMControl.StopWindowMediaPlayer();
            }

            if (m_settingTab.IsStopiTune)
            {
                // As in the ringing handler, each media player is stopped only when its setting is
                // on.
                IMControl.StopiTune();
            }

            if (sender == m_skypeIMControl)
            {
                m_statusCollection.m_CurrentActiveLine = m_skypeIMControl;
            }
            if (sender == m_lyncIMControl)
            {
                m_statusCollection.m_CurrentActiveLine = m_lyncIMControl;
            }

            // With no call connected, the base is either switched from PSTN or LIFTER mode to
            // USB_PSTN with the off-hook flag set, or, already in another mode, the headset is
            // taken off-hook directly.
            if (false == m_statusCollection.m_isPSTNLineConnected
                && false == m_statusCollection.m_isPCLineConnected)
            {
                if (MODE.PSTN == m_statusCollection.m_baseStatus.mode
                    || MODE.LIFTER == m_statusCollection.m_baseStatus.mode)
                {
                    m_statusCollection.m_offHookAfterModeChanged = true;
                    m_controller.SEND_PC_MODE_REQ(MODE.USB_PSTN);
                }
                else
                {
                    m_controller.SEND_PC_HS_OFFHOOK_REQ(m_statusCollection.m_currentHeadsetId);
                }
            }
            else if (m_statusCollection.m_isPSTNLineConnected 
                && (MODE.PSTN == m_statusCollection.m_baseStatus.mode
                || MODE.LIFTER == m_statusCollection.m_baseStatus.mode))
            {
                // A live landline call is handled with a line toggle request instead of the mode
                // request used in OnCallStarted, and the landline is shown as held.
                m_statusCollection.m_ToggledBySoftware = true;
                m_controller.SEND_PC_TOGGLE_LINE_REQ();
                m_holdBtn.Text = Resources.ResumeBtn;                
                m_popupForm.ToResumeLabel();
                m_PSTN_IMControl.ToResumeLabel();
                m_holdBtn.Tag = 1;
            }

            // The toggle target follows the active line; if the sender was neither softphone,
            // m_CurrentActiveLine keeps its previous value.
            m_statusCollection.m_lastActiveLineWhenToggledByBase = m_statusCollection.m_CurrentActiveLine;
        }

        /// <summary>
        /// IM control available
        /// </summary>
        /// <param name="sender"></param>
        private void OnImControlAvailable(Object sender)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(OnImControlAvailable), sender);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (m_statusCollection.SuspendPcLineHandling)
            {
                return;
            }

            if (sender == m_lyncIMControl)
            {
                // A control becoming available turns its contact shortcut icon on; any other
                // sender changes nothing.
                m_lyncShortCut.Image = Resources.New_People_On;
            }
            else if (sender == m_skypeIMControl)
            {
                m_skypeShortCut.Image = Resources.New_People_On;
            }
        }

        /// <summary>
        /// IM client logout
        /// </summary>
        /// <param name="sender"></param>
        private void OnImControlLogout(Object sender)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(OnImControlLogout), sender);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (m_statusCollection.SuspendPcLineHandling)
            {
                return;
            }

            if (sender == m_lyncIMControl)
            {
                // Only a Lync logout starts the process check timer; a Skype logout just turns its
                // icon off.
                m_lyncProgramCheckingTimer.Enabled = true;
                m_lyncShortCut.Image = Resources.New_People_Off;
            }
            else if (sender == m_skypeIMControl)
            {
                m_skypeShortCut.Image = Resources.New_People_Off;
            }
        }

        /// <summary>
        /// Skype/Lync control panel is clicked
        /// </summary>
        /// <param name="sender"></param>
        private void OnControlBoxClicked(Object sender)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(OnControlBoxClicked), sender);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (m_statusCollection.SuspendPcLineHandling)
            {
                return;
            }

            
            if (sender == m_PSTN_IMControl)
            {
                // A click on the landline panel opens the landline view and then the call log if
                // the badge is visible, otherwise the phone book.
                m_landLineBtn_Click(m_landLineBtn, EventArgs.Empty);
                if (m_badgePic.Visible)
                {
                    m_callLogTab_Click(m_callLogTab, EventArgs.Empty);
                }
                else
                {
                    m_phoneBookTab_Click(m_phoneBookTab, EventArgs.Empty);
                }
            }

            if (sender == m_lyncIMControl)
            {
                
                // Softphone panels open their own IM window instead of switching the main form's
                // view.
                m_lyncIMControl.StartIM();
            }
            else if (sender == m_skypeIMControl)
            {
                m_skypeIMControl.StartIM();
            }
        }

        /// <summary>
        /// Setting is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_settingTab_OnSettingsChanged(object sender, EventArgs e)
        {
            if (m_statusCollection.m_baseStatus.paired_headsets == 2)
            {
                // With two paired headsets the same settings go to headset 2 and then headset 1;
                // otherwise only the current headset receives them.
                m_controller.SEND_PC_SETTINGS_REQ_T(2, m_settingTab.LowBatteryAlert, m_settingTab.Mute_Alert, m_settingTab.Range, m_settingTab.RingerTone, m_settingTab.RingerVolume, m_settingTab.DialType, m_settingTab.SecondCallAlertType);
                m_controller.SEND_PC_SETTINGS_REQ_T(1, m_settingTab.LowBatteryAlert, m_settingTab.Mute_Alert, m_settingTab.Range, m_settingTab.RingerTone, m_settingTab.RingerVolume, m_settingTab.DialType, m_settingTab.SecondCallAlertType);
            }
            else
            {
                m_controller.SEND_PC_SETTINGS_REQ_T(m_statusCollection.m_currentHeadsetId, m_settingTab.LowBatteryAlert, m_settingTab.Mute_Alert, m_settingTab.Range, m_settingTab.RingerTone, m_settingTab.RingerVolume, m_settingTab.DialType, m_settingTab.SecondCallAlertType);
            }

            ResetHeadsetRinger();

            m_PSTN_IMControl.CanVisualAlert = m_settingTab.IsLandVisualAlert;
            // When the base reports no landline available outside the LIFTER modes, the landline
            // icon is shown as off, and the message is the not-plugged text only if visual alerts
            // are on, otherwise an empty string.
            if (BOOL.CMW_FALSE == m_statusCollection.m_baseStatus.pstn_line_available
                && MODE.LIFTER != m_statusCollection.m_baseStatus.mode
                && MODE.USB_LIFTER != m_statusCollection.m_baseStatus.mode)
            {
                string msg = m_PSTN_IMControl.CanVisualAlert ? Resources.PSTN_LINE_NOT_PLUGIN : string.Empty;
                m_landlineShortCut.Image = Resources.New_People_Off;
                m_PSTN_IMControl.ShowMessage(msg);
            }

            m_skypeIMControl.CanVisualAlert = m_settingTab.IsSkypeVisualAlert;
            m_lyncIMControl.CanVisualAlert = m_settingTab.IsLyncVisualAlert;

            // Visual alert flags are set before refreshing, so the refresh uses the new settings.
            m_skypeIMControl.RefreshVisualAlert();
            m_lyncIMControl.RefreshVisualAlert();

            InitialLandlineRinger();

            // Settings changes end by putting the base back in its default mode.
            ResetToDefaultMode();
        }

        private void m_ringTimer_Tick(object sender, EventArgs e)
        {
            // The cadence stops itself once no Skype or Lync entry is left in the queue, even if
            // the list still holds landline entries.
            if (0 == m_statusCollection.m_IncomingOrderList.Count
                || (m_statusCollection.m_IncomingOrderList.IndexOf(m_skypeIMControl) < 0
                && m_statusCollection.m_IncomingOrderList.IndexOf(m_lyncIMControl) < 0))
            {
                m_ringTimer.Enabled = false;
                return;
            }

            // Each tick flips phase: a ring-on phase of 2000 ms is followed by an off phase of 800
            // ms, so one full cycle takes 2.8 s.
            if (m_statusCollection.m_IsRinging)
            {
                m_statusCollection.m_IsRinging = false;
                m_controller.SEND_PC_RING_IND(RING_STATUS.RING_OFF);

                if (m_statusCollection.AllowVAVROnSkypeLyncInComing)
                {
                    if (m_settingTab.AllowAnnounceSkypeCallerId
                        || m_settingTab.AllowAnnounceLyncCallerId
                        || m_settingTab.AllowAnswerCallByVR)
                    {
                        // Announcing only happens during the off phase and only while the headset
                        // is away from the base.
                        if (m_statusCollection.m_isHeadSetLeaveBase)
                        {
                            // The session start is sent on the first off phase only; setting
                            // m_isVA_Announce_Session_Cmd_Sent blocks later ticks and tells the
                            // answer, mute, expire and refuse handlers that a session must be
                            // stopped.
                            if (false == m_statusCollection.m_isVA_Announce_Broken
                                && false == m_statusCollection.m_isVA_Announce_Session_Cmd_Sent
                                && 0 < m_statusCollection.m_IncomingOrderList.Count
                                && m_statusCollection.m_IncomingOrderList[0] != m_PSTN_IMControl)
                            {
                                m_statusCollection.m_isVA_Announce_Session_Cmd_Sent = true;
                                m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_START_IND(m_statusCollection.m_currentHeadsetId);
                            }

                            // The caller announce starts only on a tick where
                            // m_should_Announce_CallerId is true and no sound is playing; the flag
                            // is cleared here so one true value gives at most one announce.
                            if (false == m_statusCollection.m_isVA_Announce_Broken
                                && m_statusCollection.m_should_Announce_CallerId
                                && 0 < m_statusCollection.m_IncomingOrderList.Count
                                && m_statusCollection.m_IncomingOrderList[0] != m_PSTN_IMControl
                                && false == m_vaController.IsPlaying())
                            {
                                m_statusCollection.m_should_Announce_CallerId = false;
                                m_controller.SEND_PC_VOICE_ANNOUNCE_START_IND(m_statusCollection.m_currentHeadsetId);

                                // m_SayCallFromTimer fires 500 ms after the announce start is
                                // sent.
                                m_SayCallFromTimer.Interval = 500;
                                m_SayCallFromTimer.Enabled = true;
                            }
                        }
                    }


                }
                // Sets the length of the off phase now beginning; the else branch below restores
                // the 2000 ms on phase.
                m_ringTimer.Interval = 800;
            }
            else if (m_ringTimer.Enabled)
            {
                m_statusCollection.m_IsRinging = true;
                m_controller.SEND_PC_RING_IND(RING_STATUS.RING_ON);
                m_ringTimer.Interval = 2000;
            }
        }

        private void m_recentCB_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Return in the recent-numbers box dials exactly as if the dial button
                // was clicked.
                m_dialBtn_Click(m_dialBtn, EventArgs.Empty);
            }
        }

        private void m_SearchTB_Enter(object sender, EventArgs e)
        {
            // Tag "1" marks that the box still shows its placeholder text; on entering, the text
            // is cleared, shown in black, and Tag becomes 0 so this runs once. Tag must not be
            // null.
            Control ctrl = sender as Control;
            if (ctrl.Tag.ToString().Equals("1"))
            {
                ctrl.Text = string.Empty;
                ctrl.ForeColor = Color.Black;
                ctrl.Tag = 0;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user only quits after the quit menu item or the upgrade path set
            // m_allowQuit; any other hides the window to the tray. A shutdown or logoff quits.
            if (m_allowQuit || e.CloseReason != CloseReason.UserClosing)
            {
                // Quitting restores the softphone ring tone state before the form closes.
                e.Cancel = false;
                m_skypeIMControl.RestoreRingToneStatus();
                
            }
            else
            {
                // Cancelling the close keeps the app running in the tray; a minimized window is
                // restored first, with DoEvents letting that change be processed before Hide.
                e.Cancel = true;
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                    Application.DoEvents();
                }
                this.Hide();
                // The balloon tip is shown only on the first hide, for 3000 ms.
                if (false == m_statusCollection.HasShownBalloonTip)
                {
                    m_statusCollection.HasShownBalloonTip = true;
                    m_notifyIcon.ShowBalloonTip(3000);
                }
            }
        }

        private void m_quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // m_allowQuit must be set before Close, otherwise FormClosing treats the user close as
            // a hide.
            m_allowQuit = true;
            this.Close();
        }

        private void m_showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restores from minimized before showing, since a hidden window may still be in the
            // minimized state.
            WindowState = FormWindowState.Normal;
            this.Show();
        }

        private void m_notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click reopens the window; other buttons are not handled here.
            if (e.Button == MouseButtons.Left)
            {
                WindowState = FormWindowState.Normal;
                this.Show();
            }
        }

        private void m_disappearTimer_Tick(object sender, EventArgs e)
        {
            // One-shot timer: it disables itself, removes the CallingNumber text from the shown
            // name, and copies name and number to the landline control.
            m_disappearTimer.Enabled = false;
            m_statusCollection.m_PSTN_CALLING_TO_STRING = string.Empty;
            m_personName.Text = m_personName.Text.Replace(Resources.CallingNumber, string.Empty);
            m_PSTN_IMControl.CallerName = m_personName.Text;
            m_PSTN_IMControl.CallNumber = m_phoneNumber.Text;

            // In LIFTER mode the landline control shows the idle message; in every other mode it
            // shows the on-call text.
            if (MODE.LIFTER == m_statusCollection.m_baseStatus.mode)
            {
                m_PSTN_IMControl.ShowMessage(Resources.HeadSetIdle);
            }
            else
            {
                m_PSTN_IMControl.ChangeMessageToOnCallWith();
            }
        }

        private void m_volumeTimer_Tick(object sender, EventArgs e)
        {
            // One-shot timer that enables the speaker and microphone volume buttons again.
            m_volumeTimer.Enabled = false;
            m_decreaseSpeaker.Enabled = true;
            m_increaseSpeaker.Enabled = true;
            m_decrease.Enabled = true;
            m_increaseMic.Enabled = true;
        }

        private void m_lyncProgramCheckingTimer_Tick(object sender, EventArgs e)
        {
            // Started by OnImControlLogout for Lync; it polls until a process named communicator
            // exists, then stops itself and re-initialises the Lync control once.
            if (Process.GetProcessesByName("communicator").Length > 0)
            {
                m_lyncProgramCheckingTimer.Enabled = false;
                m_lyncIMControl.InitLync();
            }
        }

        void m_settingTab_OnCloseToUpgrade(object sender, EventArgs e)
        {
            // Same quit path as the menu item, so the form closes instead of hiding; then the
            // update file is started.
            m_allowQuit = true;
            this.Close();
            try
            {
                // A failure to start the update file is ignored, so the app still quits without
                // any message.
                Process.Start(ConstVariable.SoftwareUpdateFilePath);
            }
            catch
            {

            }
            
        }
    }
}
