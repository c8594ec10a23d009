/*
 * Handles call control in the main window. It reacts to call-status indications from the base for
 * the landline and the PC line, copies base status into labels, and runs the hold/mute, keypad and
 * flash buttons. The methods share state through m_statusCollection: the active line, the
 * connected and incoming flags, lifter mode and durations. Control Tag values act as "0"/"1" state
 * flags that one handler sets and another reads. Requests go out through m_controller SEND_*
 * calls. Timers such as m_autoUnMuteHeadset, m_cleanerTimer, m_durationCounter and m_endCalltimer
 * do the follow-up work later, on their ticks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX.DirectSound;
using BranoRo;
using VelvoNix.ButtonCtrl;
using VelvoNix.SettingControl;
using VelvoNix.ImControl;
using VelvoNix.VRControl;
using UsbLibrary;

namespace VelvoNix
{
    public partial class MainForm : Form
    {
        #region private methods
        /// <summary>
        /// Passes the contact values straight to the message form, which decides how to show them.
        /// </summary>
        private void UpdateVRMessageForm(string[] values)
        {
            m_VRMessageForm.SetPhoneContact(values);
        }

        /// <summary>
        /// Does nothing unless the setting allows the popup. The form is reset to instruction mode
        /// before it is shown, so each popup starts in that mode.
        /// </summary>
        private void ShowVRMessageForm()
        {
            if (!m_settingTab.AllowPopupVRMessageForm)
            {
                return;
            }
            m_VRMessageForm.ChangeToInstructionMode();
            // Puts the popup 10 px to the right of the main window if it fits inside the working
            // area, and 10 px to the left otherwise. Example: working width 1920, Left 1000 and
            // Width 400 leave 510 px, so a 500 px popup goes at 1410.
            if (Screen.PrimaryScreen.WorkingArea.Width - Left - Width - 10 > m_VRMessageForm.Width)
            {
                m_VRMessageForm.Left = Left + Width + 10;
            }
            else
            {
                m_VRMessageForm.Left = Left - m_VRMessageForm.Width - 10;
            }
            m_VRMessageForm.Top = Top;
            m_VRMessageForm.Show();
        }

        /// <summary>
        /// Requests the call status for line indices 0 through 3 in that order, with 200 ms pauses
        /// between them, so the calling thread is blocked for about 600 ms.
        /// </summary>
        private void GetActiveStatus()
        {
            m_controller.SEND_PC_CALL_STATUS_REQ(0);
            System.Threading.Thread.Sleep(200);

            m_controller.SEND_PC_CALL_STATUS_REQ(1);
            System.Threading.Thread.Sleep(200);

            m_controller.SEND_PC_CALL_STATUS_REQ(2);
            System.Threading.Thread.Sleep(200);
            m_controller.SEND_PC_CALL_STATUS_REQ(3);
        }

        /// <summary>
        /// Copies the latest m_baseStatus into the derived volume fields, the button images and the
        /// labels. Headset id 1 reads headset1's volume, and any other id reads headset2's.
        /// </summary>
        private void UpdateDeviceStatus()
        {
            m_modeName.Text = ConvertModeToString(m_statusCollection.m_baseStatus.mode);
            if (m_statusCollection.m_currentHeadsetId == 1)
            {
                m_statusCollection.m_currentHeadsetVolume = m_statusCollection.m_baseStatus.headset1_spk_vol;
            }
            else
            {
                m_statusCollection.m_currentHeadsetVolume = m_statusCollection.m_baseStatus.headset2_spk_vol;
            }
            // The mic volume source depends on the mode: PSTN, LIFTER and both USB modes each read
            // their own field.
            if (m_statusCollection.m_baseStatus.mode == MODE.PSTN)
            {
                m_statusCollection.m_currentMicVolume = m_statusCollection.m_baseStatus.bs_pstn_mic_vol;
            }
            else if (m_statusCollection.m_baseStatus.mode == MODE.LIFTER)
            {
                m_statusCollection.m_currentMicVolume = m_statusCollection.m_baseStatus.bs_rhl_mic_vol;
            }
            else if (m_statusCollection.m_baseStatus.mode == MODE.USB_PSTN || m_statusCollection.m_baseStatus.mode == MODE.USB_LIFTER)
            {
                m_statusCollection.m_currentMicVolume = m_statusCollection.m_baseStatus.bs_usb_mic_vol;
            }
            // The raw volumes are shown one higher than stored, so a raw 0 displays as "1".
            m_statusCollection.m_currentMicVolume++;
            m_statusCollection.m_currentHeadsetVolume++;
            m_micVolume.Text = m_statusCollection.m_currentMicVolume.ToString();
            m_speakerVolume.Text = m_statusCollection.m_currentHeadsetVolume.ToString();
            // The mic counts as muted only when the muted-headset value equals the current headset
            // id. Tag 1 marks muted, and m_autoUnMuteHeadset_Tick and m_flashBtn_Click read that
            // flag.
            if (m_statusCollection.m_baseStatus.mic_muted_headsets == m_statusCollection.m_currentHeadsetId)
            {
                m_micBtn.Image = global::VelvoNix.Properties.Resources.New_HS_Mic;
                m_micBtn.Tag = 1;
            }
            else
            {
                m_micBtn.Image = global::VelvoNix.Properties.Resources.New_HS_MIC_On;
                m_micBtn.Tag = 0;
            }
            // Unlike the mic check, any nonzero speaker-muted value counts as muted, whichever
            // headset it names.
            if (m_statusCollection.m_baseStatus.spk_muted_headsets != 0)
            {
                m_speakerBtn.Image = Properties.Resources.New_HS_Off;
                m_speakerBtn.Tag = 1;
            }
            else
            {
                m_speakerBtn.Image = Properties.Resources.New_HS_On;
                m_speakerBtn.Tag = 0;
            }

            // Both lifter modes set the lifter flag, but only plain LIFTER replaces the mode label
            // with the lifter description.
            if (m_statusCollection.m_baseStatus.mode == MODE.LIFTER || m_statusCollection.m_baseStatus.mode == MODE.USB_LIFTER)
            {
                m_statusCollection.m_isLifterMode = true;
                if (m_statusCollection.m_baseStatus.mode == MODE.LIFTER)
                {
                    m_modeName.Text = Properties.Resources.LifterModeDescription;
                }
            }
            else
            {
                m_statusCollection.m_isLifterMode = false;
            }
            // Pairing is checked before the paired count. In both cases the headset image goes off
            // and the active id shows "0". Otherwise the headset label keeps its earlier text.
            if (m_statusCollection.m_baseStatus.bs_status == BASE_STATUS.BS_PAIRING)
            {
                m_headsetStatus.Text = Properties.Resources.HeadsetPairing;
                m_hsImg.Image = Properties.Resources.New_Headset_Off;
                m_activeHeadsetId.Text = "0";
            }
            else if (m_statusCollection.m_baseStatus.paired_headsets == 0)
            {
                m_headsetStatus.Text = Properties.Resources.HeadsetNotRegistered;
                m_hsImg.Image = Properties.Resources.New_Headset_Off;
                m_activeHeadsetId.Text = "0";
            }

            // If no headset status text has been set yet, asks the base for the current headset's
            // status so that its reply can fill the label.
            if (string.IsNullOrEmpty(m_headsetStatus.Text))
            {
                m_controller.SEND_PC_HEADSET_STATUS_REQ(m_statusCollection.m_currentHeadsetId);
            }
        }

        /// <summary>
        /// Handles a landline status indication. The popup goes idle and the connected flag is
        /// cleared first, so any status other than LINE_CONNECTED leaves the line marked
        /// disconnected. Every status ends by starting the auto-unmute timer.
        /// </summary>
        private void PC_CALL_STATUS_IND_PSTN(CALL_STATUS status)
        {
            m_popupForm.Idle();
            m_statusCollection.m_isPSTNLineConnected = false;
            if (status == CALL_STATUS.LINE_FREE)
            {
                m_statusCollection.FirstCallerName = string.Empty;
                m_statusCollection.FirstCallerNumberType = string.Empty;
                string diffMessage = string.Empty;
                m_recentCB.Text = string.Empty;
                // CallNumber may hold a phone-type label (home, mobile, office, other, work)
                // instead of digits. A label is shown unchanged, while digits are formatted first.
                if (m_PSTN_IMControl.CallNumber.Equals(Properties.Resources.PhoneNodeHome, StringComparison.InvariantCultureIgnoreCase)
                    || m_PSTN_IMControl.CallNumber.Equals(Properties.Resources.PhoneNodeMobile, StringComparison.InvariantCultureIgnoreCase)
                    || m_PSTN_IMControl.CallNumber.Equals(Properties.Resources.PhoneNodeOffice, StringComparison.InvariantCultureIgnoreCase)
                    || m_PSTN_IMControl.CallNumber.Equals(Properties.Resources.PhoneNodeOther, StringComparison.InvariantCultureIgnoreCase)
                    || m_PSTN_IMControl.CallNumber.Equals(Properties.Resources.PhoneNodeWork, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The caller name is shown without the incoming-call and calling-number
                    // prefixes.
                    diffMessage = Properties.Resources.CALL_ENDED
                           + "\n" + m_PSTN_IMControl.CallerName.Replace(Properties.Resources.IncomingCall, string.Empty).Replace(Properties.Resources.CallingNumber, string.Empty).Trim()
                           + "\n" + m_PSTN_IMControl.CallNumber;
                }
                else
                {
                    string secondLine = ConstVariable.FormatNumber(m_PSTN_IMControl.CallNumber);
                    // Keeps only the last 18 characters. Example: a 22-character formatted number
                    // loses its first 4.
                    secondLine = secondLine.Length > 18 ? secondLine.Substring(secondLine.Length - 18) : secondLine;

                    diffMessage = Properties.Resources.CALL_ENDED
                        + "\n" + m_PSTN_IMControl.CallerName.Replace(Properties.Resources.IncomingCall, string.Empty).Replace(Properties.Resources.CallingNumber, string.Empty).Trim()
                        + "\n" + secondLine;
                }
                m_statusCollection.m_wholeDuration = 0;
                m_statusCollection.m_duration = 0;

                // m_isLiveDial is set by LiveDial when digits were keyed on a connected line with
                // an empty number field. At hang-up that number is logged as outgoing and added to
                // the predial history.
                if (m_statusCollection.m_isLiveDial)
                {
                    m_statusCollection.m_isLiveDial = false;
                    if (!string.IsNullOrEmpty(m_personName.Text.Trim()))
                    {
                        // With a contact name shown, the number field may hold a type label, so it
                        // is turned back into digits before logging.
                        string phoneNumber = PhoneTypeToNumber(m_personName.Text.Trim(), m_phoneNumber.Text.Trim());
                        m_historyLogView.AddOutgoingLog(phoneNumber, m_personName.Text.Trim());

                        InsertToPredialHistory(phoneNumber);
                    }
                    else
                    {
                        // Without a contact the log gets at most the first 32 characters, but the
                        // history gets the full text.
                        m_historyLogView.AddOutgoingLog(m_phoneNumber.Text.Substring(0, m_phoneNumber.Text.Length > 32 ? 32 : m_phoneNumber.Text.Length));
                        InsertToPredialHistory(m_phoneNumber.Text);
                    }
                }
                // While an incoming call is pending the display is left alone, so the new caller's
                // details are not wiped.
                if (!m_statusCollection.m_hasIncomingCall)
                {
                    m_personName.Text = string.Empty;
                    m_phoneNumber.Text = string.Empty;
                    m_landlineLcdBoard.Text = string.Empty;
                    m_popupForm.Hide();
                    m_PSTN_IMControl.HideBG();
                    SetDropBtnToCallBtn();
                }
                m_statusCollection.m_isCountingCallDuration = false;
                m_durationCounter.Enabled = false;
                m_statusCollection.m_allowToggle = false;
                // m_ShowCallEnd is a one-shot flag. It shows the call-ended text and starts
                // m_cleanerTimer, which other handlers check so they can clear that leftover text.
                if (m_statusCollection.m_ShowCallEnd)
                {
                    m_statusCollection.m_ShowCallEnd = false;
                    m_personName.Text = Properties.Resources.CALL_ENDED;
                    m_landlineLcdBoard.Text = diffMessage;
                    m_PSTN_IMControl.ShowMessage(m_landlineLcdBoard.Text);
                    m_cleanerTimer.Enabled = true;
                }
                // Releases the active line only if the landline held it, leaving a PC line active.
                if (m_statusCollection.m_CurrentActiveLine == m_PSTN_IMControl)
                {
                    m_statusCollection.m_CurrentActiveLine = null;
                }
                m_landlineLabel.Image = global::VelvoNix.Properties.Resources.New_HS_Off;
                m_PSTN_IMControl.Invalidate();
            }
            else if (status == CALL_STATUS.LINE_CONNECTED)
            {
                // LINE_CONNECTED branch.
                m_statusCollection.m_isVA_Announce_Session_Cmd_Sent = false;
                m_PSTN_IMControl.HeadsetIsReady();
                m_statusCollection.m_isPSTNLineConnected = true;
                // Leftover call-ended text is cleared first, so it is not copied into the landline
                // control as caller details.
                if (m_cleanerTimer.Enabled)
                {
                    m_cleanerTimer.Enabled = false;
                    m_personName.Text = string.Empty;
                    m_phoneNumber.Text = string.Empty;
                    m_landlineLcdBoard.Text = string.Empty;
                }
                {
                    m_PSTN_IMControl.CallerName = m_personName.Text;
                    m_PSTN_IMControl.CallNumber = m_phoneNumber.Text;
                    // && binds before ||, so LIFTER mode alone is enough to show the generic
                    // on-call message. Otherwise, while m_disappearTimer runs, the current LCD
                    // text is kept.
                    if (string.IsNullOrEmpty(m_PSTN_IMControl.CallerName) && string.IsNullOrEmpty(m_PSTN_IMControl.CallNumber) || m_statusCollection.m_baseStatus.mode == MODE.LIFTER)
                    {
                        m_PSTN_IMControl.ShowMessage(Properties.Resources.SoftPhoneOnCall);
                    }
                    else if (m_disappearTimer.Enabled)
                    {
                        m_PSTN_IMControl.ShowMessage(m_landlineLcdBoard.Text);
                    }
                    else
                    {
                        m_PSTN_IMControl.ChangeMessageToOnCallWith();
                    }

                    m_holdBtn.Text = Properties.Resources.PSTN_HOLD_BTN;
                    // A stored incoming object means an answered call, which is logged. Otherwise,
                    // if both panels are off their zero position, auto call is allowed, the buffer
                    // has text and its Tag is "0" (freshly typed), GoDial dials the buffer.
                    if (m_incomingObj is IncomingObj)
                    {
                        m_historyLogView.AddIncomingLog(m_incomingObj.CallerName, m_incomingObj.CallNumber, false);
                    }
                    else if (m_settingTabPanel.Left != 0 && m_softPhonePanel.Left != 0 && m_statusCollection.m_AllowAutoCall && !string.IsNullOrEmpty(m_recentCB.Text.Trim()) && m_recentCB.Tag.ToString().Equals("0"))
                    {
                        GoDial();
                    }
                    // Only starts the counter if it is idle. A buffered dial delays the first tick
                    // by 250 ms per character; for example 10 characters give 2000 + 2500 = 4500
                    // ms. Calls without a buffered number use 1000 ms.
                    if (!m_durationCounter.Enabled)
                    {
                        m_durationCounter.Enabled = false;
                        m_statusCollection.m_duration = 0;
                        m_statusCollection.m_wholeDuration = 0;
                        if (m_incomingObj is IncomingObj)
                        {
                            m_durationCounter.Interval = 1000;
                        }
                        else if (m_recentCB.Text.Length > 0 && m_recentCB.Tag.ToString().Equals("0"))
                        {
                            m_durationCounter.Interval = 2000 + m_recentCB.Text.Length * 250;
                        }
                        else
                        {
                            m_durationCounter.Interval = 1000;
                        }
                        m_durationCounter.Enabled = true;
                    }
                    else
                    {
                        m_holdBtn.Text = Properties.Resources.PSTN_HOLD_BTN;
                        m_popupForm.ToPauselabel();
                        m_PSTN_IMControl.ToHoldlabel();
                        m_holdBtn.Tag = 0;
                        m_endCalltimer.Enabled = false;
                    }
                    // The incoming object is consumed here, so the next connect does not log it
                    // again.
                    m_incomingObj = null;
                }
                m_modeName.Text = ConvertModeToString(m_statusCollection.m_baseStatus.mode);
                SetCallBtnToDropBtn();
            }
            m_autoUnMuteHeadset.Enabled = true;
        }

        /// <summary>
        /// Handles a PC-line status indication. It ends calls on the Skype and Lync controls,
        /// updates their labels and clears the active line.
        /// </summary>
        private void PC_CALL_STATUS_IND_PC_LINE(CALL_STATUS status, CALL_STATUS pstn_status)
        {


            // The flag is true only for LINE_CONNECTED; every other status clears it.
            m_statusCollection.m_isPCLineConnected = status == CALL_STATUS.LINE_CONNECTED;
            if (status == CALL_STATUS.LINE_FREE)
            {
                // On LINE_FREE, the calls of whichever IM control is active are ended. If the
                // landline is active instead, only the IM control with a routing call is ended,
                // with Skype checked first.
                if (m_statusCollection.m_CurrentActiveLine == m_skypeIMControl)
                {
                    m_skypeIMControl.EndAllCall();
                    m_statusCollection.m_startedSkypeCallList.Clear();
                    m_skypeLabel.Image = global::VelvoNix.Properties.Resources.New_HS_Off;
                    m_statusCollection.m_CurrentActiveLine = null;
                }
                else if (m_statusCollection.m_CurrentActiveLine == m_lyncIMControl)
                {
                    m_lyncIMControl.EndAllCall();
                    m_statusCollection.m_startedLyncCallList.Clear();
                    m_lyncLabel.Image = global::VelvoNix.Properties.Resources.New_HS_Off;
                    m_statusCollection.m_CurrentActiveLine = null;
                }
                else if (m_statusCollection.m_CurrentActiveLine == m_PSTN_IMControl)
                {
                    if (m_skypeIMControl.HasRoutingCall)
                    {
                        m_skypeIMControl.EndAllCall();
                        m_statusCollection.m_startedSkypeCallList.Clear();
                    }
                    else if (m_lyncIMControl.HasRoutingCall)
                    {
                        m_lyncIMControl.EndAllCall();
                        m_statusCollection.m_startedLyncCallList.Clear();
                    }
                }
                else if (m_statusCollection.OffHookTime.AddSeconds(1.5) > DateTime.Now)
                {
                    try
                    {
                        m_skypeIMControl.EndAllCall();
                        m_statusCollection.m_IncomingOrderList.Remove(m_skypeIMControl);
                    }
                    catch
                    { }
                    m_statusCollection.m_startedSkypeCallList.Clear();
                    m_skypeLabel.Image = global::VelvoNix.Properties.Resources.New_HS_Off;
                    m_statusCollection.m_CurrentActiveLine = null;

                    try
                    {
                        m_lyncIMControl.EndAllCall();
                        m_statusCollection.m_IncomingOrderList.Remove(m_lyncIMControl);
                    }
                    catch
                    { }
                    m_statusCollection.m_startedLyncCallList.Clear();
                    m_lyncLabel.Image = global::VelvoNix.Properties.Resources.New_HS_Off;
                    m_statusCollection.m_CurrentActiveLine = null;
                }

                // Every LINE_FREE starts the PC-line ringer timer.
                m_PlayPcLineRingerTimer.Enabled = true;
            }
            else if (status == CALL_STATUS.LINE_CONNECTED)
            {

                // Records the connect time that the 1.5 s window above compares against.
                m_statusCollection.OffHookTime = DateTime.Now;
                m_statusCollection.m_isVA_Announce_Session_Cmd_Sent = false;
                if (m_statusCollection.m_CurrentActiveLine == m_skypeIMControl)
                {
                    m_skypeLabel.Image = global::VelvoNix.Properties.Resources.New_HS_On;
                }
                else if (m_statusCollection.m_CurrentActiveLine == m_lyncIMControl)
                {
                    m_lyncLabel.Image = global::VelvoNix.Properties.Resources.New_HS_On;
                }
            }
            // Remembers the last active line that was not the landline, which may be null. While
            // the landline is active, the earlier value is kept.
            m_statusCollection.m_lastActiveLineWhenToggledByBase = m_statusCollection.m_CurrentActiveLine != m_PSTN_IMControl ? m_statusCollection.m_CurrentActiveLine : m_statusCollection.m_lastActiveLineWhenToggledByBase;

            m_autoUnMuteHeadset.Enabled = true;
        }

        /// <summary>
        /// Only acts while the PC line is connected. It walks the incoming order list oldest first
        /// and answers the first control that still has a call; that entry stays in the list.
        /// Entries without a call are removed, and an unrecognised entry stops the loop without
        /// being removed. An empty list does nothing.
        /// </summary>
        private void AnswerPC_LINE()
        {
            if (m_statusCollection.m_isPCLineConnected)
            {
                while (m_statusCollection.m_IncomingOrderList.Count > 0)
                {
                    object obj = m_statusCollection.m_IncomingOrderList[0];
                    if (obj == m_skypeIMControl)
                    {
                        if (m_skypeIMControl.Answer_Call_IF_Existence())
                        {
                            break;
                        }
                    }
                    else if (obj == m_lyncIMControl)
                    {
                        if (m_lyncIMControl.Answer_Call_IF_Existence())
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                    m_statusCollection.m_IncomingOrderList.Remove(obj);
                }
            }
        }
        /// <summary>
        /// One button with several roles chosen by state: announcement cancel, ringer mute, pause
        /// insert, hold and resume. Clicks are ignored while both the mode and headset labels are
        /// empty.
        /// </summary>
        private void m_holdBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_modeName.Text) && string.IsNullOrEmpty(m_headsetStatus.Text))
            {
                return;
            }

            // With any announce or VR setting on, pending announcement timers are stopped. If a
            // session command was already sent, the sound and recognizer are stopped and a stop
            // indication is sent, and the click does nothing more.
            if (m_settingTab.AllowAnnouncePstnCallerId || m_settingTab.AllowAnnounceSkypeCallerId || m_settingTab.AllowAnnounceLyncCallerId || m_settingTab.AllowAnswerCallByVR)
            {
                m_statusCollection.m_isVA_Announce_Broken = true;
                m_SayCallFromTimer.Enabled = false;
                m_incomingVRVATimer.Enabled = false;
                if (m_statusCollection.m_isVA_Announce_Session_Cmd_Sent)
                {
                    m_vaController.StopPlaySound();
                    m_voiceCtrl_VR_Form.Stop();
                    m_statusCollection.m_VoiceActionType = VR_Action_Type.MuteButtonClicked;
                    m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);
                    return;
                }
            }
            m_statusCollection.m_hasCallWaiting = false;

            Button btn = sender as Button;

            // While ringing, the button mutes the ringer: it stops the local ring buffer, sends
            // the mute request, and disables this button and the popup and landline mute buttons.
            if (m_statusCollection.m_hasIncomingCall)// ring stops then mute
            {
                if (m_ringerPlayer is SecondaryBuffer)
                {
                    m_ringerPlayer.Stop();
                }
                m_controller.SEND_PC_RINGER_MUTE_REQ_T(BOOL.CMW_TRUE);
                btn.Enabled = false;
                m_popupForm.DisableMuteButton();
                m_PSTN_IMControl.DisableMuteButton();
                return;
            }

            // When the button shows the Pause label, lifter mode shows the lifter captions and
            // restarts m_cleanerTimer (off then on resets its interval). Otherwise "P" is appended
            // to the dial buffer, which LiveDial turns into character code 5 before sending.
            if (m_holdBtn.Text.Equals(Properties.Resources.PauseBtn))
            {
                if (m_statusCollection.m_isLifterMode)
                {
                    m_personName.Text = Properties.Resources.LifterModeCaption1;
                    m_phoneNumber.Text = Properties.Resources.LifterModeCaption2;
                    m_landlineLcdBoard.Text = Properties.Resources.LifterModeCaption1 + "\n" + Properties.Resources.LifterModeCaption2;
                    m_cleanerTimer.Enabled = false;
                    m_cleanerTimer.Enabled = true;
                }
                else
                {
                    m_recentCB.Focus();
                    m_recentCB.Text += "P";

                    m_recentCB.Focus();
                    m_recentCB.SelectionStart = m_recentCB.Text.Length;
                    btn.Tag = 0;
                }
                return;
            }
            else
            {
                if (btn is Button)
                {
                    // Tag "0" means the call is active, so this puts the line on hold for the
                    // current headset, switches the labels to resume, sets Tag 1 and starts
                    // m_endCalltimer.
                    if (btn.Tag.ToString().Equals("0"))
                    {
                        OnHookNonDefaultHeadset();
                        m_controller.SEND_PC_HOLD_LINE_REQ_T(m_statusCollection.m_currentHeadsetId, 0);
                        btn.Text = Properties.Resources.ResumeBtn;
                        m_popupForm.ToResumeLabel();
                        m_PSTN_IMControl.ToResumeLabel();
                        btn.Tag = 1;
                        m_PSTN_IMControl.ChangeMessageToOnHoldWith();
                        m_landlineLabel.Image = global::VelvoNix.Properties.Resources.New_HS_Off;
                        m_endCalltimer.Enabled = true;
                    }
                    else
                    {
                        // Resume is ignored unless the headset is flagged as off the base.
                        if (m_statusCollection.m_isHeadSetLeaveBase == false)
                        {
                            return;
                        }
                        OnHookNonDefaultHeadset();
                        m_autoUnMuteHeadset.Enabled = true;
                        // In the USB modes with toggling allowed, the base toggles the line and
                        // the toggle is marked as software-made. Otherwise the mode is switched to
                        // PSTN when needed, followed by a 100 ms wait before the off-hook request.
                        if (m_statusCollection.m_allowToggle && (m_statusCollection.m_baseStatus.mode == MODE.USB_PSTN
                            || m_statusCollection.m_baseStatus.mode == MODE.USB_LIFTER))
                        {
                            m_statusCollection.m_ToggledBySoftware = true;
                            m_controller.SEND_PC_TOGGLE_LINE_REQ();
                        }
                        else
                        {
                            if (m_statusCollection.m_baseStatus.mode != MODE.PSTN && m_statusCollection.m_baseStatus.mode != MODE.LIFTER)
                            {
                                m_controller.SEND_PC_MODE_REQ(MODE.PSTN);
                                System.Threading.Thread.Sleep(100);
                            }
                            m_controller.SEND_PC_HS_OFFHOOK_REQ(m_statusCollection.m_currentHeadsetId);
                        }

                        m_endCalltimer.Enabled = false;
                        btn.Text = Properties.Resources.PSTN_HOLD_BTN;
                        m_popupForm.ToPauselabel();
                        m_PSTN_IMControl.ToHoldlabel();
                        btn.Tag = 0;
                        // The landline becomes the active line again after resume.
                        m_statusCollection.m_CurrentActiveLine = m_PSTN_IMControl;
                    }
                    btn.Invalidate();
                }
            }
        }

        /// <summary>
        /// A buffer Tag of "1" marks text that the next key press should replace rather than
        /// extend. The text is cleared and Tag set to 0 so that later keys append.
        /// </summary>
        private void PrepareBufferDisplay()
        {
            if (m_recentCB.Tag.ToString().Equals("1"))
            {
                m_recentCB.Text = string.Empty;
                m_recentCB.Tag = 0;
            }
        }

        /// <summary>
        /// One-shot timer: it disables itself on the first tick. It then unmutes the mic and the
        /// speaker if their Tags show muted, and clears the call-connected announcement flag.
        /// </summary>
        private void m_autoUnMuteHeadset_Tick(object sender, EventArgs e)
        {
            m_autoUnMuteHeadset.Enabled = false;
            if (m_micBtn.Tag.ToString().Equals("1"))
            {
                m_controller.SEND_PC_HS_UNMUTE_REQ(m_statusCollection.m_currentHeadsetId);
            }
            if (m_speakerBtn.Tag.ToString().Equals("1"))
            {
                m_controller.SEND_PC_HS_SPK_UNMUTE_REQ_T(m_statusCollection.m_currentHeadsetId);
            }
            if (m_statusCollection.SayCallConnected)
            {
                m_statusCollection.SayCallConnected = false;
            }

        }

        /// <summary>
        /// Shared keypad handler whose button Tag holds the key id: 10 sends "*", 11 sends "#", and
        /// any other id is sent as its digits. byte.Parse throws if a Tag is not a number from 0 to
        /// 255.
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_modeName.Text) && string.IsNullOrEmpty(m_headsetStatus.Text))
            {
                return;
            }

            // Lifter mode shows the lifter captions instead of dialing, and restarts
            // m_cleanerTimer so they are cleared later.
            if (m_statusCollection.m_isLifterMode)
            {

                m_personName.Text = Properties.Resources.LifterModeCaption1;
                m_phoneNumber.Text = Properties.Resources.LifterModeCaption2;
                m_landlineLcdBoard.Text = Properties.Resources.LifterModeCaption1 + "\n" + Properties.Resources.LifterModeCaption2;
                m_cleanerTimer.Enabled = false;
                m_cleanerTimer.Enabled = true;
                return;
            }
            else
            {
                // Leftover call-ended text is cleared before the key is handled.
                if (m_cleanerTimer.Enabled)
                {
                    m_cleanerTimer.Enabled = false;
                    m_personName.Text = string.Empty;
                    m_phoneNumber.Text = string.Empty;
                    m_landlineLcdBoard.Text = string.Empty;
                }
            }
            Button btn = sender as Button;

            if (btn != null)
            {
                PrepareBufferDisplay();
                string strDial = string.Empty;
                byte id = byte.Parse(btn.Tag.ToString());
                if (id == 10)
                {
                    strDial = "*";
                }
                else if (id == 11)
                {
                    strDial = "#";
                }
                else
                {
                    strDial = id.ToString();
                }
                LiveDial(strDial);
            }
        }

        /// <summary>
        /// Turns a phone-type label in the number field into that contact's phone-book number. An
        /// office label is looked up under the Work node. An empty name or number, or any text that
        /// is not a label, is returned unchanged.
        /// </summary>
        private string PhoneTypeToNumber(string contactName, string numberValue)
        {
            // The calling-number prefix is stripped so that the phone-book lookup sees the bare
            // contact name.
            contactName = contactName.Replace(Properties.Resources.CallingNumber, string.Empty).Trim();
            if (!string.IsNullOrEmpty(contactName) && !string.IsNullOrEmpty(numberValue))
            {
                if (numberValue.Equals(Properties.Resources.PhoneNodeOffice, StringComparison.InvariantCultureIgnoreCase))
                {
                    return m_phoneBookTreeView.GetPhoneContactNumber(contactName, Properties.Resources.PhoneNodeWork);
                }
                else if (numberValue.Equals(Properties.Resources.PhoneNodeOther, StringComparison.InvariantCultureIgnoreCase))
                {
                    return m_phoneBookTreeView.GetPhoneContactNumber(contactName, Properties.Resources.PhoneNodeOther);
                }
                else if (numberValue.Equals(Properties.Resources.PhoneNodeMobile, StringComparison.InvariantCultureIgnoreCase))
                {
                    return m_phoneBookTreeView.GetPhoneContactNumber(contactName, Properties.Resources.PhoneNodeMobile);
                }
                else if (numberValue.Equals(Properties.Resources.PhoneNodeHome, StringComparison.InvariantCultureIgnoreCase))
                {
                    return m_phoneBookTreeView.GetPhoneContactNumber(contactName, Properties.Resources.PhoneNodeHome);
                }
            }
            return numberValue;
        }

        /// <summary>
        /// Keys are cut to 32 characters. On a connected line they are sent as tones and the
        /// display is updated; with no connection they are appended to the dial buffer. Lifter mode
        /// ignores keys while connected.
        /// </summary>
        private void LiveDial(string key)
        {
            key = key.Length > 32 ? key.Substring(0, 32) : key;
            if (m_statusCollection.m_isPSTNLineConnected)
            {
                if (m_statusCollection.m_isLifterMode)
                {
                    return;
                }
                string callerName = string.Empty;

                // An empty number field means this key starts a live-dialed call, which the
                // LINE_FREE handler later logs.
                if (string.IsNullOrEmpty(m_phoneNumber.Text))
                {
                    m_statusCollection.m_isLiveDial = true;
                }
                // Only the first pending caller entry is used for the display, and the whole
                // dictionary is then cleared. In this branch the key is not added to the number
                // field, but it is still sent.
                if (m_statusCollection.m_PendingCallerName.Keys.Count > 0)
                {
                    foreach (string number in m_statusCollection.m_PendingCallerName.Keys)
                    {
                        callerName = m_statusCollection.m_PendingCallerName[number];
                        m_personName.Text = callerName;
                        m_phoneNumber.Text = m_phoneBookTreeView.GetContactTypeName(number, callerName);
                        break;
                    }
                    m_statusCollection.m_PendingCallerName.Clear();
                }
                else
                {
                    // Otherwise a type label is first turned back into digits, then the key is
                    // appended; for example "123" plus "4" gives "1234". A lookup that returns the
                    // number itself means no contact, so the name stays blank. A known contact's
                    // number is shown as its type label again.
                    m_phoneNumber.Text = PhoneTypeToNumber(m_personName.Text.Trim(), m_phoneNumber.Text.Trim()) + key;
                    callerName = m_phoneBookTreeView.GetContactName(m_phoneNumber.Text);
                    callerName = callerName.Equals(m_phoneNumber.Text, StringComparison.InvariantCultureIgnoreCase) ? string.Empty : callerName;
                    if (!string.IsNullOrEmpty(callerName))
                    {
                        m_phoneNumber.Text = m_phoneBookTreeView.GetContactTypeName(m_phoneNumber.Text, callerName);
                    }
                    m_personName.Text = callerName;
                }
                {
                    string secondLine = ConstVariable.FormatNumber(m_phoneNumber.Text);
                    // The LCD shows three lines: the on-call text with the duration, the caller
                    // name, and the last 18 characters of the formatted number.
                    m_landlineLcdBoard.Text = Properties.Resources.SoftPhoneOnCallWith2 + " " + m_PSTN_IMControl.DurationTimer
                        + "\n" + callerName
                        + "\n" + (secondLine.Length > 18 ? secondLine.Substring(secondLine.Length - 18) : secondLine);

                    m_PSTN_IMControl.CallerName = m_personName.Text;
                    m_PSTN_IMControl.CallNumber = m_phoneNumber.Text;
                    if (string.IsNullOrEmpty(m_PSTN_IMControl.CallerName) && string.IsNullOrEmpty(m_PSTN_IMControl.CallNumber))
                    {
                        m_PSTN_IMControl.ShowMessage(Properties.Resources.SoftPhoneOnCall);
                    }
                    else
                    {
                        m_PSTN_IMControl.ShowMessage(m_personName.Text + "\n" + (secondLine.Length > 18 ? secondLine.Substring(secondLine.Length - 18) : secondLine));
                    }

                    // Dashes are dropped and P/p become character code 5 before the key is encoded
                    // with the system default code page.
                    key = key.Replace("-", string.Empty);
                    key = key.Replace('P', (char)5);
                    key = key.Replace('p', (char)5);
                    m_controller.SEND_PC_DTMF_REQ(Encoding.Default.GetBytes(key));
                    // A running disappear timer is restarted so the display stays up.
                    // m_recentCBTimer is started after every key sent on a connected line.
                    if (m_disappearTimer.Enabled)
                    {
                        m_disappearTimer.Enabled = false;
                        m_disappearTimer.Enabled = true;
                    }
                    m_recentCBTimer.Enabled = true;
                }
            }
            else
            {
                // With no connected line the key only extends the buffer, which is turned black,
                // focused and given a caret at the end.
                m_recentCB.Text += key;
                m_recentCB.ForeColor = Color.Black;
                m_recentCB.Focus();
                m_recentCB.SelectionStart = m_recentCB.Text.Length;
            }
        }

        /// <summary>
        /// Lifter mode is checked first, before the empty-label check. A flash is also ignored
        /// while a call is ringing, while on hold (Tag "1") or while the button shows Pause.
        /// </summary>
        private void m_flashBtn_Click(object sender, EventArgs e)
        {
            if (m_statusCollection.m_isLifterMode)
            {
                m_personName.Text = Properties.Resources.LifterModeCaption1;
                m_phoneNumber.Text = Properties.Resources.LifterModeCaption2;
                m_landlineLcdBoard.Text = Properties.Resources.LifterModeCaption1 + "\n" + Properties.Resources.LifterModeCaption2;
                m_cleanerTimer.Enabled = false;
                m_cleanerTimer.Enabled = true;
                return;
            }
            if (string.IsNullOrEmpty(m_modeName.Text) && string.IsNullOrEmpty(m_headsetStatus.Text))
            {
                return;
            }
            if (m_statusCollection.m_hasIncomingCall)
            {
                return;
            }
            if (m_holdBtn.Tag.ToString().Equals("1"))
            {
                return;
            }
            if (m_holdBtn.Text.Equals(Properties.Resources.PauseBtn))
            {
                return;
            }

            // A muted mic is unmuted first by running the mic button's own click handler.
            if (m_micBtn.Tag.ToString().Equals("1"))
            {
                m_micBtn_Click(m_micBtn, EventArgs.Empty);
            }

            // With toggling allowed and the PC line connected in a USB mode, m_FlashAfterToggle is
            // set and the click is handed to m_holdBtn_Click instead of sending a flash.
            if (m_statusCollection.m_allowToggle && m_statusCollection.m_isPCLineConnected)
            {
                if (m_statusCollection.m_baseStatus.mode == MODE.USB_PSTN
                    || m_statusCollection.m_baseStatus.mode == MODE.USB_LIFTER)
                {
                    m_statusCollection.m_FlashAfterToggle = true;
                    m_holdBtn_Click(m_holdBtn, EventArgs.Empty);
                    return;
                }

            }

            // Clears the landline caller details and the call-waiting flag before the flash
            // request, so the next call shows fresh details.
            m_PSTN_IMControl.CallerName = string.Empty;
            m_PSTN_IMControl.CallNumber = string.Empty;
            m_statusCollection.m_hasCallWaiting = false;
            m_controller.SEND_PC_FLASH_REQ();
        }



        #endregion
    }
}
