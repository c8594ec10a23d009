/*
 * Runs on the UI thread and dispatches each message received from the headset base: the case is
 * chosen by m_controller.CurrentMessageId, and the byte payload is decoded into the struct that
 * belongs to that id. A call from another thread is sent through Control.Invoke, which runs this
 * same method on the UI thread and blocks the caller until it returns, so every case can touch
 * controls directly. Most cases update the shared m_statusCollection cache and the visible
 * controls, then call FinishWaiting with their id to release whatever is waiting on that reply.
 * Some cases also send follow-up requests through m_controller or start work on new threads.
 * Because the id comes from the controller and not from the payload, the controller's current id
 * must still match data when the UI thread runs the switch.
 */
using Microsoft.DirectX.DirectSound;
using Microsoft.Win32;
using SKYPE4COMLib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using BranoRo;
using Timer = System.Windows.Forms.Timer;

namespace VelvoNix
{
#pragma warning disable
    public partial class MainForm : Form
    {
        #region Protocal

        /// <summary>
        /// Handles one device message payload. Each case takes its action from the id the
        /// controller holds when this runs, not from anything inside data, so the same byte array
        /// means different things under different ids.
        /// </summary>
        private void UpdateValues(byte[] data)
        {
            // InvokeRequired is true when the caller is not on the thread that created the form's
            // handle. In that case the work is handed over and the switch below is never run on
            // the calling thread.
            if (InvokeRequired)
            {
                // Invoke is synchronous, so an exception thrown while the UI thread runs the
                // switch comes back here. It ends in this catch, and the calling thread goes on.
                try
                {
                    // The UpdateValuesMethod delegate points back at this method, so the UI-thread
                    // run takes the non-Invoke path and reaches the switch with the same data
                    // array.
                    Invoke(new UpdateValuesMethod(UpdateValues), data);
                }
                catch (Exception ex)
                {
                }
                // Without this return the off-thread caller would fall through and run the switch
                // a second time, on the wrong thread, after the UI-thread run had already handled
                // the message.
                return;
            }
            // The payload in data is decoded per case with ArrayToStruct. Each case must pick the
            // struct type that matches its message id, or the fields come out misaligned.
            switch ((MESSAGE_ID)m_controller.CurrentMessageId)
            {
                    #region 1.base, headset information, status configuration, fimeware version and upgrade

                // Reply to a base status request. The whole cached base status is replaced by the
                // decoded struct, so every field read later in this method, such as mode,
                // bs_status and paired_headsets, comes from this reply.
                case MESSAGE_ID.PC_BASE_STATUS_CFM:
                    m_statusCollection.m_baseStatus =
                        (PC_BASE_STATUS_CFM_T) QuadarixController.ArrayToStruct(typeof (PC_BASE_STATUS_CFM_T), data);
                    // The display is refreshed from the new cache first. FinishWaiting comes after
                    // it, so anything waiting on this confirm resumes with the status already
                    // stored.
                    UpdateDeviceStatus();
                    FinishWaiting(MESSAGE_ID.PC_BASE_STATUS_CFM);
                    // One-time setup gate. m_hasSetDefaultMode is set to true only at the end of
                    // the successful Prepare path, so when Prepare fails the flag stays false and
                    // the whole block runs again on the next status confirm.
                    if (!m_statusCollection.m_hasSetDefaultMode)
                    {
                        // The microphone volume is adjusted each time the gate is still open,
                        // before and whatever the result of Prepare.
                        AdjustMicrophoneVolume();
                        // Prepare decides between the normal first-time setup and the restart path
                        // in the else branch.
                        if (m_vaController.Prepare())
                        {
                            // An idle base is put into the default mode, and the landline control
                            // shows the idle message, before the headset settings go out.
                            if (m_statusCollection.m_baseStatus.bs_status == BASE_STATUS.BS_IDLE)
                            {
                                ResetToDefaultMode();
                                m_PSTN_IMControl.ShowMessage(Properties.Resources.HeadSetIdle);
                            }
                            // With two paired headsets, the same settings go to headset 2 and
                            // headset 1. Otherwise only the current headset is configured.
                            if (m_statusCollection.m_baseStatus.paired_headsets == 2)
                            {
                                // Each SEND_PC_SETTINGS_REQ_T call targets the headset id in its
                                // first argument and carries the same seven values from the
                                // settings tab. Here headset 2 is sent first, then headset 1.
                                m_controller.SEND_PC_SETTINGS_REQ_T(2, m_settingTab.LowBatteryAlert,
                                    m_settingTab.Mute_Alert, m_settingTab.Range, m_settingTab.RingerTone, m_settingTab.RingerVolume,
                                    m_settingTab.DialType, m_settingTab.SecondCallAlertType);
                                m_controller.SEND_PC_SETTINGS_REQ_T(1, m_settingTab.LowBatteryAlert,
                                    m_settingTab.Mute_Alert, m_settingTab.Range, m_settingTab.RingerTone, m_settingTab.RingerVolume,
                                    m_settingTab.DialType, m_settingTab.SecondCallAlertType);
                            }
                            else
                            {
                                // With zero or one paired headset, only m_currentHeadsetId gets
                                // the settings. For example, with paired_headsets = 1 and a
                                // current id of 1, one request goes to headset 1.
                                m_controller.SEND_PC_SETTINGS_REQ_T(m_statusCollection.m_currentHeadsetId,
                                    m_settingTab.LowBatteryAlert, m_settingTab.Mute_Alert, m_settingTab.Range,
                                    m_settingTab.RingerTone, m_settingTab.RingerVolume, m_settingTab.DialType, m_settingTab.SecondCallAlertType);
                            }

                            // The label shows the id the settings were just sent to in the
                            // single-headset case. With two headsets it still shows
                            // m_currentHeadsetId.
                            m_activeHeadsetId.Text = m_statusCollection.m_currentHeadsetId.ToString();
                            // Closing the gate here, after the settings have been sent, means a
                            // later status confirm only runs the PSTN line check below.
                            m_statusCollection.m_hasSetDefaultMode = true;

                            // When the base is already active on first contact, GetActiveStatus
                            // runs on a new thread so the UI thread is not held while it works.
                            if (m_statusCollection.m_baseStatus.bs_status == BASE_STATUS.BS_ACTIVE)
                            {
                                ThreadStart th_name = GetActiveStatus;
                                var th = new Thread(th_name);
                                th.Start();
                            }
                        }
                        else
                        {
                            // Prepare failed. If m_hasEverBeenUnplugin is set, a new instance of
                            // the executable is started with the window's current Left and Top as
                            // two space-separated arguments, and this form closes. If the flag is
                            // not set nothing happens, and the gate stays open for the next
                            // confirm.
                            if (m_hasEverBeenUnplugin)
                            {
                                // Example: a window at Left 120 and Top 80 passes the argument
                                // string "120 80".
                                Process.Start(Application.ExecutablePath, Left + " " + Top);
                                m_allowQuit = true;
                                Close();
                            }
                        }
                    }
                    // This check runs on every status confirm, not only the first one. Any
                    // pstn_line_available value other than CMW_TRUE marks the line as unplugged,
                    // unless the base is in LIFTER or USB_LIFTER mode. This branch never clears
                    // IsNotPlugIn; only the status indication case does.
                    if (m_statusCollection.m_baseStatus.pstn_line_available != BOOL.CMW_TRUE &&
                        m_statusCollection.m_baseStatus.mode != MODE.LIFTER &&
                        m_statusCollection.m_baseStatus.mode != MODE.USB_LIFTER)
                    {
                        // When CanVisualAlert is false the message is the empty string, so the
                        // call below clears the landline message area instead of leaving the old
                        // text.
                        string reas = m_PSTN_IMControl.CanVisualAlert ? Properties.Resources.PSTN_LINE_NOT_PLUGIN : string.Empty;
                        m_landlineShortCut.Image = Properties.Resources.New_People_Off;
                        m_PSTN_IMControl.ShowMessage(reas);
                        m_PSTN_IMControl.IsNotPlugIn = true;
                    }
                    break;

                // Firmware version reply. Both version fields are byte arrays, turned into strings
                // by the controller helper and shown on the settings tab.
                case MESSAGE_ID.PC_VERSION_CFM:
                    var ver = (PC_VERSION_CFM_T) QuadarixController.ArrayToStruct(typeof (PC_VERSION_CFM_T), data);
                    string swVer = QuadarixController.ConvertByteAryToString(ver.sw_ver);
                    string patchVer = QuadarixController.ConvertByteAryToString(ver.patch_ver);
                    m_settingTab.SetFirmwareVersion(swVer, patchVer);
                    break;

                // Call status reply for a single line. The four line_id checks are separate ifs,
                // so each reply acts on at most the one block whose id matches.
                case MESSAGE_ID.PC_CALL_STATUS_CFM:
                    var cs = (PC_CALL_STATUS_CFM_T) QuadarixController.ArrayToStruct(typeof (PC_CALL_STATUS_CFM_T), data);
                    if (cs.line_id == 1)
                    {
                        m_statusCollection.m_isPCLineConnected = (cs.status == CALL_STATUS.LINE_CONNECTED);
                        if (m_statusCollection.m_isPCLineConnected)
                        {
                            m_hsImg.Image = Properties.Resources.New_Headset_On;
                            m_headsetStatus.Text = Properties.Resources.HeadSetInUse;
                            m_headsetStatus.BackColor = Color.FromArgb(253, 198, 137);
                        }
                    }
                    if (cs.line_id == 0)
                    {
                        m_statusCollection.m_isPSTNLineConnected = (cs.status == CALL_STATUS.LINE_CONNECTED);
                        if (m_statusCollection.m_isPSTNLineConnected)
                        {
                            SetCallBtnToDropBtn();
                            m_PSTN_IMControl.ChangeMessageToOnCallWith();
                            m_PSTN_IMControl.HeadsetIsReady();
                        }
                        else
                        {
                            m_PSTN_IMControl.ShowMessage(Properties.Resources.HeadSetIdle);
                        }
                    }
                    if (cs.line_id == 2 && cs.status == CALL_STATUS.LINE_CONNECTED)
                    {
                        m_statusCollection.m_isVA_Announce_Broken = true;
                        m_statusCollection.m_VoiceActionType = VR_Action_Type.None;

                        m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);
                    }
                    if (cs.line_id == 3 && cs.status == CALL_STATUS.LINE_CONNECTED)
                    {
                        m_statusCollection.m_skip_VR_Action = true;
                        // Turning the timer off before changing Interval and back on afterwards
                        // restarts its countdown, so it fires about 10 ms later and sees
                        // ActionCancel as the pending action.
                        m_vrClose.Enabled = false;
                        m_vrClose.Interval = 10;
                        m_statusCollection.m_VoiceActionType = VR_Action_Type.ActionCancel;
                        m_vrClose.Enabled = true;
                    }
                    break;

                // The on-hook reply carries no data used here; it only releases the waiter for
                // this id.
                case MESSAGE_ID.PC_HS_ONHOOK_CFM:
                    FinishWaiting(MESSAGE_ID.PC_HS_ONHOOK_CFM);
                    break;

                case MESSAGE_ID.PC_HS_OFFHOOK_CFM:
                    //do nothing
                    break;

                // Mode reply. Both the label and the cached mode follow the value the base
                // reports, not the mode that was requested.
                case MESSAGE_ID.PC_MODE_CFM:
                    var ms = (PC_MODE_CFM_T) QuadarixController.ArrayToStruct(typeof (PC_MODE_CFM_T), data);
                    m_modeName.Text = ConvertModeToString(ms.mode);
                    m_statusCollection.m_baseStatus.mode = ms.mode;
                    FinishWaiting(MESSAGE_ID.PC_MODE_CFM);

                    // m_offHookAfterModeChanged is a one-shot flag that is consumed here. It is
                    // cleared even when the headset is on the base, so a later mode confirm cannot
                    // send a stale off-hook.
                    if (m_statusCollection.m_offHookAfterModeChanged)
                    {
                        m_statusCollection.m_offHookAfterModeChanged = false;
                        if (m_statusCollection.m_isHeadSetLeaveBase)
                        {
                            // The off-hook request goes out only when the headset is off the base,
                            // and it goes to the current headset.
                            m_controller.SEND_PC_HS_OFFHOOK_REQ(m_statusCollection.m_currentHeadsetId);
                        }
                    }

                    break;

                // An unsolicited status change uses the same struct as the confirm. Unlike the
                // confirm branch, this one tests for CMW_FALSE explicitly and clears IsNotPlugIn.
                case MESSAGE_ID.PC_BASE_STATUS_IND:
                    // The unsolicited status replaces the whole cache, just as the confirm does,
                    // so fields such as mode set earlier by other cases are overwritten by the
                    // base's values.
                    m_statusCollection.m_baseStatus =
                        (PC_BASE_STATUS_CFM_T) QuadarixController.ArrayToStruct(typeof (PC_BASE_STATUS_CFM_T), data);
                    UpdateDeviceStatus();
                    // FinishWaiting is called with the indication id, so it releases waiters
                    // registered for the indication, not for the confirm.
                    FinishWaiting(MESSAGE_ID.PC_BASE_STATUS_IND);

                    // Any pstn_line_available value other than CMW_FALSE, or a LIFTER or
                    // USB_LIFTER mode, goes to the else branch.
                    if (
                        (m_statusCollection.m_baseStatus.pstn_line_available == BOOL.CMW_FALSE &&
                         m_statusCollection.m_baseStatus.mode != MODE.LIFTER && m_statusCollection.m_baseStatus.mode != MODE.USB_LIFTER))
                    {
                        // When CanVisualAlert is false the reason is the empty string, which
                        // clears the message area.
                        string reason = m_PSTN_IMControl.CanVisualAlert ? Properties.Resources.PSTN_LINE_NOT_PLUGIN : string.Empty;
                        m_landlineShortCut.Image = Properties.Resources.New_People_Off;
                        m_PSTN_IMControl.ShowMessage(reason);
                        m_PSTN_IMControl.IsNotPlugIn = true;
                    }
                    else
                    {
                        // The unplugged state is undone only if it was set before, so repeated
                        // status messages for a plugged line do not keep resetting the landline
                        // message to idle.
                        if (m_PSTN_IMControl.IsNotPlugIn)
                        {
                            m_PSTN_IMControl.IsNotPlugIn = false;
                            m_PSTN_IMControl.ShowMessage(Properties.Resources.HeadSetIdle);
                            m_landlineShortCut.Image = Properties.Resources.New_People_On;
                        }
                    }
                    break;

                case MESSAGE_ID.PC_CALL_STATUS_IND:
                    // Full call status indication. It carries a status and a headset value
                    // (hdsinv) for slots 0 to 3, plus line ids for slots 0 and 1. Slot 0 is
                    // treated as the PSTN line and slot 1 as the PC line throughout this case.
                    var callStatus = (PC_CALL_STATUS_IND_T) QuadarixController.ArrayToStruct(typeof (PC_CALL_STATUS_IND_T), data);

                    // While the skip flag is set, an indication with both slot 0 and slot 1 free
                    // or ringing clears the flag and ends the case. Any other combination falls
                    // through to full processing, and the flag stays set.
                    if (m_statusCollection.m_skip_PC_CALL_STATUS_IND)
                    {
                        if ((callStatus.status0 == CALL_STATUS.LINE_FREE || callStatus.status0 == CALL_STATUS.LINE_RINGING))
                        {
                            if (callStatus.status1 == CALL_STATUS.LINE_FREE || callStatus.status1 == CALL_STATUS.LINE_RINGING)
                            {
                                m_statusCollection.m_skip_PC_CALL_STATUS_IND = false;
                                // Inside this branch neither status can be LINE_CONNECTED, so the
                                // expression gives New_Headset_Off.
                                m_hsImg.Image = (callStatus.status0 == CALL_STATUS.LINE_CONNECTED
                                                 || callStatus.status1 == CALL_STATUS.LINE_CONNECTED)
                                    ? Properties.Resources.New_Headset_On
                                    : Properties.Resources.New_Headset_Off;
                                // This break ends the case before FinishWaiting, so a waiter for
                                // this indication is not released by a skipped message.
                                break;
                            }
                        }
                    }
                    // Any indication that gets this far suppresses voice recognition actions and
                    // stops both the close and action timers before the line states are examined.
                    m_statusCollection.m_skip_VR_Action = true;

                    m_vrClose.Enabled = false;
                    m_vrAction.Enabled = false;
                    //Incoming Call
                    if ((callStatus.hdsinv2 != 0 && callStatus.status2 == CALL_STATUS.LINE_CONNECTED))
                    {
                        // Slot 2 connected to a headset. Caller ID announcement is armed only if
                        // the announce session is not broken and at least one announce or
                        // answer-by-voice setting is on. The flag is later consumed by the
                        // ring-off step of the ring indication.
                        if (!m_statusCollection.m_isVA_Announce_Broken)
                        {
                            if (m_settingTab.AllowAnnounceSkypeCallerId || m_settingTab.AllowAnnounceLyncCallerId ||
                                m_settingTab.AllowAnnouncePstnCallerId || m_settingTab.AllowAnswerCallByVR)
                            {
                                m_statusCollection.m_should_Announce_CallerId = true;
                            }
                        }
                        // Leaving here skips the headset, mode and FinishWaiting handling below
                        // for this indication.
                        break;
                    }
                    // Slot 3 connected to a headset also ends the case early, and nothing else
                    // changes.
                    if ((callStatus.hdsinv3 != 0 && callStatus.status3 == CALL_STATUS.LINE_CONNECTED))
                    {
                        //Incoming Call
                        break;
                    }
                    // The id from before this indication is kept, so a change of active headset
                    // can be detected after the slots are read.
                    m_statusCollection.m_lastHeadsetId = m_statusCollection.m_currentHeadsetId;

                    // Slot 0 or slot 1 in LINE_HDS_CONF means two headsets share the call.
                    bool isTwoHeadSetOn = (callStatus.status0 == CALL_STATUS.LINE_HDS_CONF) ||
                                          (callStatus.status1 == CALL_STATUS.LINE_HDS_CONF);
                    // Transition from two headsets to one. The new current headset is the first
                    // connected slot, with slot 0 tried before slot 1. If neither is connected,
                    // the id stays the same. The case then ends without the line and mode handling
                    // below.
                    if (!isTwoHeadSetOn && m_statusCollection.m_isTwoHeadsetOn)
                    {
                        //changed to one headset
                        if (callStatus.hdsinv0 != 0 && callStatus.status0 == CALL_STATUS.LINE_CONNECTED)
                        {
                            m_statusCollection.m_currentHeadsetId = callStatus.hdsinv0;
                        }
                        else if (callStatus.hdsinv1 != 0 && callStatus.status1 == CALL_STATUS.LINE_CONNECTED)
                        {
                            m_statusCollection.m_currentHeadsetId = callStatus.hdsinv1;
                        }
                        m_activeHeadsetId.Text = m_statusCollection.m_currentHeadsetId.ToString();
                        m_statusCollection.m_isTwoHeadsetOn = isTwoHeadSetOn;
                        FinishWaiting(MESSAGE_ID.PC_CALL_STATUS_IND);

                        // Base and headset status are requested only when the current headset
                        // actually changed. For example, going from headset 2 back to headset 1
                        // sends both requests for headset 1.
                        if (m_statusCollection.m_lastHeadsetId != m_statusCollection.m_currentHeadsetId)
                        {
                            m_controller.SEND_PC_BASE_STATUS_REQ();
                            m_controller.SEND_PC_HEADSET_STATUS_REQ(m_statusCollection.m_currentHeadsetId);
                        }
                        break;
                    }
                    // From here on the two-headset flag follows the current indication.
                    m_statusCollection.m_isTwoHeadsetOn = isTwoHeadSetOn;
                    // A headset value of 3 in slot 0 or slot 1 only releases the waiter. The
                    // current headset id and the line handling below are left unchanged.
                    if (callStatus.hdsinv0 == 3 || callStatus.hdsinv1 == 3)
                    {
                        FinishWaiting(MESSAGE_ID.PC_CALL_STATUS_IND);
                        break;
                    }

                    // Same selection rule as the two-to-one transition: the first connected slot
                    // wins, and slot 0 has priority.
                    if (callStatus.hdsinv0 != 0 && callStatus.status0 == CALL_STATUS.LINE_CONNECTED)
                    {
                        m_statusCollection.m_currentHeadsetId = callStatus.hdsinv0;
                    }
                    else if (callStatus.hdsinv1 != 0 && callStatus.status1 == CALL_STATUS.LINE_CONNECTED)
                    {
                        m_statusCollection.m_currentHeadsetId = callStatus.hdsinv1;
                    }

                    // m_lastHeadsetId is not updated here, so on a change the check at the end of
                    // this case also matches, and the headset status is requested a second time.
                    if (m_statusCollection.m_lastHeadsetId != m_statusCollection.m_currentHeadsetId)
                    {
                        m_controller.SEND_PC_BASE_STATUS_REQ();
                        m_controller.SEND_PC_HEADSET_STATUS_REQ(m_statusCollection.m_currentHeadsetId);
                    }
                    m_activeHeadsetId.Text = m_statusCollection.m_currentHeadsetId.ToString();

                    // The two flags start false and are recomputed below from the slot statuses.
                    bool incomingPSTNLine = false;
                    bool incomingUSBLine = false;
                    // The per-line helpers get the raw statuses. The PC line helper also gets the
                    // PSTN status as its second argument.
                    PC_CALL_STATUS_IND_PSTN(callStatus.status0);
                    PC_CALL_STATUS_IND_PC_LINE(callStatus.status1, callStatus.status0);

                    // A ringing PSTN line counts as the incoming line only while the PC line is
                    // free and the landline control is first in the incoming order list. The Count
                    // test keeps the [0] access from failing on an empty list.
                    incomingPSTNLine = callStatus.status0 == CALL_STATUS.LINE_RINGING
                                       && callStatus.status1 == CALL_STATUS.LINE_FREE
                                       && m_statusCollection.m_IncomingOrderList.Count > 0
                                       && m_statusCollection.m_IncomingOrderList[0] == m_PSTN_IMControl;

                    // A ringing PC line with a free PSTN line counts as incoming on USB. There is
                    // no queue check for this one.
                    incomingUSBLine = callStatus.status0 == CALL_STATUS.LINE_FREE
                                      && callStatus.status1 == CALL_STATUS.LINE_RINGING;
                    // The park flags are rewritten on every indication that gets this far, so a
                    // line stops counting as parked as soon as its status changes.
                    m_statusCollection.m_hasPSTNLine_Park = callStatus.status0 == CALL_STATUS.LINE_PARK;
                    m_statusCollection.m_hasPCLine_Park = callStatus.status1 == CALL_STATUS.LINE_PARK;
                    // With both lines free, the cached base state is forced to idle here, without
                    // waiting for a new base status.
                    if ((callStatus.status0 == CALL_STATUS.LINE_FREE && callStatus.status1 == CALL_STATUS.LINE_FREE))
                    {
                        m_statusCollection.m_baseStatus.bs_status = BASE_STATUS.BS_IDLE;
                    }
                    // When the base is idle or either line is parked, the microphone and speaker
                    // buttons are switched off by calling their own click handlers, so the normal
                    // toggle logic runs. A Tag of "1" is read as on.
                    if (m_statusCollection.m_baseStatus.bs_status == BASE_STATUS.BS_IDLE || m_statusCollection.m_hasPCLine_Park ||
                        m_statusCollection.m_hasPSTNLine_Park)
                    {
                        if (m_micBtn.Tag.ToString().Equals("1")) m_micBtn_Click(m_micBtn, EventArgs.Empty);
                        if (
                            m_speakerBtn.Tag.ToString()
                                .Equals("1", StringComparison.InvariantCultureIgnoreCase))
                            m_speakerBtn_Click(m_speakerBtn, EventArgs.Empty);
                    }

                    // The headset counts as in use when either line is connected. Otherwise the
                    // status text falls back to m_headsetChargingOrIdle, the last text chosen by
                    // the headset status cases.
                    bool isConnected= (callStatus.status0==CALL_STATUS.LINE_CONNECTED)||(callStatus.status1==CALL_STATUS.LINE_CONNECTED);
                    m_headsetStatus.Text = isConnected
                        ? Properties.Resources.HeadSetInUse
                        : m_headsetChargingOrIdle;
                    m_hsImg.Image = isConnected
                        ? Properties.Resources.New_Headset_On
                        : Properties.Resources.New_Headset_Off;
                    if (isConnected)
                    {
                        m_headsetStatus.BackColor = Color.FromArgb(253, 198, 137);
                    }
                    else
                    {
                        m_headsetStatus.BackColor = Color.White;
                    }
                    // The waiter is released only after the headset id, line flags and display
                    // have all been updated.
                    FinishWaiting(MESSAGE_ID.PC_CALL_STATUS_IND);

                    // m_isPCLineConnected is set by the call status confirm and the toggle
                    // confirm, not by this indication.
                    if (m_statusCollection.m_isPCLineConnected)
                    {
                        // A queued incoming call is answered on the PC line from a new thread, but
                        // only when neither IM control is routing a call and neither is the
                        // current active line.
                        if (m_statusCollection.m_IncomingOrderList.Count > 0 && !m_skypeIMControl.HasRoutingCall &&
                            !m_lyncIMControl.HasRoutingCall && m_statusCollection.m_CurrentActiveLine != m_skypeIMControl &&
                            m_statusCollection.m_CurrentActiveLine != m_lyncIMControl)
                        {
                            ThreadStart th_name = AnswerPC_LINE;
                            var th = new Thread(th_name);
                            th.Start();
                        }
                        else
                        {
                            // Otherwise, if no IM call has started, one IM call is resumed. The
                            // line that was active when the base last toggled comes first, if it
                            // still has calls; after that Skype, then Lync.
                            if (!m_statusCollection.m_IM_HasStarted)
                            {
                                bool m_isSkypeAllCallOff = m_skypeIMControl.IsAllCallOff();
                                bool m_isLyncAllCallOff = m_lyncIMControl.IsAllCallOff();
                                if (m_statusCollection.m_lastActiveLineWhenToggledByBase == m_skypeIMControl &&
                                    !m_isSkypeAllCallOff)
                                {
                                    m_skypeIMControl.ResumeCurrentCall();
                                }
                                else if (m_statusCollection.m_lastActiveLineWhenToggledByBase == m_lyncIMControl && !m_isLyncAllCallOff)
                                {
                                    m_lyncIMControl.ResumeCurrentCall();
                                }
                                else if (!m_isSkypeAllCallOff)
                                {
                                    m_skypeIMControl.ResumeCurrentCall();
                                }
                                else if (!m_isLyncAllCallOff)
                                {
                                    m_lyncIMControl.ResumeCurrentCall();
                                }
                            }
                        }
                    }
                    else
                    {
                        // With the PC line not connected, the line to return to is found. id
                        // starts at a value that neither test below matches, so with no parked
                        // line the mode is chosen only by the incoming flags or by both lines
                        // being free.
                        byte id = 99;
                        // Example: slot 0 parked, slot 1 free, and line_id0 = 0 gives id 0, so the
                        // PSTN mode is requested.
                        if (callStatus.status0 == CALL_STATUS.LINE_PARK && callStatus.status1 == CALL_STATUS.LINE_FREE)
                        {
                            id = callStatus.line_id0;
                        }
                        else if (callStatus.status0 == CALL_STATUS.LINE_FREE &&
                                 callStatus.status1 == CALL_STATUS.LINE_PARK)
                        {
                            id = callStatus.line_id1;
                        }
                        // The PSTN mode is tried before the USB mode, so a parked PSTN line or an
                        // incoming PSTN call wins over a USB one.
                        if (id == 0 || incomingPSTNLine)
                        {
                            m_controller.SEND_PC_MODE_REQ(MODE.PSTN);
                        }
                        else if (id == 1 || incomingUSBLine)
                        {
                            m_controller.SEND_PC_MODE_REQ(MODE.USB_PSTN);
                        }
                        else if (callStatus.status0 == CALL_STATUS.LINE_FREE &&
                                 callStatus.status1 == CALL_STATUS.LINE_FREE)
                        {
                            // With both lines free and nothing parked or ringing, the base goes
                            // back to its default mode.
                            ResetToDefaultMode();
                        }
                    }
                    // Final sync of the remembered headset id. It also sends a headset status
                    // request when the current headset changed earlier in this case.
                    if (m_statusCollection.m_lastHeadsetId != m_statusCollection.m_currentHeadsetId)
                    {
                        m_statusCollection.m_lastHeadsetId = m_statusCollection.m_currentHeadsetId;
                        m_controller.SEND_PC_HEADSET_STATUS_REQ(m_statusCollection.m_currentHeadsetId);
                    }
                    break;

                // Ring indication. The call duration counters are reset and counting is turned on
                // before the payload is read, so this also happens for RING_EXPIRE.
                case MESSAGE_ID.PC_RING_IND:
                    m_statusCollection.m_isCountingCallDuration = true;
                    m_statusCollection.m_wholeDuration = 0;
                    m_statusCollection.m_duration = 0;
                    var ri = (PC_RING_IND_T)
                        QuadarixController.ArrayToStruct(typeof(PC_RING_IND_T), data);


                    // Any status other than RING_EXPIRE means the line is still ringing: RING_ON
                    // starts handling for a new incoming call, and other statuses drive the voice
                    // announcement steps.
                    if (ri.status != RING_STATUS.RING_EXPIRE)
                    {
                        // Ringing suppresses voice recognition actions and stops both timers, just
                        // as a call status indication does.
                        m_statusCollection.m_skip_VR_Action = true;

                        m_vrClose.Enabled = false;
                        m_vrAction.Enabled = false;


                        // In LIFTER or USB_LIFTER mode the caller name field is cleared on each
                        // ring message that is not an expiry.
                        if (m_statusCollection.m_baseStatus.mode == MODE.LIFTER ||
                            m_statusCollection.m_baseStatus.mode == MODE.USB_LIFTER)
                        {
                            m_personName.Text = string.Empty;
                        }
                        // Only the first RING_ON of a call enters here, because m_hasIncomingCall
                        // is set right away. Later RING_ON messages, and RING_OFF, go to the else
                        // branch until expiry clears the flag.
                        if (!m_statusCollection.m_hasIncomingCall && ri.status == RING_STATUS.RING_ON)
                        {
                            m_statusCollection.SayCallFromWhomOnce = false;
                            m_statusCollection.m_hasIncomingCall = true;
                            // The PSTN mode is requested only when no line is connected and the
                            // incoming list is still empty, which is checked before the landline
                            // control is added to it.
                            if (!m_statusCollection.m_isPSTNLineConnected && !m_statusCollection.m_isPCLineConnected &&
                                m_statusCollection.m_IncomingOrderList.Count == 0)
                            {
                                m_controller.SEND_PC_MODE_REQ(MODE.PSTN);
                            }
                            // After this Add the list has at least one item, so the [0] access in
                            // the voice action check below cannot fail.
                            m_statusCollection.m_IncomingOrderList.Add(m_PSTN_IMControl);

                            m_holdBtn.Text = Properties.Resources.PSTN_MUTE_BTN;
                            m_dialBtn.BackgroundImage = Properties.Resources.New_AnswerCall;
                            m_popupForm.ToAnswerLabel();
                            m_PSTN_IMControl.ToAnswerLabel();
                            m_popupForm.ShowMySelf(string.Empty, string.Empty, m_statusCollection.m_isHeadSetLeaveBase);
                            // The LCD text is three lines: the incoming call text, then two lines
                            // holding a single space each, as placeholders until caller ID
                            // arrives.
                            m_landlineLcdBoard.Text = Properties.Resources.IncomingCall + " \n" + " " + "\n" + " ";
                            m_PSTN_IMControl.ShowCallInfo(" ", " ", m_statusCollection.m_isHeadSetLeaveBase);
                            #region ringing

                            // The caller record may already exist if caller ID arrived before the
                            // first ring. Otherwise an empty record is created here for caller ID
                            // to fill.
                            if (m_incomingObj == null)
                            {
                                m_incomingObj = new IncomingObj();
                            }
                            // Media players are stopped only when the matching setting is on.
                            if (m_settingTab.IsStopWindowMediaPlayer)
                            {
                                IMControl.StopWindowMediaPlayer();
                            }
                            
                            if (m_settingTab.IsStopiTune)
                            {
                                IMControl.StopiTune();
                            }
                            // The PC ringer loops from position 0 until the expiry branch stops
                            // it.
                            if (m_settingTab.PlayRingerOnPc && m_ringerPlayer != null)
                            {
                                m_ringerPlayer.Play(0, BufferPlayFlags.Looping);
                            }
                        
                            #endregion ringing

                            #region Voice action

                            // The voice announcement state is reset only when the landline control
                            // is first in the incoming list and the base is not in a lifter mode.
                            // The session is marked broken from the start if the PC line is
                            // already connected.
                            if ((m_settingTab.AllowAnnouncePstnCallerId || m_settingTab.AllowAnswerCallByVR)
                                &&
                                (m_statusCollection.m_IncomingOrderList[0] == m_PSTN_IMControl &&
                                 m_statusCollection.m_baseStatus.mode != MODE.LIFTER &&
                                 m_statusCollection.m_baseStatus.mode != MODE.USB_LIFTER))
                            {
                                m_statusCollection.m_isVA_Announce_Session_Cmd_Sent = false;
                                m_statusCollection.m_should_Announce_CallerId = false;
                                m_statusCollection.m_isVA_Announce_Broken = m_statusCollection.m_isPCLineConnected;
                            }

                            #endregion Voice action
                        }
                        else
                        {
                            // RING_OFF steps run only with an announce or answer-by-voice setting
                            // on and the headset off the base.
                            if (ri.status == RING_STATUS.RING_OFF && (m_settingTab.AllowAnnouncePstnCallerId || m_settingTab.AllowAnswerCallByVR)
                              && m_statusCollection.m_isHeadSetLeaveBase)
                            {
                                // The announce session start is sent at most once per call,
                                // because m_isVA_Announce_Session_Cmd_Sent is set here and is
                                // reset only by the first RING_ON.
                                if (!m_statusCollection.m_isVA_Announce_Broken &&
                                    !m_statusCollection.m_isVA_Announce_Session_Cmd_Sent &&
                                    m_statusCollection.m_IncomingOrderList.Count > 0 &&
                                    m_statusCollection.m_IncomingOrderList[0] == m_PSTN_IMControl &&
                                    m_statusCollection.m_baseStatus.mode != MODE.LIFTER &&
                                    m_statusCollection.m_baseStatus.mode != MODE.USB_LIFTER)
                                {
                                    m_statusCollection.m_isVA_Announce_Session_Cmd_Sent = true;
                                    m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_START_IND(
                                        m_statusCollection.m_currentHeadsetId);
                                }
                                // The caller ID announcement needs the flag armed by the call
                                // status indication for slot 2. The flag is cleared before the
                                // start message goes out, so it plays once, and only if no voice
                                // prompt is playing.
                                if (!m_statusCollection.m_isVA_Announce_Broken &&
                                    m_statusCollection.m_should_Announce_CallerId &&
                                    m_statusCollection.m_IncomingOrderList.Count > 0 &&
                                    m_statusCollection.m_IncomingOrderList[0] == m_PSTN_IMControl &&
                                    !m_vaController.IsPlaying())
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
                    else
                    {
                        // RING_EXPIRE: the landline is removed from the incoming list, and the
                        // call waiting and incoming call flags are cleared, so the next RING_ON
                        // starts a new call.
                        m_statusCollection.m_hasCallWaiting = false;
                        m_statusCollection.m_IncomingOrderList.Remove(m_PSTN_IMControl);
                        m_statusCollection.m_hasIncomingCall = false;
                        // A caller record still present at expiry is logged as a missed call
                        // (third argument true), and the missed call badge goes up by one. For
                        // example, a badge showing 2 changes to 3.
                        if (m_incomingObj != null)
                        {
                            m_historyLogView.AddIncomingLog(m_incomingObj.CallerName, m_incomingObj.CallNumber,
                                true);
                            m_statusCollection.MissedCallNumber += 1;
                            UpdateBadge(m_statusCollection.MissedCallNumber);
                        }
                        // Dropping the record means a later caller ID cannot log this call a
                        // second time as missed.
                        m_incomingObj = null;
                        if (m_ringerPlayer != null)
                        {
                            m_ringerPlayer.Stop();
                        }
                        m_popupForm.Hide();
                        m_popupForm.Idle();
                        m_PSTN_IMControl.HideBG();
                        m_personName.Text = string.Empty;
                        m_phoneNumber.Text = string.Empty;
                        m_landlineLcdBoard.Text = string.Empty;
                        SetDropBtnToCallBtn();
                        // The recent-number handler is called directly with a null sender so the
                        // dial controls are refreshed from the current text box contents.
                        m_recentCB_TextChanged(null, EventArgs.Empty);

                        ResetToDefaultMode();
                    }
                    // FinishWaiting runs after both the ringing and the expiry paths.
                    FinishWaiting(MESSAGE_ID.PC_RING_IND);
                    break;

                // A flash request from the base clears the caller display and the stored first
                // caller fields. No payload is decoded.
                case MESSAGE_ID.PC_FLASH_REQ:
                    m_personName.Text = string.Empty;
                    m_landlineLcdBoard.Text = string.Empty;
                    m_phoneNumber.Text = string.Empty;
                    m_PSTN_IMControl.ShowMessage(string.Empty);
                    m_statusCollection.FirstCallerName = string.Empty;
                    m_statusCollection.FirstCallerNumberType = string.Empty;
                    break;

                case MESSAGE_ID.PC_CALL_WAITING_IND:
                    // Call waiting: the number and name from the device are trimmed before the
                    // contact lookup.
                    PC_CALL_WAITING_IND_T cw = (PC_CALL_WAITING_IND_T) QuadarixController.ArrayToStruct(typeof (PC_CALL_WAITING_IND_T), data);
                    m_statusCollection.m_hasCallWaiting = true;
                    string phoNum = QuadarixController.ConvertByteAryToString(cw.number).Trim();
                    string phoNam = QuadarixController.ConvertByteAryToString(cw.name).Trim();
                    // formatPhoNum is the contact-type text for the number. The lookups return the
                    // number itself when nothing matches, which the equality test below relies on.
                    string formatPhoNum = m_phoneBookTreeView.GetContactTypeName(phoNum);
                    string callerName = m_phoneBookTreeView.GetContactName(phoNum);
                    // A contact name different from the number replaces the name sent by the
                    // device. With no match, the device's name is kept.
                    if (!callerName.Equals(phoNum, StringComparison.InvariantCultureIgnoreCase))
                    {
                        phoNam = callerName;
                    }
                    m_popupForm.CallWaiting(formatPhoNum, phoNam);
                    m_landlineLcdBoard.Text = Properties.Resources.IncomingCall + "\n" + phoNam + "\n" + formatPhoNum;
                    m_PSTN_IMControl.ShowMessage(m_landlineLcdBoard.Text);
                    // The waiting call is logged as not missed (false) when either the name or the
                    // number is non-empty. With both empty, nothing is logged.
                    if (!string.IsNullOrEmpty(phoNam) || !string.IsNullOrEmpty(phoNum))
                    {
                        m_historyLogView.AddIncomingLog(phoNam, phoNum, false);
                    }
                    break;

                case MESSAGE_ID.PC_CALLER_ID_IND:
                    var cid =
                        (PC_CALLER_ID_IND_T)
                            QuadarixController.ArrayToStruct(typeof (PC_CALLER_ID_IND_T), data);
                    // Caller ID strings are trimmed before lookup, so padding in the fixed-size
                    // fields does not prevent a match.
                    string number = QuadarixController.ConvertByteAryToString(cid.number).Trim();
                    string name = QuadarixController.ConvertByteAryToString(cid.name).Trim();
                    var formattedNumber = number;
                    // formattedNumber starts as the raw number and is overwritten by the out
                    // argument of the lookup.
                    var contactName = m_phoneBookTreeView.GetContactName(number, out formattedNumber);
                    // A name equal to the number means no contact was found. The device's name is
                    // then shown with the raw number; otherwise the contact name and the formatted
                    // number are used.
                    if (contactName.Equals(number, StringComparison.InvariantCultureIgnoreCase))
                    {
                        contactName = name;
                    }
                    else
                    {
                        number = formattedNumber;
                    }
                    m_personName.Text = contactName;
                    string cNum = m_phoneBookTreeView.GetContactTypeName(number);
                    // When no contact type is known, the lookup gives back the number, which is
                    // then formatted with ConstVariable.FormatNumber.
                    cNum = cNum.Equals(number, StringComparison.InvariantCultureIgnoreCase) ? ConstVariable.FormatNumber(number) : cNum;
                    // cName is taken before the incoming-call prefix is added below, so the
                    // record, the popup and the first caller fields all hold the bare name.
                    string cName = m_personName.Text;

                    m_phoneNumber.Text = cNum;

                    // If the record already has a number, a previous caller's data is still
                    // pending. That caller is logged as missed before being overwritten. Caller ID
                    // that comes before the ring, or after the record was cleared, creates it.
                    if (m_incomingObj == null)
                    {
                        m_incomingObj = new IncomingObj();
                    }
                    if (!string.IsNullOrEmpty(m_incomingObj.CallNumber))
                    {
                        m_historyLogView.AddIncomingLog(m_incomingObj.CallerName, m_incomingObj.CallNumber,
                            true);
                        m_statusCollection.MissedCallNumber += 1;
                        UpdateBadge(m_statusCollection.MissedCallNumber);
                    }
                    // The record now holds this caller. CallNumber is the formatted number when a
                    // contact matched and the trimmed raw number when none did.
                    m_incomingObj.CallerName = cName;
                    m_incomingObj.CallNumber = number;
                    m_incomingObj.CallerType = cNum;

                    // With no name, the label shows only the incoming call text. Otherwise the
                    // text and the name are joined by a space.
                    if (string.IsNullOrEmpty(m_personName.Text))
                    {
                        m_personName.Text = Properties.Resources.IncomingCall;
                    }
                    else
                    {
                        m_personName.Text = Properties.Resources.IncomingCall + " " + m_personName.Text;
                    }
                    // The LCD shows three lines: the incoming call text, the name, and the number
                    // text.
                    m_landlineLcdBoard.Text = Properties.Resources.IncomingCall + "\n" + cName + "\n" + m_phoneNumber.Text;

                    // The waiter is released before the popup and the landline control are updated
                    // with the caller.
                    FinishWaiting(MESSAGE_ID.PC_CALLER_ID_IND);
                    m_popupForm.UpdateMySelf(cNum, cName);

                    m_PSTN_IMControl.ShowCallInfo(cName, cNum, m_statusCollection.m_isHeadSetLeaveBase);
                    // The first caller fields keep this caller until a flash request or flash
                    // confirm clears them.
                    m_statusCollection.FirstCallerName = cName;
                    m_statusCollection.FirstCallerNumberType = cNum;
                    break;

                case MESSAGE_ID.PC_DEVICE_ERROR_IND:
                    // The device error is acted on only when the form has a handle and the mode
                    // label is still empty. The ringer is then reset, and base status and firmware
                    // version are requested again.
                    if (IsHandleCreated && string.IsNullOrEmpty(m_modeName.Text))
                    {
                        ResetHeadsetRinger();
                        m_controller.SEND_PC_BASE_STATUS_REQ();
                        m_controller.SEND_PC_VERSION_REQ();
                    }
                    break;

                case MESSAGE_ID.PC_HEADSET_STATUS_IND:
                    // Headset status indication. It is applied only for the current headset and
                    // only while two headsets are not sharing a call.
                    var dHs =
                        (PC_HEADSET_STATUS_IND_T)
                            QuadarixController.ArrayToStruct(typeof (PC_HEADSET_STATUS_IND_T), data);

                    if (dHs.headset == m_statusCollection.m_currentHeadsetId && !m_statusCollection.m_isTwoHeadsetOn)
                    {
                        // A charging headset shows pairing first, then not registered, then
                        // battery state. A battery that is neither full nor normal leaves the
                        // previous text and image in place.
                        if (dHs.hs_status == HEADSET_STATUS.CHARGING)
                        {
                            if (m_statusCollection.m_baseStatus.bs_status == BASE_STATUS.BS_PAIRING)
                            {
                                m_headsetChargingOrIdle = Properties.Resources.HeadsetPairing;
                                m_hsImg.Image = Properties.Resources.New_Headset_Off;
                                m_activeHeadsetId.Text = "0";
                            }
                            else
                            {
                                if (m_statusCollection.m_baseStatus.paired_headsets == 0)
                                {
                                    m_headsetChargingOrIdle = Properties.Resources.HeadsetNotRegistered;
                                    m_hsImg.Image = Properties.Resources.New_Headset_Off;
                                    m_activeHeadsetId.Text = "0";
                                }
                                else
                                {
                                    if (dHs.batt_status == BATT_STATUS.FULL_BATT)
                                    {
                                        m_headsetChargingOrIdle = Properties.Resources.FULL_CHARGING;
                                        m_batteryImg.Image = Properties.Resources.New_FullBattery;
                                    }
                                    else if (dHs.batt_status == BATT_STATUS.NORMAL_BATT)
                                    {
                                        m_headsetChargingOrIdle = Properties.Resources.CHARGING;
                                        m_batteryImg.Image = Properties.Resources.New_ChargingBattery;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A headset that is not charging starts from the idle text with no
                            // battery image. Pairing or no paired headset then overrides it, and a
                            // low battery replaces it with the low battery text.
                            m_headsetChargingOrIdle = Properties.Resources.IDLE;
                            m_batteryImg.Image = null;
                            if (m_statusCollection.m_baseStatus.bs_status == BASE_STATUS.BS_PAIRING)
                            {
                                m_headsetChargingOrIdle = Properties.Resources.HeadsetPairing;
                                m_hsImg.Image = Properties.Resources.New_Headset_Off;
                                m_activeHeadsetId.Text = "0";
                            }
                            else
                            {
                                if (m_statusCollection.m_baseStatus.paired_headsets == 0)
                                {
                                    m_headsetChargingOrIdle = Properties.Resources.HeadsetNotRegistered;
                                    m_hsImg.Image = Properties.Resources.New_Headset_Off;
                                    m_activeHeadsetId.Text = "0";
                                }
                                else
                                {
                                    if (dHs.batt_status == BATT_STATUS.LOW_BATT)
                                    {
                                        m_headsetChargingOrIdle = Properties.Resources.LOW_BATTERY;
                                        m_batteryImg.Image = Properties.Resources.New_EmptyBattery;
                                    }
                                }
                            }

                            // During an incoming call, the popup and the landline control are told
                            // the headset is ready.
                            if (m_statusCollection.m_hasIncomingCall)
                            {
                                m_popupForm.HeadsetIsReady();
                                m_PSTN_IMControl.HeadsetIsReady();
                            }
                        }


                        // Only the IDLE status counts as the headset having left the base. The
                        // ring and mode confirm cases read this flag.
                        m_statusCollection.m_isHeadSetLeaveBase = dHs.hs_status == HEADSET_STATUS.IDLE;
                        if (m_statusCollection.m_isHeadSetLeaveBase)
                        {
                            m_PSTN_IMControl.HeadsetIsReady();
                        }
                        else
                        {
                            m_PSTN_IMControl.HeadsetIsNotReady();
                        }
                        // A call counts as active only when the base is active, a line is
                        // connected, and neither line is parked. For example, a connected PSTN
                        // line that is parked shows the charging or idle text.
                        bool m_activeCall = ((m_statusCollection.m_baseStatus.bs_status == BASE_STATUS.BS_ACTIVE) &&
                                             (m_statusCollection.m_isPCLineConnected || m_statusCollection.m_isPSTNLineConnected)
                                             && !m_statusCollection.m_hasPSTNLine_Park && !m_statusCollection.m_hasPCLine_Park);
                        m_headsetStatus.Text = m_activeCall
                            ? Properties.Resources.HeadSetInUse
                            : m_headsetChargingOrIdle;
                        m_hsImg.Image = m_activeCall
                            ? Properties.Resources.New_Headset_On
                            : Properties.Resources.New_Headset_Off;
                        if (m_activeCall)
                        {
                            m_headsetStatus.BackColor = Color.FromArgb(253, 198, 137);
                        }
                        else
                        {
                            m_headsetStatus.BackColor = Color.White;
                        }
                    }
                    break;

                case MESSAGE_ID.PC_HEADSET_STATUS_CFM:
                    // Headset status reply. It uses the same status and battery rules as the
                    // indication, but it has no two-headset check and sends no ready or not-ready
                    // notices to the landline control or the popup.
                    var ch =
                        (PC_HEADSET_STATUS_CFM_T)
                            QuadarixController.ArrayToStruct(typeof (PC_HEADSET_STATUS_CFM_T), data);

                    if (ch.headset == m_statusCollection.m_currentHeadsetId)
                    {
                        if (ch.hs_status == HEADSET_STATUS.CHARGING)
                        {
                            if (m_statusCollection.m_baseStatus.bs_status == BASE_STATUS.BS_PAIRING)
                            {
                                m_headsetChargingOrIdle = Properties.Resources.HeadsetPairing;
                                m_hsImg.Image = Properties.Resources.New_Headset_Off;
                                m_activeHeadsetId.Text = "0";
                            }
                            else
                            {
                                if (m_statusCollection.m_baseStatus.paired_headsets == 0)
                                {
                                    m_headsetChargingOrIdle = Properties.Resources.HeadsetNotRegistered;
                                    m_hsImg.Image = Properties.Resources.New_Headset_Off;
                                    m_activeHeadsetId.Text = "0";
                                }
                                else
                                {
                                    if (ch.batt_status == BATT_STATUS.FULL_BATT)
                                    {
                                        m_headsetChargingOrIdle = Properties.Resources.FULL_CHARGING;
                                        m_batteryImg.Image = Properties.Resources.New_FullBattery;
                                    }
                                    else if (ch.batt_status == BATT_STATUS.NORMAL_BATT)
                                    {
                                        m_headsetChargingOrIdle = Properties.Resources.CHARGING;
                                        m_batteryImg.Image = Properties.Resources.New_ChargingBattery;
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_headsetChargingOrIdle = Properties.Resources.IDLE;
                            m_batteryImg.Image = null;
                            if (m_statusCollection.m_baseStatus.bs_status == BASE_STATUS.BS_PAIRING)
                            {
                                m_headsetChargingOrIdle = Properties.Resources.HeadsetPairing;
                                m_hsImg.Image = Properties.Resources.New_Headset_Off;
                                m_activeHeadsetId.Text = "0";
                            }
                            else
                            {
                                if (m_statusCollection.m_baseStatus.paired_headsets == 0)
                                {
                                    m_headsetChargingOrIdle = Properties.Resources.HeadsetNotRegistered;
                                    m_hsImg.Image = Properties.Resources.New_Headset_Off;
                                    m_activeHeadsetId.Text = "0";
                                }
                                else
                                {
                                    if (ch.batt_status == BATT_STATUS.LOW_BATT)
                                    {
                                        m_headsetChargingOrIdle = Properties.Resources.LOW_BATTERY;
                                        m_batteryImg.Image = Properties.Resources.New_EmptyBattery;
                                    }
                                }
                            }
                        }
                        // The off-base flag is updated the same way as in the indication, so the
                        // ring handling sees the value from whichever message came last.
                        m_statusCollection.m_isHeadSetLeaveBase = ch.hs_status == HEADSET_STATUS.IDLE;
                        bool m_activeCall2 = ((m_statusCollection.m_baseStatus.bs_status == BASE_STATUS.BS_ACTIVE) &&
                                              (m_statusCollection.m_isPCLineConnected ||
                                               m_statusCollection.m_isPSTNLineConnected) && !m_statusCollection.m_hasPSTNLine_Park &&
                                              !m_statusCollection.m_hasPCLine_Park);
                        m_headsetStatus.Text = m_activeCall2
                            ? Properties.Resources.HeadSetInUse
                            : m_headsetChargingOrIdle;
                        m_hsImg.Image = m_activeCall2
                            ? Properties.Resources.New_Headset_On
                            : Properties.Resources.New_Headset_Off;
                        if (m_activeCall2)
                        {
                            m_headsetStatus.BackColor = Color.FromArgb(253, 198, 137);
                        }
                        else
                        {
                            m_headsetStatus.BackColor = Color.White;
                        }
                    }
                    break;

                // The flash confirm clears the landline control's caller fields, the call waiting
                // flag and the display, just as the flash request case does for the display.
                case MESSAGE_ID.PC_FLASH_CFM:
                    m_PSTN_IMControl.CallerName = string.Empty;
                    m_PSTN_IMControl.CallNumber = string.Empty;
                    m_statusCollection.m_hasCallWaiting = false;
                    m_personName.Text = string.Empty;
                    m_landlineLcdBoard.Text = string.Empty;
                    m_phoneNumber.Text = string.Empty;
                    m_statusCollection.FirstCallerName = string.Empty;
                    m_statusCollection.FirstCallerNumberType = string.Empty;
                    m_PSTN_IMControl.ShowMessage(string.Empty);
                    break;

                case MESSAGE_ID.PC_HOLD_LINE_CFM:
                    var holdLine = (PC_HOLD_LINE_CFM_T) QuadarixController.ArrayToStruct(typeof (PC_HOLD_LINE_CFM_T), data);
                    if (holdLine.result == BOOL.CMW_TRUE && holdLine.line_id == 0)
                    {
                        m_PSTN_IMControl.CallerName = m_personName.Text;
                        m_PSTN_IMControl.CallNumber = m_phoneNumber.Text;
                        m_PSTN_IMControl.ChangeMessageToOnHoldWith();
                    }
                    break;

                case MESSAGE_ID.PC_HOLD_LINE_RELEASE_CFM:
                    var holdRelease = (PC_HOLD_LINE_RELEASE_CFM_T) QuadarixController.ArrayToStruct(typeof (PC_HOLD_LINE_RELEASE_CFM_T), data);

                    // A failed hold release puts the base back into its default mode. A successful
                    // release changes nothing here.
                    if (holdRelease.result == BOOL.CMW_FALSE)
                    {
                        ResetToDefaultMode();
                    }
                    break;

                case MESSAGE_ID.PC_TOGGLE_LINE_CFM:
                    // Toggle reply. On success, active_line_id 0 makes the PSTN line active; any
                    // other id makes the PC line active with the PSTN line on hold.
                    var toggleLine = (PC_TOGGLE_LINE_CFM_T) QuadarixController.ArrayToStruct(typeof (PC_TOGGLE_LINE_CFM_T), data) ;
                    if (toggleLine.result == BOOL.CMW_TRUE)
                    {
                        if (toggleLine.active_line_id == 0)
                        {
                            // Both connected flags are set on either side of a toggle, because one
                            // line stays held while the other is active.
                            m_statusCollection.m_IM_HasStarted = false;
                            m_statusCollection.m_isPSTNLineConnected = true;
                            m_statusCollection.m_isPCLineConnected = true;
                            m_statusCollection.m_baseStatus.mode = MODE.PSTN;
                            m_modeName.Text = ConvertModeToString(m_statusCollection.m_baseStatus.mode);
                            // The duration counter is started only if it is not already running,
                            // so the call time is not restarted by each toggle.
                            if (!m_durationCounter.Enabled)
                            {
                                m_durationCounter.Enabled = true;
                            }
                            // A number in the recent box is dialed only when the box's Tag is not
                            // "1" and the PSTN line is not held. Otherwise the caller record is
                            // dropped and the call button becomes the drop button.
                            if (!string.IsNullOrEmpty(m_recentCB.Text) && !m_recentCB.Tag.ToString().Equals("1") && !m_PSTN_IMControl.m_isHeld)
                            {
                                GoDial();
                            }
                            else
                            {
                                m_incomingObj = null;
                                SetCallBtnToDropBtn();
                            }
                            // The end-call timer runs only while the PSTN line is on hold. It is
                            // stopped here and started in the other branch.
                            m_endCalltimer.Enabled = false;
                            m_PSTN_IMControl.ChangeMessageToOnCallWith();
                        }
                        else
                        {
                            m_landlineLabel.Image = Properties.Resources.New_HS_Off;
                            m_statusCollection.m_isPSTNLineConnected = true;
                            m_statusCollection.m_isPCLineConnected = true;
                            m_statusCollection.m_baseStatus.mode = MODE.USB_PSTN;
                            m_modeName.Text = ConvertModeToString(MODE.USB_PSTN);
                            // A toggle started by the base, not by this software, puts the hold
                            // button into its resume state with Tag 1 and resumes an IM call. The
                            // last active line is preferred, then Skype, then Lync.
                            if (!m_statusCollection.m_ToggledBySoftware)
                            {
                                m_skypeLabel.Image = Properties.Resources.New_HS_Off;
                                m_lyncLabel.Image = Properties.Resources.New_HS_Off;
                                m_landlineLabel.Image = Properties.Resources.New_HS_Off;

                                m_holdBtn.Text = Properties.Resources.ResumeBtn;
                                m_popupForm.ToResumeLabel();
                                m_PSTN_IMControl.ToResumeLabel();
                                m_holdBtn.Tag = 1;
                                bool m_isSkypeAllCallOff = m_skypeIMControl.IsAllCallOff();
                                bool m_isLyncAllCallOff = m_lyncIMControl.IsAllCallOff();
                                if (m_statusCollection.m_lastActiveLineWhenToggledByBase == m_skypeIMControl &&
                                    !m_isSkypeAllCallOff)
                                {
                                    m_skypeIMControl.ResumeCurrentCall();
                                }
                                else if (m_statusCollection.m_lastActiveLineWhenToggledByBase == m_lyncIMControl && !m_isLyncAllCallOff)
                                {
                                    m_lyncIMControl.ResumeCurrentCall();
                                }
                                else if (!m_isSkypeAllCallOff)
                                {
                                    m_skypeIMControl.ResumeCurrentCall();
                                }
                                else if (!m_isLyncAllCallOff)
                                {
                                    m_lyncIMControl.ResumeCurrentCall();
                                }
                            }
                            m_PSTN_IMControl.ChangeMessageToOnHoldWith();
                            m_endCalltimer.Enabled = true;
                        }
                        // A successful toggle allows the next one. A flash that was deferred until
                        // after the toggle is sent now, after the waiting call state is cleared.
                        m_statusCollection.m_allowToggle = true;
                        if (m_statusCollection.m_FlashAfterToggle)
                        {
                            m_statusCollection.m_FlashAfterToggle = false;
                            m_PSTN_IMControl.CallerName = string.Empty;
                            m_PSTN_IMControl.CallNumber = string.Empty;
                            m_statusCollection.m_hasCallWaiting = false;
                            m_controller.SEND_PC_FLASH_REQ();
                        }
                    }
                    // These two lines run whatever the toggle result: the software-toggle marker
                    // is reset, and the headset auto-unmute timer is started.
                    m_statusCollection.m_ToggledBySoftware = false;
                    m_autoUnMuteHeadset.Enabled = true;
                    break;

                case MESSAGE_ID.PC_HS_SPK_VOLUME_CFM:
                    var speak = (PC_HS_SPK_VOLUME_CFM_T) QuadarixController.ArrayToStruct(typeof (PC_HS_SPK_VOLUME_CFM_T), data);
                    // The reported speaker volume is cached and shown as a number.
                    m_statusCollection.m_currentHeadsetVolume = speak.volume;
                    m_speakerVolume.Text = m_statusCollection.m_currentHeadsetVolume.ToString();
                    break;

                case MESSAGE_ID.PC_PATCH_CFM:
                    var pc = (PC_PATCH_CFM_T) QuadarixController.ArrayToStruct(typeof (PC_PATCH_CFM_T), data);
                    // The base is marked ready for upgrade only when the patch request succeeded.
                    m_firmwareStatus.IsBaseReadyToUpgrade = (pc.result == BOOL.CMW_TRUE);
                    FinishWaiting(MESSAGE_ID.PC_PATCH_CFM);
                    break;

                case MESSAGE_ID.PC_PATCH_RES:
                    var pr = (PC_PATCH_RES_T) QuadarixController.ArrayToStruct(typeof (PC_PATCH_RES_T), data);
                    // The acknowledged block id and its result are stored before the waiter is
                    // released, so the upgrade loop can read them when it resumes.
                    m_firmwareStatus.PC_PATCH_RES_BlockId = pr.block_id;
                    m_firmwareStatus.PC_PATCH_RES_Result = pr.result;
                    FinishWaiting(MESSAGE_ID.PC_PATCH_RES);
                    break;

                case MESSAGE_ID.PC_PATCH_FINISH_IND:
                    var pf = (PC_PATCH_FINISH_IND_T) QuadarixController.ArrayToStruct(typeof (PC_PATCH_FINISH_IND_T), data);
                    // The final patch result is stored for the upgrade code before its wait is
                    // released.
                    m_firmwareStatus.PC_PATCH_FINISH_IND_Result = pf.result;
                    FinishWaiting(MESSAGE_ID.PC_PATCH_FINISH_IND);
                    break;

                case MESSAGE_ID.PC_HS_SPK_UNMUTE_CFM:
                {
                    var hsUnMute = (PC_HS_SPK_UNMUTE_CFM_T) QuadarixController.ArrayToStruct(typeof (PC_HS_SPK_UNMUTE_CFM_T), data);

                    // A successful unmute sets the speaker button to on with Tag 0. The idle and
                    // park handling in the call status indication clicks the button only when Tag
                    // is "1".
                    if (hsUnMute.result == BOOL.CMW_TRUE)
                    {
                        m_speakerBtn.Image = Properties.Resources.New_HS_On;
                        m_speakerBtn.Tag = 0;
                    }
                }

                    break;

                case MESSAGE_ID.PC_VOICE_RECOG_SESSION_START_REQ:
                {
                    // The base opened a voice recognition session. The requesting headset becomes
                    // the current one, and the previous id is kept.
                    m_statusCollection.m_isVR_Connected = true;
                    var vrStart = (PC_VOICE_RECOG_SESSION_START_REQ_T)
                        QuadarixController.ArrayToStruct(typeof (PC_VOICE_RECOG_SESSION_START_REQ_T), data);

                    m_statusCollection.m_lastHeadsetId = m_statusCollection.m_currentHeadsetId;
                    m_statusCollection.m_currentHeadsetId = vrStart.headset;
                    m_activeHeadsetId.Text = m_statusCollection.m_currentHeadsetId.ToString();

                    // The say-command prompt starts before phonebook recognition begins with no
                    // start delay. Any pending voice action is cleared first.
                    m_vaController.PlaySayCommand();
                    m_voiceCtrl_VR_Form.DelayStartTime = 0;
                    m_statusCollection.m_VoiceActionType = VR_Action_Type.None;
                    m_voiceCtrl_VR_Form.StartVoiceRecord(VRControl.VR_TYPE.PhoneBook);

                    // The session confirm is sent only after recognition has started, and the
                    // message form is shown last.
                    m_controller.SEND_PC_VOICE_RECOG_SESSION_START_CFM();
                    ShowVRMessageForm();
                }
                    break;

                case MESSAGE_ID.PC_VOICE_RECOG_REQ:
                {
                    // A recognition request first stops both timers, the running recognition and
                    // any playing sound, so nothing from a previous attempt overlaps the next
                    // step.
                    m_statusCollection.m_isVR_Connected = true;
                    m_vrAction.Enabled = false;
                    m_vrClose.Enabled = false;
                    m_voiceCtrl_VR_Form.Stop();
                    m_vaController.StopPlaySound();

                    var vrReq = (PC_VOICE_RECOG_REQ_T)
                        QuadarixController.ArrayToStruct(typeof (PC_VOICE_RECOG_REQ_T), data);

                    m_statusCollection.m_lastHeadsetId = m_statusCollection.m_currentHeadsetId;
                    // The current headset id changes here, but the active headset label is not
                    // updated in this case.
                    m_statusCollection.m_currentHeadsetId = vrReq.headset;

                    // The confirm is sent before deciding whether to restart recognition or
                    // cancel.
                    m_controller.SEND_PC_VOICE_RECOG_CFM();

                    if (m_statusCollection.m_VoiceActionType == VR_Action_Type.ActionCancel)
                    {
                        m_statusCollection.m_VoiceActionType =
                            VR_Action_Type.None;

                        m_vaController.PlaySayCommand();
                        m_voiceCtrl_VR_Form.DelayStartTime = 0;
                        m_voiceCtrl_VR_Form.StartVoiceRecord(VRControl.VR_TYPE.PhoneBook);
                        ShowVRMessageForm();
                    }
                    else
                    {
                        VR_Outgoing_Cancel();
                        m_VRMessageForm.Hide();
                    }
                }
                    break;

                case MESSAGE_ID.PC_VOICE_RECOG_SESSION_STOP_REQ:
                {
                    // The session stop hides the form, asks for a fresh base status, and marks
                    // voice recognition as disconnected.
                    m_VRMessageForm.Hide();
                    m_controller.SEND_PC_BASE_STATUS_REQ();
                    m_statusCollection.m_isVR_Connected = false;
                    // Whether m_vrClose was running is read before it is stopped. If it was
                    // running, the method returns and m_vrAction stays disabled; otherwise
                    // m_vrAction is started.
                    var skipVrAction = m_vrClose.Enabled;
                    m_vrClose.Enabled = false;
                    var stop_req = (PC_VOICE_RECOG_SESSION_STOP_REQ_T)
                        QuadarixController.ArrayToStruct(typeof (PC_VOICE_RECOG_SESSION_STOP_REQ_T), data);

                    m_statusCollection.m_lastHeadsetId = m_statusCollection.m_currentHeadsetId;
                    // The stopping headset becomes the current one, and the label shows it.
                    m_statusCollection.m_currentHeadsetId = stop_req.headset;
                    m_activeHeadsetId.Text = m_statusCollection.m_currentHeadsetId.ToString();
                    m_voiceCtrl_VR_Form.Stop();
                    m_vaController.StopPlaySound();
                    if (skipVrAction) return;
                    m_vrAction.Enabled = true;
                }
                    break;

                case MESSAGE_ID.PC_VOICE_ANNOUNCE_SESSION_STOP_REQ:
                {
                    // The announce session stop cancels a pending caller ID announcement, stops
                    // both announcement timers and the recognizer, then starts
                    // m_incomingVR_Action.
                    m_statusCollection.m_should_Announce_CallerId = false;
                    m_SayCallFromTimer.Enabled = false;
                    m_incomingVRVATimer.Enabled = false;
                    m_voiceCtrl_VR_Form.Stop();
                    m_incomingVR_Action.Enabled = true;
                }
                    break;

                default:
                    // Any message id without its own case starts m_volumeTimer, and the payload is
                    // not read.
                    m_volumeTimer.Enabled = true;
                    break;

                    #endregion
            }
        }

        #endregion Protocal
	}
    #pragma warning restore
}
