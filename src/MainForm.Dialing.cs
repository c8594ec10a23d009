/*
 * Handles outgoing landline dialing, along with the softphone's dial box, phone book and call log
 * views. A press of the dial button may first end a running voice announcement. After that it
 * answers, resumes, hangs up or toggles lines, depending on the flags in m_statusCollection. When
 * none of those cases applies it calls GoDial, which fills the displays and history and then
 * starts Dial on a worker thread. Dial sends mode and off-hook requests to the base as needed,
 * sends the number as DTMF, and uses Invoke to run UI updates back on the form's thread. Typed
 * text is filtered in m_recentCB_TextChanged, and digits added during a connected PSTN call go to
 * LiveDial.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VelvoNix
{
    public partial class MainForm : Form
    {
        #region Predial functions
        /// <summary>
        /// Puts the UI into the connected landline call state; Dial invokes it after the DTMF
        /// request is sent. It also holds every Skype and Lync call and makes the PSTN control the
        /// current active line, so only one line stays live.
        /// </summary>
        private void SetCallBtnToDropBtn()
        {
            // List.Remove takes out only the first match, so the loop repeats until IndexOf
            // reports no copy left; this way no duplicate entry of the PSTN control stays in the
            // incoming order list.
            while (m_statusCollection.m_IncomingOrderList.IndexOf(m_PSTN_IMControl) >= 0)
            {
                m_statusCollection.m_IncomingOrderList.Remove(m_PSTN_IMControl);
            }

            m_statusCollection.m_ShowCallEnd = true;
            if (m_ringerPlayer != null)
            {
                m_ringerPlayer.Stop();
            }

            m_statusCollection.m_hasIncomingCall = false;
            // The dial box text is cleared only when both the settings panel and the softphone
            // panel have a nonzero Left; if either one sits at Left 0, the typed number stays.
            if ((m_settingTabPanel.Left != 0) && (m_softPhonePanel.Left != 0))
            {
                m_recentCB.Text = string.Empty;
            }

            m_modeName.Text = ConvertModeToString(m_statusCollection.m_baseStatus.mode);
            m_holdBtn.Enabled = true;
            m_holdBtn.Text = Properties.Resources.PSTN_HOLD_BTN;
            // Tag 0 marks the hold button as not held; the dial handler compares this Tag with "1"
            // to decide between releasing a hold and going on hook.
            m_holdBtn.Tag = 0;

            m_popupForm.ToEndLabel();
            m_popupForm.Hide();
            m_PSTN_IMControl.ToEndLabel();
            m_dialBtn.BackgroundImage = Properties.Resources.New_DropLine;

            m_modeName.Tag = 1;
            m_skypeLabel.Image = Properties.Resources.New_HS_Off;
            m_lyncLabel.Image = Properties.Resources.New_HS_Off;
            m_landlineLabel.Image = Properties.Resources.New_HS_On;

            // The incoming-call caption is stripped from both displays. The LCD board replaces it
            // with a space rather than removing it.
            m_personName.Text = m_personName.Text.Replace(Properties.Resources.IncomingCall, string.Empty);
            m_landlineLcdBoard.Text = m_landlineLcdBoard.Text.Replace(Properties.Resources.IncomingCall, " ");

            m_skypeIMControl.HoldAllCall();
            m_lyncIMControl.HoldAllCall();
            m_statusCollection.m_CurrentActiveLine = m_PSTN_IMControl;
        }

        /// <summary>
        /// Returns the UI to the idle dial state. It stops the end-call and disappear timers,
        /// restores the calling-to caption and allows auto call again.
        /// </summary>
        private void SetDropBtnToCallBtn()
        {
            m_endCalltimer.Enabled = false;
            m_statusCollection.m_hasCallWaiting = false;
            m_disappearTimer.Enabled = false;

            m_statusCollection.m_PSTN_CALLING_TO_STRING = Properties.Resources.CallingNumber;
            m_holdBtn.Enabled = true;

            m_statusCollection.m_AllowAutoCall = true;

            // The text-changed handler is run by hand so that m_lastDialnumber and the clear label
            // are recomputed from the current dial box text, even though the text itself did not
            // change.
            m_recentCB_TextChanged(null, EventArgs.Empty);
            m_dialBtn.BackgroundImage = Properties.Resources.New_AnswerCall;
            m_holdBtn.Text = Properties.Resources.PauseBtn;
            ResetHeadsetRinger();
        }

        /// <summary>
        /// Used by Dial when the headset is back on its base after the number was sent. It reports
        /// LINE_FREE to the PSTN status handler, shows the call-ended message on all three displays
        /// and starts the cleaner timer.
        /// </summary>
        private void HeadsetOnCradle()
        {
            PC_CALL_STATUS_IND_PSTN(BranoRo.CALL_STATUS.LINE_FREE);

            m_statusCollection.m_ShowCallEnd = false;

            m_personName.Text = Properties.Resources.CALL_ENDED;
            m_landlineLcdBoard.Text = Properties.Resources.CALL_ENDED;
            m_PSTN_IMControl.ShowMessage(Properties.Resources.CALL_ENDED);
            m_cleanerTimer.Enabled = true;
        }
        #endregion

        private void AdjustMicrophoneVolume()
        {

        }

        /// <summary>
        /// When the form is busy, the handler ignores the press. It leaves through early returns
        /// for the announcement, answer, toggle and resume or hang-up cases, and reaches GoDial
        /// only when no active call is found.
        /// </summary>
        private void m_dialBtn_Click(object sender, EventArgs e)
        {
            // When both the mode caption and the headset status are empty, there is no known base
            // or headset state, so the press does nothing.
            if (string.IsNullOrEmpty(m_modeName.Text) && string.IsNullOrEmpty(m_headsetStatus.Text))
            {
                return;
            }

            // Any press interrupts a pending caller ID announcement or voice answer: the flag is
            // set and both timers are stopped.
            if (m_settingTab.AllowAnnouncePstnCallerId || m_settingTab.AllowAnnounceSkypeCallerId || m_settingTab.AllowAnnounceLyncCallerId || m_settingTab.AllowAnswerCallByVR)
            {
                m_statusCollection.m_isVA_Announce_Broken = true;
                m_SayCallFromTimer.Enabled = false;
                m_incomingVRVATimer.Enabled = false;

                // If an announce session was already started on the headset, this press only stops
                // it and records the answer-button action; the call itself is not handled in this
                // pass.
                if (m_statusCollection.m_isVA_Announce_Session_Cmd_Sent)
                {
                    m_vaController.StopPlaySound();
                    m_voiceCtrl_VR_Form.Stop();
                    m_statusCollection.m_VoiceActionType = VR_Action_Type.AnswerButtonClicked;
                    m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);
                    return;
                }
            }

            m_statusCollection.m_AllowAutoCall = false;
            m_cleanerTimer.Enabled = false;

            // While a Dial worker is running, m_isThreadWorking stays true and every press is
            // ignored. GoDial sets it through SetThreadStatusToWorking, and Dial clears it at the
            // end through SetThreadStatusToIdle.
            if (!m_statusCollection.m_isThreadWorking)
            {
                if (m_statusCollection.m_hasIncomingCall)
                {
                    // An incoming call is answered only when the headset is off its base;
                    // otherwise the press has no effect.
                    if (m_statusCollection.m_isHeadSetLeaveBase)
                    {
                        OnHookNonDefaultHeadset();

                        if (m_statusCollection.m_isPCLineConnected)
                        {
                            // With a PC line up in a USB mode, answering means toggling lines, and
                            // m_ToggledBySoftware records that the software asked for the toggle.
                            if (m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.USB_PSTN) ||
                                  m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.USB_LIFTER))
                            {
                                m_statusCollection.m_ToggledBySoftware = true;
                                m_controller.SEND_PC_TOGGLE_LINE_REQ();
                                return;
                            }
                        }

                        // In a USB mode the base is first asked to switch to PSTN, and
                        // m_offHookAfterModeChanged records that the off-hook request must follow
                        // the mode change. In PSTN mode the headset is taken off hook at once.
                        if (m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.USB_PSTN) ||
                              m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.USB_LIFTER))
                        {
                            m_statusCollection.m_offHookAfterModeChanged = true;
                            m_controller.SEND_PC_MODE_REQ(BranoRo.MODE.PSTN);
                        }
                        else
                        {
                            m_controller.SEND_PC_HS_OFFHOOK_REQ(m_statusCollection.m_currentHeadsetId);
                        }
                    }
                }
                else
                {
                    // When toggling is allowed, a press releases the hold in USB_PSTN mode with
                    // the PC line connected. Otherwise a hold button Tag of "1" releases the hold
                    // and any other Tag hangs up.
                    if (m_statusCollection.m_allowToggle)
                    {
                        OnHookNonDefaultHeadset();

                        if (m_statusCollection.m_isPCLineConnected && m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.USB_PSTN))
                        {
                            m_controller.SEND_PC_HOLD_LINE_RELEASE_REQ_T(0);
                        }
                        else
                        {
                            if (m_holdBtn.Tag.ToString().Equals("1", StringComparison.InvariantCultureIgnoreCase))
                            {
                                m_controller.SEND_PC_HOLD_LINE_RELEASE_REQ_T(0);
                            }
                            else
                            {
                                OnHookHeadset();
                            }
                        }
                        return;
                    }
                    else if (m_statusCollection.m_isPSTNLineConnected)
                    {
                        OnHookNonDefaultHeadset();

                        if (m_holdBtn.Tag.ToString().Equals("1", StringComparison.InvariantCultureIgnoreCase))
                        {
                            m_controller.SEND_PC_HOLD_LINE_RELEASE_REQ_T(0);

                            m_popupForm.ToPauselabel();
                            m_PSTN_IMControl.ToHoldlabel();

                            m_holdBtn.Tag = 0;
                        }
                        else
                        {
                            OnHookHeadset();
                        }

                        m_holdBtn.Text = Properties.Resources.PauseBtn;
                        return;
                    }
                    else if (m_statusCollection.m_isPCLineConnected)
                    {
                        if (m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.USB_PSTN) ||
                            m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.USB_LIFTER))
                        {
                            if (!m_skypeIMControl.IsAllCallOff() || !m_lyncIMControl.IsAllCallOff())
                            {
                                m_statusCollection.m_ToggledBySoftware = true;
                                m_controller.SEND_PC_TOGGLE_LINE_REQ();
                                return;
                            }
                        }
                    }

                    // Before dialing with no soft call active, the headset is put on hook. The
                    // skip flag stays set until Dial or DialError_PickUpHeadset clears it, and the
                    // 200 ms sleep leaves time for the on-hook request before dialing starts.
                    if (m_skypeIMControl.IsAllCallOff() && m_lyncIMControl.IsAllCallOff())
                    {
                        m_statusCollection.m_skip_PC_CALL_STATUS_IND = true;
                        OnHookHeadset();
                        System.Threading.Thread.Sleep(200);
                    }

                    GoDial();
                }
            }
        }

        /// <summary>
        /// Prepares the displays, history and call log for an outgoing call, then starts Dial on a
        /// new thread with the dial box text. The text is passed as a value, so the worker never
        /// reads the control.
        /// </summary>
        private void GoDial()
        {
            // In lifter mode no number is dialed; the lifter captions are shown instead. Disabling
            // and then enabling the cleaner timer restarts its interval, so the captions stay for
            // a full period.
            if (m_statusCollection.m_isLifterMode)
            {
                m_personName.Text = Properties.Resources.LifterModeCaption1;
                m_phoneNumber.Text = Properties.Resources.LifterModeCaption2;
                m_landlineLcdBoard.Text = Properties.Resources.LifterModeCaption1 + "\n" + Properties.Resources.LifterModeCaption2;
                m_cleanerTimer.Enabled = false;
                m_cleanerTimer.Enabled = true;
                return;
            }

            PrepareBufferDisplay();
            // The call is placed only with the headset off its base; otherwise
            // DialError_PickUpHeadset shows the pick-up prompt.
            if (m_statusCollection.m_isHeadSetLeaveBase)
            {

                /* Begin to count the time */
                // variable meant to be used for counting the phone call's total time:
                m_statusCollection.m_isCountingCallDuration = true;
                m_statusCollection.m_wholeDuration = 0;


                // variable meant to be used for calculating the first 25-second call duration:			
                m_statusCollection.m_duration = 0;

                InsertToPredialHistory(m_recentCB.Text);

                SetThreadStatusToWorking();
                MessageError_Clean(this, EventArgs.Empty);
                string contactName = string.Empty;

                // A name is looked up in two steps. First comes the name saved by
                // GetPhoneNumberEventHandler under this exact text, and that store is then
                // cleared. If none is found, the phone book is asked. When the phone book returns
                // the number itself, it is treated as having no name.
                if (!string.IsNullOrEmpty(m_recentCB.Text.Trim()))
                {
                    contactName = m_statusCollection.m_PendingCallerName.ContainsKey(m_recentCB.Text) ? m_statusCollection.m_PendingCallerName[m_recentCB.Text] : string.Empty;
                    m_statusCollection.m_PendingCallerName.Clear();
                    if (string.IsNullOrEmpty(contactName))
                    {
                        contactName = m_phoneBookTreeView.GetContactName(m_recentCB.Text);
                        contactName = contactName.Equals(m_recentCB.Text, StringComparison.InvariantCultureIgnoreCase) ? string.Empty : contactName;
                    }

                    m_personName.Text = m_statusCollection.m_PSTN_CALLING_TO_STRING + " " + contactName;
                    m_landlineLcdBoard.Text = m_statusCollection.m_PSTN_CALLING_TO_STRING + "\n" + contactName;
                }

                // m_phoneNumber receives what GetContactTypeName returns for the number and name.
                // That is either the number itself or a phone type label, which the checks below
                // test for.
                m_phoneNumber.Text = m_phoneBookTreeView.GetContactTypeName(m_recentCB.Text, contactName);

                // If the label equals the dialed text, the history entry is the bare number;
                // otherwise it is "name <label>". The dictionary entry for the number is added or
                // overwritten, so each number keeps only its latest form.
                string fullName = m_phoneNumber.Text.Equals(m_recentCB.Text, StringComparison.InvariantCultureIgnoreCase) ? m_recentCB.Text : contactName + " <" + m_phoneNumber.Text + ">";
                if (!m_statusCollection.m_recentHistoryDictionary.ContainsKey(m_recentCB.Text))
                {
                    m_statusCollection.m_recentHistoryDictionary.Add(m_recentCB.Text, fullName);
                }
                else
                {
                    m_statusCollection.m_recentHistoryDictionary[m_recentCB.Text] = fullName;
                }

                string formattedPhoneNumber = string.Empty;
                // Phone type labels such as home or mobile are shown as they are; any other text
                // goes through FormatNumber.
                if (m_phoneNumber.Text.Equals(Properties.Resources.PhoneNodeHome, StringComparison.InvariantCultureIgnoreCase) ||
                    m_phoneNumber.Text.Equals(Properties.Resources.PhoneNodeMobile, StringComparison.InvariantCultureIgnoreCase) ||
                    m_phoneNumber.Text.Equals(Properties.Resources.PhoneNodeOffice, StringComparison.InvariantCultureIgnoreCase) ||
                    m_phoneNumber.Text.Equals(Properties.Resources.PhoneNodeOther, StringComparison.InvariantCultureIgnoreCase) ||
                    m_phoneNumber.Text.Equals(Properties.Resources.PhoneNodeWork, StringComparison.InvariantCultureIgnoreCase))
                {
                    formattedPhoneNumber = m_phoneNumber.Text;
                }
                else
                {
                    formattedPhoneNumber = BranoRo.ConstVariable.FormatNumber(m_phoneNumber.Text);
                }

                // The LCD board gets at most the last 18 characters of the formatted number. For
                // example, a 22-character string loses its first 4 characters.
                m_landlineLcdBoard.Text = m_landlineLcdBoard.Text + "\n" + (formattedPhoneNumber.Length > 18 ? formattedPhoneNumber.Substring(formattedPhoneNumber.Length - 18) : formattedPhoneNumber);
                m_PSTN_IMControl.CallerName = m_personName.Text;
                m_PSTN_IMControl.CallNumber = m_phoneNumber.Text;

                // When both name and number are empty, the generic on-call message is shown
                // instead of a blank LCD text.
                if (string.IsNullOrEmpty(m_PSTN_IMControl.CallerName) && string.IsNullOrEmpty(m_PSTN_IMControl.CallNumber))
                {
                    m_PSTN_IMControl.ShowMessage(Properties.Resources.SoftPhoneOnCall);
                }
                else
                {
                    m_PSTN_IMControl.ShowMessage(m_landlineLcdBoard.Text);
                }

                m_historyLogView.AddOutgoingLog(m_recentCB.Text, contactName);
                m_disappearTimer.Enabled = true;

                // The worker thread is foreground by default; the form's handle state is checked
                // before its final Invoke.
                System.Threading.ParameterizedThreadStart ts = new System.Threading.ParameterizedThreadStart(Dial);
                System.Threading.Thread newThread = new System.Threading.Thread(ts);

                newThread.Start(m_recentCB.Text);
            }
            else
            {
                // No dial takes place, so auto call is allowed again, and DialError_PickUpHeadset
                // clears the skip flag set by the dial handler.
                m_statusCollection.m_AllowAutoCall = true;
                DialError_PickUpHeadset(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Moves the number to the top of the dial box's drop-down list and keeps at most 20
        /// entries. Blank or whitespace-only text is ignored.
        /// </summary>
        private void InsertToPredialHistory(string number)
        {
            if (string.IsNullOrEmpty(number.Trim()))
            {
                return;
            }

            List<string> numbers = new List<string>();
            foreach (string item in m_recentCB.Items)
            {
                numbers.Add(item);
            }
            /* Save numbers to List */

            int count = numbers.Count;
            // Remove deletes only the first match, so the loop repeats while the count keeps
            // dropping. For example, the items 5, 7, 5 with number 5 become just 7.
            numbers.Remove(number);
            while (!count.Equals(numbers.Count))
            {
                count = numbers.Count;
                numbers.Remove(number);
            }

            numbers.Insert(0, number);
            /* Insert or Modify number */

            m_recentCB.Items.Clear();
            for (int i = 0; i < numbers.Count; i++)
            {
                // Index 19 is the 20th item, so items from index 20 on are dropped. For example,
                // 21 items after the insert leave 20, and the oldest is lost.
                if (i > 19)
                {
                    break;
                }
                else
                {
                    m_recentCB.Items.Add(numbers[i]);
                }
            }
            numbers.Clear();
            /* Update View */
        }

        private void button48_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
        }

        /// <summary>
        /// Shows the "pick up the headset" prompt in place of dialing. The skip flag is cleared
        /// here because no Dial thread will run to clear it.
        /// </summary>
        private void DialError_PickUpHeadset(object sender, EventArgs e)
        {
            m_statusCollection.m_skip_PC_CALL_STATUS_IND = false;
            m_personName.Text = Properties.Resources.Headset_Unhooked1;
            m_phoneNumber.Text = Properties.Resources.Headset_Unhooked2;
            m_landlineLcdBoard.Text = Properties.Resources.Headset_Unhooked1 + "\n" + Properties.Resources.Headset_Unhooked2;
            m_cleanerTimer.Enabled = true;
        }

        /// <summary>
        /// Dial invokes this when the base did not reach an active PSTN state after the off-hook
        /// request. Only the LCD board gets the message, and the cleaner timer is started.
        /// </summary>
        private void DialError_OutRangeOrPowerOff(object sender, EventArgs e)
        {
            m_landlineLcdBoard.Text = Properties.Resources.Headset_Unhooked4;
            m_cleanerTimer.Enabled = true;
        }

        private void MessageError_Clean(object sender, EventArgs e)
        {
            m_personName.Text = string.Empty;
            m_landlineLcdBoard.Text = string.Empty;
        }

        /// <summary>
        /// Runs on the worker thread started by GoDial, so every UI change goes through Invoke. A
        /// non-string argument skips the dialing but still returns the thread status to idle.
        /// </summary>
        private void Dial(object number)
        {
            string phoneNumber = number as string;

            if (phoneNumber != null)
            {
                // Dashes are stripped before the 32-character limit is applied, so "123-456"
                // counts as 6 characters. A longer number keeps its first 32 characters, and P or
                // p is replaced by the control character 0x05 before the text is encoded.
                phoneNumber = phoneNumber.Replace("-", string.Empty);
                phoneNumber = phoneNumber.Length > 32 ? phoneNumber.Substring(0, 32) : phoneNumber;
                phoneNumber = phoneNumber.Replace('P', '\x0005');
                phoneNumber = phoneNumber.Replace('p', '\x0005');

                // In PSTN mode with an active base, the number is sent as DTMF at once.
                // Encoding.Default turns digits, '#' and '*' into their ASCII bytes.
                if (m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.PSTN) &&
                      m_statusCollection.m_baseStatus.bs_status.Equals(BranoRo.BASE_STATUS.BS_ACTIVE))
                {
                    m_controller.SEND_PC_DTMF_REQ(Encoding.Default.GetBytes(phoneNumber));
                    Invoke(new NoParameterMethod(SetCallBtnToDropBtn));
                }
                else if (m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.PSTN) &&
                          m_statusCollection.m_baseStatus.bs_status.Equals(BranoRo.BASE_STATUS.BS_IDLE))
                {
                    // From an idle PSTN base, an off-hook request is sent and the thread waits.
                    // After the wait, mode and status are read again, and DTMF goes out only if
                    // they now show PSTN and active; otherwise the out-of-range message is shown.
                    PrepareWaiting(BranoRo.MESSAGE_ID.PC_CALL_STATUS_IND);
                    m_controller.SEND_PC_HS_OFFHOOK_REQ(m_statusCollection.m_currentHeadsetId);

                    WaitForReturn(3000);
                    if (m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.PSTN) &&
                          m_statusCollection.m_baseStatus.bs_status.Equals(BranoRo.BASE_STATUS.BS_ACTIVE))
                    {
                        m_controller.SEND_PC_DTMF_REQ(Encoding.Default.GetBytes(phoneNumber));
                        Invoke(new NoParameterMethod(SetCallBtnToDropBtn));
                    }
                    else if (this.IsHandleCreated)
                    {
                        Invoke(new EventHandler(DialError_OutRangeOrPowerOff));
                    }
                }
                else if (m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.USB_PSTN) &&
                          m_statusCollection.m_baseStatus.bs_status.Equals(BranoRo.BASE_STATUS.BS_ACTIVE))
                {
                    // From an active USB_PSTN base, the steps run in a fixed order: on hook, a 200
                    // ms pause, the PSTN mode request, then off hook. Each step except the pause
                    // is framed by PrepareWaiting and WaitForReturn. Unlike the other branches,
                    // DTMF is sent without checking the status again.
                    PrepareWaiting(BranoRo.MESSAGE_ID.PC_BASE_STATUS_IND);
                    OnHookHeadset();
                    WaitForReturn(2000);


                    System.Threading.Thread.Sleep(200);

                    PrepareWaiting(BranoRo.MESSAGE_ID.PC_MODE_CFM);
                    m_controller.SEND_PC_MODE_REQ(BranoRo.MODE.PSTN);
                    WaitForReturn(2000);

                    PrepareWaiting(BranoRo.MESSAGE_ID.PC_CALL_STATUS_IND);
                    m_controller.SEND_PC_HS_OFFHOOK_REQ(m_statusCollection.m_currentHeadsetId);
                    WaitForReturn(3000);

                    m_controller.SEND_PC_DTMF_REQ(Encoding.Default.GetBytes(phoneNumber));

                    // After dialing, the headset position picks the final screen: off its base
                    // leads to the call view, and on its base leads to the call-ended view.
                    if (m_statusCollection.m_isHeadSetLeaveBase)
                    {
                        Invoke(new NoParameterMethod(SetCallBtnToDropBtn));
                    }
                    else
                    {
                        Invoke(new NoParameterMethod(HeadsetOnCradle));
                    }
                }
                else if (m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.USB_PSTN) &&
                          m_statusCollection.m_baseStatus.bs_status.Equals(BranoRo.BASE_STATUS.BS_IDLE))
                {
                    // From an idle USB_PSTN base, only the mode change and off-hook steps are
                    // needed. DTMF is sent only if the base then reports PSTN and active.
                    PrepareWaiting(BranoRo.MESSAGE_ID.PC_MODE_CFM);
                    m_controller.SEND_PC_MODE_REQ(BranoRo.MODE.PSTN);
                    WaitForReturn(2000);

                    PrepareWaiting(BranoRo.MESSAGE_ID.PC_CALL_STATUS_IND);
                    m_controller.SEND_PC_HS_OFFHOOK_REQ(m_statusCollection.m_currentHeadsetId);
                    WaitForReturn(3000);
                    if (m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.PSTN) &&
                          m_statusCollection.m_baseStatus.bs_status.Equals(BranoRo.BASE_STATUS.BS_ACTIVE))
                    {
                        m_controller.SEND_PC_DTMF_REQ(Encoding.Default.GetBytes(phoneNumber));
                        Invoke(new NoParameterMethod(SetCallBtnToDropBtn));
                    }
                    else
                    {
                        Invoke(new EventHandler(DialError_OutRangeOrPowerOff));
                    }
                }

                // Clears the flag the dial handler set before its on-hook request, once every
                // branch has finished.
                m_statusCollection.m_skip_PC_CALL_STATUS_IND = false;
            }

            // Invoke needs a window handle, so the idle status is set only while the form's handle
            // exists.
            if (this.IsHandleCreated)
            {
                Invoke(new NoParameterMethod(SetThreadStatusToIdle));
            }
        }

        private void m_increaseSpeaker_Click(object sender, EventArgs e)
        {

        }

        private void m_decreaseSpeaker_Click(object sender, EventArgs e)
        {

        }

        private void m_increaseMic_Click(object sender, EventArgs e)
        {

        }

        private void m_decrease_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns true only when the text has nothing but digits and more than 3 of them. The
        /// regex strips every non-digit, so "1234" gives true, "123" gives false and "12-34" gives
        /// false, because the lengths differ.
        /// </summary>
        private bool IsAvailablePhoneNumber(string number)
        {
            string pattern = @"[^\d]*";
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(pattern);
            string result = r.Replace(number, string.Empty);
            return result.Length.Equals(number.Length) && result.Length > 3;
        }

        private void m_recentCB_TextChanged(object sender, EventArgs e)
        {
            // Filtering runs only while the dial box Tag reads "0"; GetPhoneNumberEventHandler
            // sets it to 0 before writing a number.
            if (m_recentCB.Tag.ToString().Equals("0"))
            {
                StringBuilder filteredWord = new StringBuilder();
                for (int i = 0; i < m_recentCB.Text.Length; i++)
                {
                    // Only 0 to 9, P, p, # and * are kept. For example, "12a-3#" becomes "123#".
                    if (((m_recentCB.Text[i] < '0') ||
                          (m_recentCB.Text[i] > '9')) &&
                          (!m_recentCB.Text[i].Equals('P')) &&
                          (!m_recentCB.Text[i].Equals('p')) &&
                          (!m_recentCB.Text[i].Equals('#')) &&
                          (!m_recentCB.Text[i].Equals('*')))
                    {
                        continue;
                    }
                    else
                    {
                        filteredWord.Append(m_recentCB.Text[i]);
                    }
                }

                string tempResult = filteredWord.ToString();
                // Setting Text raises TextChanged again, and that second pass finds the text
                // already filtered and goes to the else branch. The caret is moved to the end of
                // the text.
                if (!tempResult.Equals(m_recentCB.Text))
                {
                    m_recentCB.Text = tempResult;
                    m_recentCB.Focus();
                    m_recentCB.SelectionStart = m_recentCB.Text.Length;
                }
                else
                {
                    // "A" is used when there is no last number. "A" never survives the filter, so
                    // the whole text becomes tempResult.
                    m_lastDialnumber = string.IsNullOrEmpty(m_lastDialnumber) ? "A" : m_lastDialnumber;
                    // tempResult is what was added since the last pass. For example, last "123"
                    // and now "1234" give "4", which is live-dialed only while a PSTN call is up
                    // on an active base with the headset off. Only one occurrence of the last
                    // text is taken out, so last "5" and now "55" give "5".
                    int lastAt = m_recentCB.Text.IndexOf(m_lastDialnumber, StringComparison.Ordinal);
                    tempResult = lastAt < 0 ? m_recentCB.Text : m_recentCB.Text.Remove(lastAt, m_lastDialnumber.Length);
                    m_lastDialnumber = m_recentCB.Text;
                    m_clearPredialLabel.Visible = m_recentCB.Text.Length > 0;
                    if (!string.IsNullOrEmpty(tempResult) &&
                          m_statusCollection.m_isHeadSetLeaveBase && m_statusCollection.m_isPSTNLineConnected &&
                          m_statusCollection.m_baseStatus.bs_status.Equals(BranoRo.BASE_STATUS.BS_ACTIVE) &&
                          m_statusCollection.m_baseStatus.mode.Equals(BranoRo.MODE.PSTN))
                    {
                        LiveDial(tempResult);
                    }
                }
            }
        }

        /// <summary>
        /// Used on mouse down to show the pressed color; senders that are not buttons are ignored.
        /// </summary>
        private void ChangeButtonToOrange(object sender)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                btn.BackColor = Color.Orange;
            }
        }

        /// <summary>
        /// Restores the color from the numeric Tag: values above 11 give gray and 11 or less give
        /// white. For example, Tag 12 gives gray and Tag 3 gives white. A Tag that does not parse
        /// as a byte throws.
        /// </summary>
        private void ChangeButtonOriginColor(object sender)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                byte checkTag = byte.Parse(btn.Tag.ToString());
                if (checkTag > 11)
                {
                    btn.BackColor = Color.Gray;
                }
                else
                {
                    btn.BackColor = Color.White;
                }
            }
        }

        private void m_holdBtn_MouseDown(object sender, MouseEventArgs e)
        {
            ChangeButtonToOrange(sender);
        }

        private void m_holdBtn_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeButtonOriginColor(sender);
        }

        /// <summary>
        /// Puts both softphone tabs and the badge back to their unselected look; each tab click
        /// then highlights its own tab.
        /// </summary>
        private void ResetTabButtonColor()
        {
            m_phoneBookTab.ForeColor = Color.Gray;
            m_phoneBookTab.Image = Properties.Resources.New_Softphone_Tab_BG_Color;
            m_callLogTab.ForeColor = Color.Gray;
            m_callLogTab.Image = Properties.Resources.New_Softphone_Tab_BG_Color;
            m_badgePic.BackColor = Color.FromArgb(189, 191, 193);
        }

        /// <summary>
        /// Tag 0 on all four filter labels means no filter is selected; each filter click sets its
        /// own label to 1 after this reset.
        /// </summary>
        private void ResetCallLogBtnColor()
        {
            m_callLogAllLabel.Tag = 0;
            m_callLogAllLabel.ForeColor = Color.FromArgb(6, 122, 180);
            m_callLogInLabel.Tag = 0;
            m_callLogInLabel.ForeColor = Color.FromArgb(6, 122, 180);
            m_callLogOutLabel.Tag = 0;
            m_callLogOutLabel.ForeColor = Color.FromArgb(6, 122, 180);
            m_callLogMissedLabel.Tag = 0;
            m_callLogMissedLabel.ForeColor = Color.FromArgb(6, 122, 180);
        }

        private void m_phoneBookTab_Click(object sender, EventArgs e)
        {
            // A call log tab that is not gray was the selected tab, so leaving it resets the
            // missed-call count and the badge to 0.
            if (!m_callLogTab.ForeColor.Equals(Color.Gray))
            {
                m_statusCollection.MissedCallNumber = 0;
                UpdateBadge(0);
            }

            ResetTabButtonColor();
            m_callLogTabBG.BackgroundImage = Properties.Resources.New_Softphone_Book_BG;
            m_phoneBookTab.ForeColor = Color.FromArgb(6, 122, 180);
            m_phoneBookTab.BackColor = Color.White;
            m_phoneBookTab.Image = null;
            m_phoneBookPanel.BringToFront();
        }

        private void m_callLogTab_Click(object sender, EventArgs e)
        {
            ResetTabButtonColor();
            m_callLogTabBG.BackgroundImage = Properties.Resources.New_Softphone_CallLog_BG;
            m_badgePic.BackColor = Color.White;
            m_callLogTab.ForeColor = Color.FromArgb(6, 122, 180);
            m_callLogTab.BackColor = Color.White;
            m_callLogTab.Image = null;
            m_callLogPanel.BringToFront();

            // The four filter Tags are joined into one string, and "0000" means none is selected.
            // In that case All is clicked, so the log never opens without a filter.
            string anyTrue = m_callLogAllLabel.Tag.ToString() + m_callLogInLabel.Tag.ToString() +
                               m_callLogOutLabel.Tag.ToString() + m_callLogMissedLabel.Tag.ToString();

            if (anyTrue.Equals("0000"))
            {
                m_callLogAll_Click(m_callLogAllLabel, EventArgs.Empty);
            }
        }

        private void m_voiceControlTab_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Covers only the history list area with the empty-log panel.
        /// </summary>
        private void ShowEmptyLogView()
        {
            m_emptyLogLabel.Text = Properties.Resources.CallLogEmpty;
            m_emptyLogPanel.Top = m_historyLogView.Top;
            m_emptyLogPanel.Left = m_historyLogView.Left;
            m_emptyLogPanel.Width = m_historyLogView.Width;
            m_emptyLogPanel.Height = m_historyLogView.Height;
            m_emptyLogPanel.Visible = true;
            m_emptyLogPanel.BringToFront();
        }

        /// <summary>
        /// Covers the area from the top of the filter tab strip to the bottom of the history list.
        /// For example, a strip Top of 40, a list Top of 70 and a list Height of 200 give a panel
        /// 230 high, from 40 to 270.
        /// </summary>
        private void ShowEmptyLogView(string title)
        {
            m_emptyLogLabel.Text = title;
            m_emptyLogPanel.Top = m_callLogTabPanel.Top;
            m_emptyLogPanel.Left = m_historyLogView.Left;
            m_emptyLogPanel.Width = m_historyLogView.Width;
            m_emptyLogPanel.Height = m_historyLogView.Height + m_historyLogView.Top - m_callLogTabPanel.Top;
            m_emptyLogPanel.Visible = true;
            m_emptyLogPanel.BringToFront();
        }

        private void HideEmptyLogView()
        {
            m_emptyLogPanel.Visible = false;
        }

        /// <summary>
        /// The sender is used as a Label, and its Tag of 1 marks it as the selected filter for
        /// m_callLogTab_Click.
        /// </summary>
        private void m_callLogAll_Click(object sender, EventArgs e)
        {
            ResetCallLogBtnColor();
            Label btnLabel = sender as Label;
            btnLabel.Tag = 1;

            m_historyLogView.ChangeModeTo(PhoneLogMode.ALL);
            m_callLogTabPanel.BackgroundImage = Properties.Resources.New_CallLog_Tab1;
        }

        private void m_callLogIn_Click(object sender, EventArgs e)
        {
            ResetCallLogBtnColor();
            Label btnLabel = sender as Label;
            btnLabel.Tag = 1;

            m_historyLogView.ChangeModeTo(PhoneLogMode.IN);
            m_callLogTabPanel.BackgroundImage = Properties.Resources.New_CallLog_Tab2;
        }

        private void m_callLogOut_Click(object sender, EventArgs e)
        {
            ResetCallLogBtnColor();
            Label btnLabel = sender as Label;
            btnLabel.Tag = 1;

            m_historyLogView.ChangeModeTo(PhoneLogMode.OUT);
            m_callLogTabPanel.BackgroundImage = Properties.Resources.New_CallLog_Tab3;

        }

        private void m_callLogMissed_Click(object sender, EventArgs e)
        {
            ResetCallLogBtnColor();
            Label btnLabel = sender as Label;
            btnLabel.Tag = 1;

            m_historyLogView.ChangeModeTo(PhoneLogMode.MISSED);
            m_callLogTabPanel.BackgroundImage = Properties.Resources.New_CallLog_Tab4;
        }

        /// <summary>
        /// A null node is ignored; any other node is added to the phone book tree.
        /// </summary>
        public void ContactAddedEvent(TreeNode node)
        {
            if (node != null)
            {
                m_phoneBookTreeView.AddContact(node);
            }
        }

        /// <summary>
        /// Forwards a changed phone book entry to the call log so its entries match the caller and
        /// number.
        /// </summary>
        void m_phoneBookTreeView_OnUpdatePhoneBookEntry(string caller, string number)
        {
            m_historyLogView.UpdateCallLogInfoBy(caller, number);
        }

        /// <summary>
        /// Receives a number picked from the phone book or log. During a connected landline call
        /// the number is dialed live; otherwise it is placed in the dial box for a later press of
        /// the dial button.
        /// </summary>
        public void GetPhoneNumberEventHandler(string phoneNumber, string contactName)
        {
            // The same guard as the dial button: with no mode and no headset status shown, the
            // pick is ignored.
            if (string.IsNullOrEmpty(m_modeName.Text) && string.IsNullOrEmpty(m_headsetStatus.Text))
            {
                return;
            }

            if (m_statusCollection.m_isPSTNLineConnected)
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

                // The name is saved only while the LCD board is blank. Here it is keyed by the raw
                // number, dashes included.
                if (string.IsNullOrEmpty(m_landlineLcdBoard.Text.Trim()))
                {
                    m_statusCollection.m_PendingCallerName.Clear();
                    m_statusCollection.m_PendingCallerName.Add(phoneNumber, contactName);
                }

                // Dashes are removed and the number is cut to 32 characters, the same limit Dial
                // applies, before live dialing.
                string tempResult = phoneNumber.Replace("-", string.Empty);
                tempResult = tempResult.Length > 32 ? tempResult.Substring(0, 32) : tempResult;

                LiveDial(tempResult);
            }
            else
            {
                m_statusCollection.m_PendingCallerName.Clear();

                // Tag 0 turns on the text filter, so setting Text below removes every character
                // the dial box does not accept.
                m_recentCB.Tag = 0;
                m_recentCB.Text = phoneNumber.Replace("-", string.Empty);
                // Keyed by the filtered text GoDial looks the name up with.
                m_statusCollection.m_PendingCallerName.Add(m_recentCB.Text, contactName);
                m_recentCB.ForeColor = Color.Black;
                m_recentCB.Focus();
                m_recentCB.SelectionStart = m_recentCB.Text.Length;
            }
        }
        /// <summary>
        /// Shows the arrow image while the left control is held down; the mouse-up handler clears
        /// it.
        /// </summary>
        private void m_decrease_MouseDown(object sender, MouseEventArgs e)
        {
            Label lbl = sender as Label;
            lbl.Image = Properties.Resources.leftArrow;
        }

        private void m_decrease_MouseUp(object sender, MouseEventArgs e)
        {
            Label lbl = sender as Label;
            lbl.Image = null;
        }

        /// <summary>
        /// Shows the right arrow image on the speaker control while it is pressed.
        /// </summary>
        private void m_increaseSpeaker_MouseDown(object sender, MouseEventArgs e)
        {
            Label lbl = sender as Label;
            lbl.Image = Properties.Resources.rightArrow;
        }
    }
}
