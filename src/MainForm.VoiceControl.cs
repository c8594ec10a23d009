/*
 * Turns voice commands and incoming-call events into spoken prompts, controller messages and dial
 * actions, alongside window sizing, recent-number display and test-log handlers. A voice command
 * records its intent in m_statusCollection.m_VoiceActionType, plays a prompt and arms m_vrClose
 * for the prompt's length. m_vrClose_Tick then ends the recognition session, and m_vrAction_Tick
 * or m_incomingVR_Action_Tick carry out the recorded action, the latter clearing it. For incoming
 * calls, m_SayCallFromTimer_Tick announces the caller and arms m_incomingVRVATimer, which waits
 * for playback to stop before listening. Calls from other threads are marshalled to the UI thread
 * with Invoke before controls are touched.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace VelvoNix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns the search box to its placeholder state: Tag is set to 1 together with the grey
        /// tooltip text, the clear label is hidden, and focus moves to m_modeName so the box is not
        /// left focused.
        /// </summary>
        private void m_clearSearchTBLabel_Click(object sender, EventArgs e)
        {
            m_SearchTB.Tag = 1;
            m_SearchTB.Text = Properties.Resources.SearchTooltip;
            m_SearchTB.ForeColor = System.Drawing.Color.Gray;
            m_clearSearchTBLabel.Visible = false;
            m_modeName.Focus();
        }

        /// <summary>
        /// Applies the same placeholder reset to the recent-number combo, using the dial-buffer
        /// tooltip.
        /// </summary>
        private void m_clearPredialLabel_Click(object sender, EventArgs e)
        {
            m_recentCB.Tag = 1;
            m_recentCB.Text = Properties.Resources.DialBufferTooltip;
            m_recentCB.ForeColor = System.Drawing.Color.Gray;
            m_clearPredialLabel.Visible = false;
            m_modeName.Focus();
        }

        /// <summary>
        /// Applies the same placeholder reset to the log search box.
        /// </summary>
        private void m_clearSearchlogLabel_Click(object sender, EventArgs e)
        {
            m_searchLogTextBox.Tag = 1;
            m_searchLogTextBox.Text = Properties.Resources.SearchTooltip;
            m_searchLogTextBox.ForeColor = System.Drawing.Color.Gray;
            m_clearSearchlogLabel.Visible = false;
            m_modeName.Focus();
        }

        private void m_skypeShortCut_Click(object sender, EventArgs e)
        {
            m_skypeIMControl.StartIM();
        }

        private void m_lyncShortCut_Click(object sender, EventArgs e)
        {
            m_lyncIMControl.StartIM();
        }

        /// <summary>
        /// Runs the landline button's handler before the phone book tab's handler, as if both were
        /// clicked in that order.
        /// </summary>
        private void m_landlineShortCut_Click(object sender, EventArgs e)
        {
            m_landLineBtn_Click(m_landLineBtn, EventArgs.Empty);
            m_phoneBookTab_Click(m_phoneBookTab, EventArgs.Empty);
        }

        /// <summary>
        /// Lets a press on the dialer panel drag the window. Releasing mouse capture and passing
        /// WM_NCLBUTTONDOWN with HT_CAPTION to the base WndProc makes Windows treat the press as
        /// one on the title bar; without Capture = false the panel would keep the mouse and no move
        /// would start.
        /// </summary>
        private void m_dialerPanel_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Control).Capture = false;
            Message m = Message.Create(this.Handle, WM_NCLBUTTONDOWN, (IntPtr)HT_CAPTION, IntPtr.Zero);
            base.WndProc(ref m);
        }

        /// <summary>
        /// Records AnswerIncomingCall before it stops recognition and then the announce session,
        /// because m_incomingVR_Action_Tick branches on this type to send the off-hook request.
        /// DoEvents lets pending window messages run between the two controller sends.
        /// </summary>
        private void VR_Answer_Incoming_Call()
        {
            //把message box标记成incoming
            m_statusCollection.m_VoiceActionType = VR_Action_Type.AnswerIncomingCall;

            //停止vr
            m_controller.SEND_PC_VOICE_RECOG_STOP_IND(m_statusCollection.m_currentHeadsetId);
            Application.DoEvents();
            //停止播放
            m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);
        }

        /// <summary>
        /// Runs the same sequence with MuteIncomingCall. m_incomingVR_Action_Tick turns that into a
        /// hold click for the PSTN line, or into an IM mute that drops the head of the incoming
        /// list.
        /// </summary>
        private void VR_Mute_Incoming_Call()
        {
            //把message box标记成incoming
            m_statusCollection.m_VoiceActionType = VR_Action_Type.MuteIncomingCall;

            //停止vr
            m_controller.SEND_PC_VOICE_RECOG_STOP_IND(m_statusCollection.m_currentHeadsetId);
            Application.DoEvents();
            //停止播放
            m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);
        }

        private void VR_Decline_Incoming_Call()
        {
            // Whichever call heads the incoming list, the decline goes through the reject timer's
            // handler, called directly.
            if (m_statusCollection.m_IncomingOrderList.Count > 0 &&
                    m_statusCollection.m_IncomingOrderList[0] != m_PSTN_IMControl)
            {
                m_imControl_Incoming_Reject_Timer_Tick(m_imControl_Incoming_Reject_Timer, EventArgs.Empty);
                return;
            }
            m_imControl_Incoming_Reject_Timer_Tick(m_imControl_Incoming_Reject_Timer, EventArgs.Empty);
        }

        private void m_imControl_Incoming_Reject_Timer_Tick(object sender, EventArgs e)
        {
            // Disables its own timer first so one arming gives one tick. It then follows the
            // answer and mute pattern with DeclineIncomingCall, which m_incomingVR_Action_Tick
            // handles by a hold click for PSTN or by DeclineIncomingCall on the IM control.
            m_imControl_Incoming_Reject_Timer.Enabled = false;
            //把message box标记成incoming
            m_statusCollection.m_VoiceActionType = VR_Action_Type.DeclineIncomingCall;

            //停止vr
            m_controller.SEND_PC_VOICE_RECOG_STOP_IND(m_statusCollection.m_currentHeadsetId);
            Application.DoEvents();
            //停止播放
            m_controller.SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);
        }

        private void StartVR_Thread()
        {
            // Runs on a worker thread so the 100 ms pause does not block the UI; Invoke then runs
            // StartVR_Silently on the UI thread and waits for it to finish.
            System.Threading.Thread.Sleep(100);
            this.Invoke(new NoParameterMethod(StartVR_Silently));
        }
        
        private void StartVR_Silently()
        {
            // Starts listening for an incoming-call command at once: DelayStartTime is 0 and no
            // notify tone plays, unlike m_incomingVRVATimer_Tick, which uses 200 and plays one.
            m_voiceCtrl_VR_Form.DelayStartTime = 0;
            m_voiceCtrl_VR_Form.StartVoiceRecord(VRControl.VR_TYPE.IncomingCommand);
        }

        private void VR_Request_Say_Caller_Id()
        {
            // Handles a request to hear who is calling. If the head caller's source has its
            // announcement disallowed, recognition simply restarts after 100 ms; for example, a
            // Skype call with DisallowAnnounceSkypeCallerId set. Otherwise SayCallFromWhomOnce
            // lets m_SayCallFromTimer_Tick announce once even when that source's Allow setting is
            // off, and recognition stops with no pending action.
            if( !m_statusCollection.m_isVA_Announce_Broken &&
                m_statusCollection.m_IncomingOrderList.Count > 0 )
            {
                //当呼叫是pstn的却又设置为不播放打入方时，启动VR录入命令来结束通话
                //当其他IM通话的却又设置为不播放打入放时，启动VR录入命令来结束通话
                if( ( (m_statusCollection.m_IncomingOrderList[0] == m_PSTN_IMControl) && m_settingTab.DisallowAnnouncePstnCallerId ) ||
                    ( (m_statusCollection.m_IncomingOrderList[0] == m_skypeIMControl) && m_settingTab.DisallowAnnounceSkypeCallerId ) ||
                    ( (m_statusCollection.m_IncomingOrderList[0] == m_lyncIMControl) && m_settingTab.DisallowAnnounceLyncCallerId) )
                {
                    ThreadStart routine = new ThreadStart(StartVR_Thread);
                    Thread thread = new Thread(routine);
                    thread.Start();
                    return;
                }

                m_statusCollection.SayCallFromWhomOnce = true;

                m_statusCollection.m_VoiceActionType = VR_Action_Type.None;
                m_controller.SEND_PC_VOICE_RECOG_STOP_IND(m_statusCollection.m_currentHeadsetId);
                m_statusCollection.m_should_Announce_CallerId = true;
            }
        }

        private void VR_Incoming_Cancel()
        {
            // Cancels incoming-call recognition without an action and sets
            // m_should_Announce_CallerId. This is the same tail as VR_Request_Say_Caller_Id, but
            // it does not force an announcement.
            m_statusCollection.m_VoiceActionType = VR_Action_Type.None;
            m_controller.SEND_PC_VOICE_RECOG_STOP_IND(m_statusCollection.m_currentHeadsetId);
            m_statusCollection.m_should_Announce_CallerId = true;
        }

        private System.Collections.Generic.List<string> GetContactTypes(string contactName)
        {
            return m_phoneBookTreeView.GetTypeListFromContactName(contactName);
        }

        //VR失败
        private void VR_Outgoing_Cancel_NotRecognized()
        {
            // m_skip_VR_Action makes m_vrAction_Tick do nothing. The timer is disabled before its
            // Interval changes and re-enabled at the end, which restarts its countdown from the
            // new value.
            m_statusCollection.m_skip_VR_Action = true;
            m_vrClose.Enabled = false;
            System.Random r = new Random();
            // Next(1, 4) excludes 4, so i is 1, 2 or 3 and one of three not-recognised prompts is
            // picked. Each sets m_vrClose to that prompt's length plus 100, so the session closes
            // just after the prompt plays.
            int i = r.Next(1, 4);
            if (i == 1)
            {
                m_vrClose.Interval = BranoRo.Voice.GetSoundLength(BranoRo.Voice.VR_Cancel_NotRecognize1) + 100;
                PlaySound(BranoRo.Voice.VR_Cancel_NotRecognize1);
            }
            else if (i == 2)
            {
                m_vrClose.Interval = BranoRo.Voice.GetSoundLength(BranoRo.Voice.VR_Cancel_NotRecognize2) + 100;
                PlaySound(BranoRo.Voice.VR_Cancel_NotRecognize2);
            }
            else
            {
                m_vrClose.Interval = BranoRo.Voice.GetSoundLength(BranoRo.Voice.VR_Cancel_NotRecognize3) + 100;
                PlaySound(BranoRo.Voice.VR_Cancel_NotRecognize3);
            }
            
            m_statusCollection.m_VoiceActionType = VR_Action_Type.ActionCancel;
            m_vrClose.Enabled = true;
        }

        private void VR_Outgoing_Cancel()
        {
            // Hides the message form and plays the fixed cancel prompt. The skip flag and
            // ActionCancel keep m_vrAction_Tick from acting once m_vrClose closes the session.
            m_VRMessageForm.Hide();
            m_statusCollection.m_skip_VR_Action = true;
            m_vrClose.Enabled = false;
            m_vrClose.Interval = BranoRo.Voice.GetSoundLength(BranoRo.Voice.CancelVoiceCommand) + 100;
            m_statusCollection.m_VoiceActionType = VR_Action_Type.ActionCancel;
            PlaySound(BranoRo.Voice.CancelVoiceCommand);
            m_vrClose.Enabled = true;
        }

        private void VR_Switch_To_Pc_Mode()
        {
            // Clears the skip flag so that m_vrAction_Tick, when it runs, sends PC_MODE_REQ with
            // USB_PSTN; m_vrClose waits the prompt length plus 100.
            m_statusCollection.m_skip_VR_Action = false;
            m_vrClose.Enabled = false;
            m_vrClose.Interval = BranoRo.Voice.GetSoundLength(BranoRo.Voice.ChangeToPcMode) + 100;
            PlaySound(BranoRo.Voice.ChangeToPcMode);
            m_statusCollection.m_VoiceActionType = VR_Action_Type.ChangeToPcMode;
            m_vrClose.Enabled = true;
        }
        
        private void VR_Switch_To_Phone_Mode()
        {
            // Works like VR_Switch_To_Pc_Mode but records ChangeToPhoneMode, which m_vrAction_Tick
            // sends as MODE.PSTN.
            m_statusCollection.m_skip_VR_Action = false;
            m_vrClose.Enabled = false;
            m_vrClose.Interval = BranoRo.Voice.GetSoundLength(BranoRo.Voice.ChangeToPhoneMode) + 100;
            PlaySound(BranoRo.Voice.ChangeToPhoneMode);
            m_statusCollection.m_VoiceActionType = VR_Action_Type.ChangeToPhoneMode;
            m_vrClose.Enabled = true;
        }

        private void VR_Redial_LastNumber()
        {
            // Calls from other threads are re-run on the UI thread; any exception from Invoke is
            // swallowed and the call ends there.
            if( this.InvokeRequired )
            {
                try
                {
                    this.Invoke(new NoParameterMethod(VR_Redial_LastNumber));
                }
                catch(Exception)
                {
                }

                return;
            }

            m_statusCollection.m_skip_VR_Action = false;
            m_vrClose.Enabled = false;
            // With history, the newest item (index 0) is loaded as the number and m_vrClose gets
            // the prompt length plus 3000. With no history, the RedialEmpty prompt plays, the
            // action is cancelled and only 200 is added.
            if (m_recentCB.Items.Count > 0)
            {                
                this.GetPhoneNumberEventHandler(m_recentCB.Items[0] as string, string.Empty);
                PlaySound(BranoRo.Voice.Redial);
                m_statusCollection.m_VoiceActionType = VR_Action_Type.Redial;
                m_vrClose.Interval = BranoRo.Voice.GetSoundLength(BranoRo.Voice.Redial) + 3000;
                string str = m_recentCB.Items[0].ToString();
                // Shows the contact form of the number when PrepareHistoryDictionary has one. For
                // example, 'Name <Mobile>' becomes 'Name' and 'Mobile' on two lines once ' <'
                // turns into a newline and '>' is dropped.
                if (m_statusCollection.m_recentHistoryDictionary.ContainsKey(str))
                {
                    str = m_statusCollection.m_recentHistoryDictionary[str];
                }                
                m_VRMessageForm.CallingIdentify(Properties.Resources.CallingNumber + "\n" + str.Replace(" <", "\n").Replace(">", string.Empty));
            }
            else
            {
                m_VRMessageForm.Hide();
                PlaySound(BranoRo.Voice.RedialEmpty);
                m_statusCollection.m_VoiceActionType = VR_Action_Type.ActionCancel;
                m_vrClose.Interval = BranoRo.Voice.GetSoundLength(BranoRo.Voice.RedialEmpty) + 200;
            }
            m_vrClose.Enabled = true;
        }

        private void VRMessageFormCancelVR()
        {
            // Stops m_vrAction before anything else so no queued action runs after the user
            // cancels. It then halts recording and playback and plays the cancel prompt.
            m_vrAction.Enabled = false;
            m_vrClose.Enabled = false;
            m_voiceCtrl_VR_Form.Stop();
            m_vaController.StopPlaySound();
            VR_Outgoing_Cancel();
        }

        private void VR_PhoneCallByUserSelected(string phoneNumber, string contactName)
        {
            // Both timers are stopped first because VR_PhoneCall returns at once while m_vrClose
            // is enabled.
            m_vrAction.Enabled = false;
            m_vrClose.Enabled = false;
            m_voiceCtrl_VR_Form.Stop();
            m_vaController.StopPlaySound();
            string phoneType = m_phoneBookTreeView.GetContactTypeName(phoneNumber, contactName);
            VR_PhoneCall(contactName, phoneType);
        }

        private void VR_PhoneCall(string name, string phoneType)
        {
            // A prompt is already counting down on m_vrClose, so a second call request is ignored.
            if(m_vrClose.Enabled == true)
            {
                return;
            }

            m_statusCollection.m_skip_VR_Action = false;
            m_vrClose.Enabled = false;
            // The caller type is stored before mapping. m_vrAction_Tick later turns an Office type
            // back into the Work name for the phone book lookup.
            m_statusCollection.m_vrCallerName = name;
            m_statusCollection.m_vrCallerType = phoneType;
            string phoneType_ori = phoneType;
            // Compares the type, ignoring case, against the resource type names to pick a voice
            // word for the prompt and a display name. Work and Office both become Office; a type
            // that matches none of the four passes through unchanged for both.
            if( !string.IsNullOrEmpty(phoneType) )
            {
                if(phoneType.Equals(Properties.Resources.PhoneNodeWork, StringComparison.InvariantCultureIgnoreCase ) ||
                    phoneType.Equals(Properties.Resources.PhoneNodeOffice, StringComparison.InvariantCultureIgnoreCase) )
                {
                    phoneType_ori = Properties.Resources.PhoneNodeOffice;
                    phoneType = BranoRo.Voice.Office;
                }
                else if( phoneType.Equals(Properties.Resources.PhoneNodeOther, StringComparison.InvariantCultureIgnoreCase) )
                {
                    phoneType = BranoRo.Voice.Other;
                    phoneType_ori = Properties.Resources.PhoneNodeOther;
                }
                else if( phoneType.Equals(Properties.Resources.PhoneNodeMobile, StringComparison.InvariantCultureIgnoreCase) )
                {
                    phoneType = BranoRo.Voice.Mobile;
                    phoneType_ori = Properties.Resources.PhoneNodeMobile;
                }
                else if( phoneType.Equals(Properties.Resources.PhoneNodeHome, StringComparison.InvariantCultureIgnoreCase) )
                {
                    phoneType = BranoRo.Voice.Home;
                    phoneType_ori = Properties.Resources.PhoneNodeHome;
                }
            }

            // The prompt has three newline-separated parts: the calling phrase, the name as
            // ToVRName renders it, and the type. m_vrClose gets the prompt's play duration plus
            // 2800, and m_vrClose_Tick keeps polling past that while the prompt still plays.
            string str = BranoRo.Voice.PhoneCalling + "\n" + BranoRo.ConstVariable.ToVRName(name) + "\n" + phoneType;
            m_vrClose.Interval = BranoRo.Voice.GetPlayDuration(str) + 2800;
            PlaySound(str);

            m_statusCollection.m_VoiceActionType = VR_Action_Type.PhoneCall;
            m_vrClose.Enabled = true;
            m_VRMessageForm.CallingIdentify(Properties.Resources.CallingNumber + "\n" + name + "\n" + phoneType_ori);
        }

        public void VA_Voice(string text)
        {
            PlaySound(text);
        }
        private void m_vrClose_Tick(object sender, EventArgs e)
        {
            // While a call prompt is still playing, the close is put off and checked again every
            // 1000. Each shown starter sets Interval before enabling the timer, so this value does
            // not carry over to the next prompt.
            if (m_statusCollection.m_VoiceActionType == VR_Action_Type.PhoneCall &&
                m_vaController.IsPlaying())
            {
                m_vrClose.Interval = 1000;
                return;
            }

            // Ends the session: it hides the form, stops recording and both timers, sets
            // m_skip_PC_CALL_STATUS_IND and sends the session-stop indication.
            m_VRMessageForm.Hide();
            m_voiceCtrl_VR_Form.Stop();
            m_vrClose.Enabled = false;
            m_vrAction.Enabled = false;
            m_statusCollection.m_skip_PC_CALL_STATUS_IND = true;
            m_controller.SEND_PC_VOICE_RECOG_SESSION_STOP_IND(m_statusCollection.m_currentHeadsetId);
        }

        private void NoPhoneRecordInContact(string contactName)
        {
            // Cancels like VR_Outgoing_Cancel_NotRecognized, but with a fixed 4000 wait and the
            // apology text passed straight to PlaySound.
            m_statusCollection.m_skip_VR_Action = true;
            m_vrClose.Enabled = false;
            m_vrClose.Interval = 4000;
            PlaySound("Sorry I cannot understand.");
            m_statusCollection.m_VoiceActionType = VR_Action_Type.ActionCancel;
            m_vrClose.Enabled = true;
        }

        private void m_incomingVRVATimer_Tick(object sender, EventArgs e)
        {
            // Returning while still enabled makes the timer tick again, 200 apart when
            // m_SayCallFromTimer_Tick armed it, until playback ends; only then is it disabled.
            if (m_vaController.IsPlaying())
            {
                return;
            }
            m_incomingVRVATimer.Enabled = false;
            if (!m_statusCollection.m_isVA_Announce_Broken)
            {
                // For WhoIsCalling, the announce-stop and recognition-start indications are not
                // sent, but the local listener still starts when answering by voice is allowed.
                if (m_statusCollection.m_VoiceActionType != VR_Action_Type.WhoIsCalling)
                {
                    m_controller.SEND_PC_VOICE_ANNOUNCE_STOP_IND(m_statusCollection.m_currentHeadsetId);
                }

                if (m_settingTab.AllowAnswerCallByVR)
                {
                    if (m_statusCollection.m_VoiceActionType != VR_Action_Type.WhoIsCalling)
                    {
                        m_controller.SEND_PC_VOICE_RECOG_START_IND(m_statusCollection.m_currentHeadsetId);
                    }
                    m_voiceCtrl_VR_Form.DelayStartTime = 200;
                    m_vaController.PlayVRNotify();
                    m_voiceCtrl_VR_Form.StartVoiceRecord(VRControl.VR_TYPE.IncomingCommand);
                }
                else
                {
                    // With voice answering off, no listening starts; the action is cleared and
                    // m_should_Announce_CallerId is set.
                    m_statusCollection.m_VoiceActionType = VR_Action_Type.None;
                    m_statusCollection.m_should_Announce_CallerId = true;
                }
            }
        }

        private void m_SayCallFromTimer_Tick(object sender, EventArgs e)
        {
            //VR的Activate是要等播报语言完成之后才能开始，所以在这个地方增加200毫秒的延时
            m_SayCallFromTimer.Enabled = false;
            // Announces the caller at the head of the incoming list, then arms m_incomingVRVATimer
            // at 200 to open recognition after playback. For PSTN the name is said, or the caller
            // type when the name is empty; for example, no name and type 'Mobile' gives
            // PlayCallFrom('Mobile', 'Mobile'), and with both empty nothing is said. An empty list
            // or a broken announcement skips both branches, so the timer is not armed.
            if( !m_statusCollection.m_isVA_Announce_Broken &&
                m_statusCollection.m_IncomingOrderList.Count > 0 && 
                m_statusCollection.m_IncomingOrderList[0] == m_PSTN_IMControl)
            {
                if (m_settingTab.AllowAnnouncePstnCallerId || m_statusCollection.SayCallFromWhomOnce)
                {
                    // The forced announcement is used up here, so it applies to one call only.
                    m_statusCollection.SayCallFromWhomOnce = false;
                    if (m_incomingObj != null)
                    {
                        if (!string.IsNullOrEmpty(m_incomingObj.CallerName) || !string.IsNullOrEmpty(m_incomingObj.CallerType))
                        {
                            string strName = string.IsNullOrEmpty(m_incomingObj.CallerName) ? m_incomingObj.CallerType : m_incomingObj.CallerName ;
                            m_vaController.PlayCallFrom(strName, m_incomingObj.CallerType);
                        }
                    }
                }
                m_incomingVRVATimer.Interval = 200;
                m_incomingVRVATimer.Enabled = true;
            }
            else if( !m_statusCollection.m_isVA_Announce_Broken &&
                     m_statusCollection.m_IncomingOrderList.Count > 0 && 
                     m_statusCollection.m_IncomingOrderList[0] != m_PSTN_IMControl)
            {
                // IM callers are named from m_IM_Control_CallerName with an empty type, when their
                // source allows it or an announcement was forced.
                if( ( m_settingTab.AllowAnnounceSkypeCallerId && m_statusCollection.m_IncomingOrderList[0] == m_skypeIMControl ) ||
                    ( m_settingTab.AllowAnnounceLyncCallerId && m_statusCollection.m_IncomingOrderList[0] == m_lyncIMControl) || 
                    m_statusCollection.SayCallFromWhomOnce )
                {
                    m_statusCollection.SayCallFromWhomOnce = false;
                    m_vaController.PlayCallFrom(m_statusCollection.m_IM_Control_CallerName, string.Empty);
                }
                m_incomingVRVATimer.Interval = 200;
                m_incomingVRVATimer.Enabled = true;
            }
        }

        private void m_vrAction_Tick(object sender, EventArgs e)
        {
            // Disabled on entry so each arming runs once. Deferred IM events (ImRinging,
            // ImControlCallOut) are handled first and bypass the guard below.
            m_vrAction.Enabled = false;
            if( m_statusCollection.m_VoiceActionType == VR_Action_Type.ImRinging )
            {
                OnInComingCallRinging(m_statusCollection.m_delayToProcessImControl);
                return;
            }
            else if(m_statusCollection.m_VoiceActionType == VR_Action_Type.ImControlCallOut )
            {
                OnOutgoingCallRouting(m_statusCollection.m_delayToProcessImControl);
                return;
            }
            // No voice action runs while it is skipped, while either line is connected, while a
            // call is incoming or queued, or while any IM control still has a call.
            if (m_statusCollection.m_skip_VR_Action ||
                m_statusCollection.m_isPCLineConnected ||
                m_statusCollection.m_isPSTNLineConnected ||
                m_statusCollection.m_hasIncomingCall ||
                m_statusCollection.m_IncomingOrderList.Count > 0 ||
                !m_skypeIMControl.IsAllCallOff() ||
                !m_lyncIMControl.IsAllCallOff() ||
                !m_PSTN_IMControl.IsAllCallOff() )
            {
                return;
            }

            // Redial reloads the newest history item and dials, and the mode actions send
            // PC_MODE_REQ. A PhoneCall dials only when the phone book has a number for the stored
            // name and type; otherwise nothing happens.
            if (m_statusCollection.m_VoiceActionType == VR_Action_Type.Redial)            
            {
                if (m_recentCB.Items.Count > 0)
                {
                    this.GetPhoneNumberEventHandler(m_recentCB.Items[0] as string, string.Empty);
                }
                m_dialBtn_Click(null, EventArgs.Empty);
            }
            else if (m_statusCollection.m_VoiceActionType == VR_Action_Type.ChangeToPcMode)
            {
                m_controller.SEND_PC_MODE_REQ(BranoRo.MODE.USB_PSTN);
            }
            else if (m_statusCollection.m_VoiceActionType == VR_Action_Type.ChangeToPhoneMode)
            {
                m_controller.SEND_PC_MODE_REQ(BranoRo.MODE.PSTN);
            } 
            else if (m_statusCollection.m_VoiceActionType == VR_Action_Type.PhoneCall)
            {
                string type = m_statusCollection.m_vrCallerType;
                if(m_statusCollection.m_vrCallerType.Equals(Properties.Resources.PhoneNodeOffice, StringComparison.InvariantCultureIgnoreCase) )
                {
                    type = Properties.Resources.PhoneNodeWork;
                }
                string phoneNumber = m_phoneBookTreeView.GetPhoneContactNumber(m_statusCollection.m_vrCallerName, type);
                if( !string.IsNullOrEmpty(phoneNumber) )
                {
                    // The dial uses the phone book's original contact name in place of the spoken
                    // name held in m_vrCallerName.
                    GetPhoneNumberEventHandler(phoneNumber, m_phoneBookTreeView.GetOriginalContactName(m_statusCollection.m_vrCallerName)) ;
                    m_dialBtn_Click(null, EventArgs.Empty);
                }
            }
        }

        private void m_incomingVR_Action_Tick(object sender, EventArgs e)
        {
            // Clears m_isVA_Announce_Session_Cmd_Sent and disables itself on entry, so one arming
            // gives one pass.
            m_statusCollection.m_isVA_Announce_Session_Cmd_Sent = false;
            m_incomingVR_Action.Enabled = false;
            //只有跟细边有连接的时候，才会做如下操作。
            if (!m_statusCollection.m_isVA_Announce_Broken &&
                m_statusCollection.m_IncomingOrderList.Count > 0 &&
                !m_statusCollection.m_isPSTNLineConnected && 
                !m_statusCollection.m_isPCLineConnected)
            {
                if (m_statusCollection.m_VoiceActionType == VR_Action_Type.AnswerIncomingCall)
                {
                    // Answering sets SayCallConnected and asks the controller to go off-hook on
                    // the current headset.
                    m_statusCollection.SayCallConnected = true;
                    m_controller.SEND_PC_HS_OFFHOOK_REQ(m_statusCollection.m_currentHeadsetId);
                }
                else if (m_statusCollection.m_VoiceActionType == VR_Action_Type.MuteIncomingCall)
                {
                    // The PSTN line is muted by clicking hold. An IM call is muted through
                    // OnIncomingCallMute and then removed from the head of the list, with the
                    // count checked again before removal.
                    if (m_statusCollection.m_IncomingOrderList[0] == m_PSTN_IMControl)
                    {
                        m_holdBtn_Click(m_holdBtn, EventArgs.Empty);
                    }
                    else
                    {
                        OnIncomingCallMute(m_statusCollection.m_IncomingOrderList[0]);
                        if (m_statusCollection.m_IncomingOrderList.Count > 0)
                        {
                            m_statusCollection.m_IncomingOrderList.RemoveAt(0);
                        }
                    }
                }
                else if (m_statusCollection.m_VoiceActionType == VR_Action_Type.DeclineIncomingCall)
                {
                    if (m_statusCollection.m_IncomingOrderList[0] == m_PSTN_IMControl)
                    {
                        m_holdBtn_Click(m_holdBtn, EventArgs.Empty);
                    }
                    else
                    {
                        // Only an IMControl can be declined here; any other type at the head is
                        // left alone.
                        IMControl imControl = m_statusCollection.m_IncomingOrderList[0] as IMControl;
                        if (imControl != null)
                        {
                            imControl.DeclineIncomingCall();
                        }
                    }
                }
            }
            
            // These actions run whether or not the guard above held: deferred button clicks, and
            // IM events processed with m_delayToProcessImControl.
            if( m_statusCollection.m_VoiceActionType == VR_Action_Type.AnswerButtonClicked )
            {
                m_dialBtn_Click(null, EventArgs.Empty);
            }
            else if( m_statusCollection.m_VoiceActionType == VR_Action_Type.MuteButtonClicked )
            {
                m_holdBtn_Click(m_holdBtn, EventArgs.Empty);
            }
            else if(m_statusCollection.m_VoiceActionType == VR_Action_Type.ImControlCallStarted )
            {
                OnCallStarted(m_statusCollection.m_delayToProcessImControl);
            }
            else if(m_statusCollection.m_VoiceActionType == VR_Action_Type.ImControlCallOut )
            {
                OnOutgoingCallRouting(m_statusCollection.m_delayToProcessImControl);
            }
            else if(m_statusCollection.m_VoiceActionType == VR_Action_Type.IncomingImControlExpired )
            {
                OnInComingCallExpired(m_statusCollection.m_delayToProcessImControl);
            }
            else if(m_statusCollection.m_VoiceActionType == VR_Action_Type.IncomingImControlRefused )
            {
                OnCallEnded(m_statusCollection.m_delayToProcessImControl);
            }

            // Always reset so each recorded action is carried out only once.
            m_statusCollection.m_VoiceActionType = VR_Action_Type.None;
        }

        private void button44_Click(object sender, EventArgs e)
        {
            // Hides the dialer and sizes the window to a 1250 client width plus frame, while the
            // height of 725 includes the frame. The window is then centred in the primary screen's
            // working area using the new size.
            m_dialerPanel.Visible = false;
            this.Width = 1250 + (this.Width - this.ClientRectangle.Width);
            this.Height = 725;
            this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
            this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2; 
        }

        private void button45_Click_1(object sender, EventArgs e)
        {
            m_dialerPanel.Visible = true;
            // Shows the dialer with a 501 by 600 client area plus frame. The position is worked
            // out from the new size before that size is applied; for example, a working area 1920
            // wide and a total width of 517 give Left (1920 - 517) / 2 = 701.
            int newWidth = 501 + (this.Width - this.ClientRectangle.Width);
            int newHeight = 600 + (this.Height - this.ClientRectangle.Height);
            this.Left = (Screen.PrimaryScreen.WorkingArea.Width - newWidth) / 2;
            this.Top = (Screen.PrimaryScreen.WorkingArea.Height - newHeight) / 2; 
            this.Width = newWidth;
            this.Height = newHeight;
        }

        public void SetToTestMode()
        {
            // Shows the test button and routes controller log output into listBox1 through Log.
            button44.Visible = true;
            button44.BringToFront();

            m_controller.Logger += Log;
        }

        private void Log(object data)
        {
            // Non-string or empty data is dropped; strings go on to Log(string).
            string str = data as string;
            if( !string.IsNullOrEmpty(str) )
            {
                Log(str);
            }
        }

        private void Log(string str)
        {
            // Log can be called from any thread; off the UI thread it re-invokes itself there and
            // swallows any exception from Invoke.
            if( this.InvokeRequired )
            {
                try
                {
                    this.Invoke(new ParameterMethod(Log), str);
                }
                catch(Exception)
                {
                    
                }

                return;
            }
            // Each entry is stamped with the local time, and the newest is selected so the list
            // scrolls to it.
            listBox1.Items.Add(DateTime.Now.ToString() + " --> " + str);
            listBox1.SelectedIndex = listBox1.Items.Count - 1;
        }
        
        private void button46_Click(object sender, EventArgs e)
        {
            // Writes every log line to the chosen file, one per line. A failure is shown in a
            // message box, and the using block closes the writer either way.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (StreamWriter stream = new StreamWriter(saveFileDialog1.FileName))
                    {
                        foreach (string str in listBox1.Items)
                        {
                            stream.WriteLine(str);
                        }                            
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }                
            }
        }

        private void m_minimizeBtn_Click(object sender, EventArgs e)
        {
            // Closes without setting m_allowQuit, unlike m_closeBtn_Click, which sets it first.
            Close();
        }

        private void m_closeBtn_Click(object sender, EventArgs e)
        {
            m_allowQuit = true; 
            Close();
        }

        private void m_PlayPcLineRingerTimer_Tick(object sender, EventArgs e)
        {
            // Runs once per arming. It acts only when an IM call heads the incoming list and Skype
            // or Lync has a call up: it stops the ring timer, clears m_IsRinging, sends RING_OFF
            // then RING_EXPIRE, and plays the PC-line ringer.
            m_PlayPcLineRingerTimer.Enabled = false;
            if (m_statusCollection.m_IncomingOrderList.Count > 0 &&
                m_statusCollection.m_IncomingOrderList[0] != m_PSTN_IMControl)
            {
                //媒体外呼
                if (!m_skypeIMControl.IsAllCallOff() || !m_lyncIMControl.IsAllCallOff())
                {
                    m_ringTimer.Enabled = false;
                    m_statusCollection.m_IsRinging = false;

                    m_controller.SEND_PC_RING_IND(BranoRo.RING_STATUS.RING_OFF);
                    //为了闪灯。。。。。
                    m_controller.SEND_PC_RING_IND(BranoRo.RING_STATUS.RING_EXPIRE);
                    PlayPcLineRinger();
                }
            }
        }

        private void PrepareHistoryDictionary()
        {
            // Rebuilds the map from each recent item to its display text. A number with a contact
            // becomes 'Name <Type>', and a number with no contact, which GetContactName returns
            // unchanged, maps to itself. A contact whose type name equals the number gets no
            // entry.
            m_statusCollection.m_recentHistoryDictionary.Clear();
            foreach (string str in m_recentCB.Items)
            {                
                string contactName = m_phoneBookTreeView.GetContactName(str);
                if (!contactName.Equals(str, StringComparison.InvariantCultureIgnoreCase))
                {
                    string contactType = m_phoneBookTreeView.GetContactTypeName(str, contactName);
                    if (!contactType.Equals(str, StringComparison.InvariantCultureIgnoreCase))
                    {
                        m_statusCollection.m_recentHistoryDictionary.Add(str, contactName + " <" + contactType + ">");
                    }
                }
                else
                {
                    m_statusCollection.m_recentHistoryDictionary.Add(str, str);
                }
            }
        }

        private void m_recentCB_DropDown(object sender, EventArgs e)
        {
            // Rebuilds the map first so widths are measured on the current display text. The
            // drop-down becomes as wide as the widest entry; items without an entry are not
            // measured, and an empty list gets a width of 1.
            this.PrepareHistoryDictionary();
            System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(this.Handle);
            float maxWidth = 0;
            System.Drawing.SizeF s;
            foreach (string tempStr in m_recentCB.Items)
            {
                if( m_statusCollection.m_recentHistoryDictionary.ContainsKey(tempStr))
                {
                    s = g.MeasureString(m_statusCollection.m_recentHistoryDictionary[tempStr], m_recentCB.Font);
                    if (s.Width > maxWidth)
                    {
                        maxWidth = s.Width;
                    }
                }
                
            }
            if (m_recentCB.Items.Count <= 0)
            {
                maxWidth = 1;
            }
            m_recentCB.DropDownWidth = (int)maxWidth;
            g.Dispose();
        }

        private void m_recentCB_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The item is owner-drawn, background first; index -1 means there is no item, so only
            // the background is drawn.
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            string tempStr = m_recentCB.Items[e.Index].ToString();
            // Shows the mapped display text, and falls back to the raw item when the lookup throws
            // for a missing key.
            try
            {
                tempStr = m_statusCollection.m_recentHistoryDictionary[m_recentCB.Items[e.Index].ToString()];
            }
            catch
            { }
            // Selected items, with or without the accelerator and focus-rectangle flags, are drawn
            // in white and every other state in black, starting at the left edge.
            if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect | DrawItemState.Selected)
                || e.State == DrawItemState.Selected)
            {
                e.Graphics.DrawString(tempStr, m_recentCB.Font, System.Drawing.Brushes.White, 0, e.Bounds.Y);
            }
            else
            {
                e.Graphics.DrawString(tempStr, m_recentCB.Font, System.Drawing.Brushes.Black, 0, e.Bounds.Y);
            }
        }

        private void m_recentCBTimer_Tick(object sender, EventArgs e)
        {
            // Runs once per arming and clears the combo's text.
            m_recentCBTimer.Enabled = false;
            m_recentCB.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal; base.Dispose runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
                // Mono's container does not hold the tray icon; left to its finalizer, it outlives the display.
                m_notifyIcon.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
