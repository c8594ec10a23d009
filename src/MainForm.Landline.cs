/*
 * Implements the landline (PSTN) side of the main window, along with headset mute toggles,
 * call-log search and clearing, dialer helpers, phone-book search, main-tab switching,
 * popup-window actions and the handlers that react when IM calls end, become ready or are all
 * held. Handlers read shared call state from m_statusCollection and send requests to the base
 * through m_controller. Several buttons keep their on/off state in Tag as 0 or 1. A firmware
 * upgrade starts in button32_Click, which opens the file, sizes the progress bar and starts a
 * thread running RunFirmwareUpdate. That thread sends the patch header and then 54-byte blocks,
 * waiting for a reply after each send, and updates the window only through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using BranoRo;
using VelvoNix.SettingControl;
using VelvoNix.ImControl;
using System.Resources;
using System.IO;
using System.Media;
using VelvoNix.ButtonCtrl;

namespace VelvoNix
{
    public partial class MainForm : Form
    {
        #region Landline Events
        /// <summary>
        /// Copies the double-clicked log entry's number into the dial box, but only while no PSTN
        /// call is connected, so an active call's dialer text is not replaced.
        /// </summary>
        private void m_historyLogView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_historyLogView.SelectedItem != null)
            {
                PhoneLogData pldata = m_historyLogView.SelectedItem as PhoneLogData;
                if (pldata != null && !m_statusCollection.m_isPSTNLineConnected)
                {
                    m_recentCB.Text = pldata.PhoneNumber;
                    m_recentCB.Focus();
                    // Putting the caret after the last character lets the user keep typing digits
                    // onto the copied number.
                    m_recentCB.SelectionStart = m_recentCB.Text.Length;
                }
            }
        }
        #endregion

        #region Headset Control

        private void m_speakerBtn_Click(object sender, EventArgs e)
        {
            // Tag is set to int values below, and the string "0" is only ever compared, so
            // comparing through ToString treats an int 0 and a string "0" the same. Tag 0 means
            // the speaker is on, so a click mutes it and stores 1.
            if (m_speakerBtn.Tag.ToString().Equals("0"))
            {
                m_speakerBtn.Image = Properties.Resources.New_HS_Off;
                m_speakerBtn.Tag = 1;
                m_controller.SEND_PC_HS_SPK_MUTE_REQ_T(m_statusCollection.m_currentHeadsetId);
            }
            else
            {
                m_speakerBtn.Image = Properties.Resources.New_HS_On;
                m_speakerBtn.Tag = 0;
                m_controller.SEND_PC_HS_SPK_UNMUTE_REQ_T(m_statusCollection.m_currentHeadsetId);
            }
        }

        private void m_micBtn_Click(object sender, EventArgs e)
        {
            // Same Tag toggle as the speaker button: 0 means the mic is live, so this click sends
            // the mute request and switches the icon.
            if (m_micBtn.Tag.ToString().Equals("0"))
            {
                m_controller.SEND_PC_HS_MUTE_REQ(m_statusCollection.m_currentHeadsetId);
                m_micBtn.Image = Properties.Resources.New_HS_Mic; 
                m_micBtn.Tag = 1;
            }
            else
            {
                m_controller.SEND_PC_HS_UNMUTE_REQ(m_statusCollection.m_currentHeadsetId);
                m_micBtn.Image = Properties.Resources.New_HS_MIC_On; 
                m_micBtn.Tag = 0;
            }
        }
        #endregion

        #region Landline APIs

        /// <summary>
        /// Clamps the missed-call count for display, shows or hides the badge, and, when no call is
        /// ringing, picks the status message and landline icon. For example, 150 shows "99", and 0
        /// or a negative count hides the badge.
        /// </summary>
        public void UpdateBadge(int missedCount)
        {
            if (missedCount >= 99)
                missedCount = 99;
            m_badgePic.Text = missedCount.ToString();
            if (missedCount <= 0)
                m_badgePic.Visible = false;
            else
                m_badgePic.Visible = true;
            // An incoming call owns the status area, so none of the messages below are shown while
            // one rings.
            if (!m_statusCollection.m_hasIncomingCall)
            {
                // A visible badge takes priority over the idle message. The idle or line-state
                // message is shown only when there are no missed calls and no PSTN call is
                // connected.
                if (m_badgePic.Visible)
                    m_PSTN_IMControl.ShowMissedCallMessage(m_badgePic.Text);
                else if (!m_statusCollection.m_isPSTNLineConnected)
                {
                    if (m_statusCollection.m_baseStatus.pstn_line_available == BranoRo.BOOL.CMW_TRUE)
                    {
                        //Two colors case
                        m_PSTN_IMControl.ShowMessage(Properties.Resources.HeadSetIdle);
                        m_landlineShortCut.Image = Properties.Resources.New_People_On;
                    }
                    else if (m_statusCollection.m_baseStatus.mode == MODE.LIFTER || m_statusCollection.m_baseStatus.mode == MODE.USB_LIFTER)
                    {
                        //Handset and speakphone case
                        m_PSTN_IMControl.ShowMessage(Properties.Resources.HeadSetIdle);
                        m_landlineShortCut.Image = Properties.Resources.New_People_On;
                    }
                    else
                    {
                        //One color case
                        string statusMessage = m_PSTN_IMControl.CanVisualAlert
                            ? Properties.Resources.PSTN_LINE_NOT_PLUGIN
                            : string.Empty;

                        m_landlineShortCut.Image = Properties.Resources.New_People_Off;
                        m_PSTN_IMControl.ShowMessage(statusMessage);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// One-shot cleanup after a call: the timer disables itself first so this runs once per
        /// start. It refreshes the landline icon from line availability, then clears the call
        /// display if the line is idle.
        /// </summary>
        private void m_cleanerTimer_Tick(object sender, EventArgs e)
        {
            m_cleanerTimer.Enabled = false;

            //Two colors case
            if (m_statusCollection.m_baseStatus.pstn_line_available == BranoRo.BOOL.CMW_TRUE)
            {
                m_landlineShortCut.Image = Properties.Resources.New_People_On;
            }
            //One color case
            else
            {
                // In the one-colour case this message can be replaced straight away by the idle or
                // missed-call message below, when no call is connected or ringing.
                string statusMessage = m_PSTN_IMControl.CanVisualAlert
                    ? Properties.Resources.PSTN_LINE_NOT_PLUGIN
                    : string.Empty;

                m_landlineShortCut.Image = Properties.Resources.New_People_Off;
                m_PSTN_IMControl.ShowMessage(statusMessage);
            }

            if (!m_statusCollection.m_isPSTNLineConnected && !m_statusCollection.m_hasIncomingCall)
            {
                m_phoneNumber.Text = string.Empty;
                m_personName.Text = string.Empty;
                m_landlineLcdBoard.Text = string.Empty;
                if (m_badgePic.Visible)
                    m_PSTN_IMControl.ShowMissedCallMessage(m_badgePic.Text);
                else
                    m_PSTN_IMControl.ShowMessage(Properties.Resources.HeadSetIdle);
            }

        }

        #region Landline Call Log

        /// <summary>
        /// Replaces any open LogEditView in the call-log panel with a deletion-confirm overlay that
        /// covers the whole panel. Confirming it raises ClearHistory, which runs
        /// ClearAllLogHistory.
        /// </summary>
        private void m_clearLogBtn_Click(object sender, EventArgs e)
        {
            Control lValue = null;
            // The match is removed only after the loop, because removing from Controls while
            // enumerating it would break the foreach. If several LogEditViews were present, only
            // the last one found is removed.
            foreach (Control c in m_callLogPanel.Controls)
            {
                if (c is LogEditView)
                    lValue = c;
            }
            if (lValue != null)
                m_callLogPanel.Controls.Remove(lValue);
            DeletionConfirm confirm = new DeletionConfirm(Properties.Resources.ClearHistoryComfirmMessage);
            confirm.ClearHistory += ClearAllLogHistory;

            confirm.Left = 0;
            confirm.Top = m_callLogTabPanel.Top;
            confirm.Width = m_callLogPanel.Width;
            confirm.Height = m_callLogPanel.Height;
            m_callLogPanel.Controls.Add(confirm);
            confirm.BringToFront();
        }
        
        /// <summary>
        /// Clears the log view, zeroes the stored missed-call count and calls UpdateBadge(0), which
        /// hides the badge and refreshes the idle message.
        /// </summary>
        public void ClearAllLogHistory()
        {
            m_historyLogView.ClearAllLogHistory();
            m_statusCollection.MissedCallNumber = 0;
            UpdateBadge(0);
        }

        private void m_searchLogTextBox_TextChanged(object sender, EventArgs e)
        {
            // With Tag "0", each edit shows the clear label for non-empty text and arms
            // m_searchLogTimer, so the search runs on its tick. Unlike the contact search, the
            // timer is not stopped first, so a countdown already running keeps going. Any other
            // Tag resets the view and searches for an empty string.
            if (m_searchLogTextBox.Tag.ToString().Equals("0"))
            {
                m_clearSearchlogLabel.Visible = m_searchLogTextBox.Text.Length > 0;
                m_searchLogTimer.Enabled = true;
            }
            else
            {
                HideEmptyLogView();
                m_historyLogView.Search(string.Empty);
            }
        }

        /// <summary>
        /// Runs the deferred log search once, since the timer disables itself. When nothing
        /// matches, a blank or whitespace-only query shows the plain empty view and any other query
        /// shows the search-empty message formatted with the typed text.
        /// </summary>
        private void m_searchLogTimer_Tick(object sender, EventArgs e)
        {
            m_searchLogTimer.Enabled = false;
            HideEmptyLogView();
            int count = m_historyLogView.Search(m_searchLogTextBox.Text);

            if (count <= 0)
            {
                if (String.IsNullOrEmpty(m_searchLogTextBox.Text.Trim()))
                {
                    ShowEmptyLogView();
                }
                else
                    ShowEmptyLogView(String.Format(Properties.Resources.MsgSearchEmpty, m_searchLogTextBox.Text));
            }
        }
        #endregion

        #region LandLine Info
        /// <summary>
        /// Switches to the phone-book tab through its click handler before opening the add-contact
        /// view prefilled with the dialer text.
        /// </summary>
        private void m_dialerAddContactBtn_Click(object sender, EventArgs e)
        {
            PrepareBufferDisplay();
            m_phoneBookTab_Click(null, EventArgs.Empty);
            m_phoneBookTreeView.CreateAddContact(m_recentCB.Text);
        }

        private void m_formatNumberBtn_Click(object sender, EventArgs e)
        {
            PrepareBufferDisplay();
            string number = m_recentCB.Text;
            // Dashes are stripped first, so an already formatted number such as "555-1234" is
            // reformatted from "5551234" using the configured home code.
            number = number.Replace("-", string.Empty);

            m_recentCB.Text = FormatPhoneNumber.GetFormatString(number, m_settingTab.HomeCode);
        }

        private void m_clearBtn_Click(object sender, EventArgs e)
        {
            PrepareBufferDisplay();

            m_phoneNumber.Text = string.Empty;
            m_recentCB.Text = string.Empty;
            m_recentCB.Focus();
        }
        #endregion

        #region Firmware Upgrade

        private UInt16 GetFirmwareSize()
        {
            // The base takes the size in 16 bits; button32_Click refuses a larger file.
            return (UInt16)m_firmwareStream.Length;
        }

        /// <summary>
        /// Hashes from the stream's current position to its end. RunFirmwareUpdate calls this on a
        /// freshly opened stream, before GetFirmwareBlocks moves the position.
        /// </summary>
        private byte[] GetFirmwareMD5()
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            return md5.ComputeHash(m_firmwareStream);
        }

        /// <summary>
        /// Splits the whole file into 54-byte blocks plus a shorter tail. The strict &lt; leaves a
        /// final full block to the tail branch: 108 bytes give two 54-byte blocks, 100 bytes give
        /// 54 and 46, and an empty file gives no blocks.
        /// </summary>
        private List<byte[]> GetFirmwareBlocks()
        {
            // Rewinding is required because GetFirmwareMD5 has already read the stream to its end.
            m_firmwareStream.Position = 0;
            List<byte[]> result = new List<byte[]>();
            int cursor = 0;
            while (cursor + 54 < m_firmwareStream.Length)
            {
                byte[] block = new byte[54];
                m_firmwareStream.Read(block, 0, block.Length);
                cursor += 54;
                result.Add(block);
            }
            if (m_firmwareStream.Length - cursor > 0)
            {
                byte[] block = new byte[m_firmwareStream.Length - cursor];
                m_firmwareStream.Read(block, 0, block.Length);
                result.Add(block);
            }
            return result;
        }

        /// <summary>
        /// Formats each byte as two uppercase hex digits followed by a space for the log, so {0x0A,
        /// 0xFF} becomes "0A FF " with a trailing space.
        /// </summary>
        private string ToHexString(byte[] data)
        {
            StringBuilder builder = new StringBuilder();
            foreach (byte value in data)
            {
                builder.Append(value.ToString("X2"));
                builder.Append(" ");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Runs on the worker thread started by button32_Click, so every UI change goes through
        /// this.Invoke. It sends the patch header and waits for PC_PATCH_CFM. Only if the base
        /// reports ready does it send each block, stopping at the first reply whose result is not
        /// CMW_TRUE or whose BlockId is not the block just sent. Success is then judged from
        /// PC_PATCH_FINISH_IND_Result.
        /// </summary>
        private void RunFirmwareUpdate()
        {
            bool shouldStop = false;
            int timeout = 10000;

            UInt16 firmwareSize = GetFirmwareSize();
            byte[] firmwareMD5 = GetFirmwareMD5();
            List<byte[]> firmwareBlocks = GetFirmwareBlocks();

            // The status is reset before each request, and PrepareWaiting is given the reply's
            // message id before the request is sent. Each wait is bounded by the 10000 ms timeout.
            m_firmwareStatus.Reset();
            this.Invoke(new ParameterMethod(Log), new object[] { " [PC_PATCH_REQ] patch_size=" + firmwareSize.ToString() + ", Md5=" + ToHexString(firmwareMD5) });
            PrepareWaiting(BranoRo.MESSAGE_ID.PC_PATCH_CFM);
            m_controller.SEND_PC_PATCH_REQ(firmwareSize, firmwareMD5);
            WaitForReturn(timeout);
            if (m_firmwareStatus.IsBaseReadyToUpgrade)
            {
                // The block id is a UInt16 and is compared with the BlockId echoed in
                // PC_PATCH_RES. The progress bar steps once per block.
                for (UInt16 i = 0; i < firmwareBlocks.Count; ++i)
                {
                    this.Invoke(new NoParameterMethod(StepProgressBar));
                    byte[] block = firmwareBlocks[i];
                    m_firmwareStatus.Reset();
                    PrepareWaiting(BranoRo.MESSAGE_ID.PC_PATCH_RES);
                    m_controller.SEND_PC_PATCH_IND_T(i, block);
                    this.Invoke(new ParameterMethod(Log), new object[] { " [PC_PATCH_IND] BlockId=" + i.ToString() + " Data=" + ToHexString(block) });
                    WaitForReturn(timeout);
                    this.Invoke(new ParameterMethod(Log), new object[] { " [PC_PATCH_RES] Result=" + Enum.GetName(typeof(BranoRo.BOOL), m_firmwareStatus.PC_PATCH_RES_Result) + " BlockID=" + m_firmwareStatus.PC_PATCH_RES_BlockId.ToString() });
                    if (m_firmwareStatus.PC_PATCH_RES_Result != BOOL.CMW_TRUE || m_firmwareStatus.PC_PATCH_RES_BlockId != i)
                    {
                        shouldStop = true;
                        break;
                    }
                }
                if (!shouldStop)
                {
                    PrepareWaiting(BranoRo.MESSAGE_ID.PC_PATCH_FINISH_IND);
                    // After the last block, the bar steps once a second for as long as
                    // m_workingThread is alive. The extra firmwareSize / 100 + 10 steps reserved
                    // in button32_Click cover this wait.
                    while (m_workingThread != null && m_workingThread.IsAlive)
                    {
                        this.Invoke(new NoParameterMethod(StepProgressBar));
                        Thread.Sleep(1000);
                    }
                }
            }
            firmwareBlocks.Clear();
            // Fills the bar before the result is shown, whichever path was taken, including a base
            // that was not ready or a failed block.
            this.Invoke(new NoParameterMethod(UpgradeProcessDone));
            if (m_firmwareStatus.PC_PATCH_FINISH_IND_Result == BOOL.CMW_TRUE)
            {
                // The reset request is sent only after a successful finish indication.
                m_controller.SEND_PC_RESET_REQ();
                this.Invoke(new NoParameterMethod(UpgradeSuccess));
            }
            else
            {
                this.Invoke(new NoParameterMethod(UpgradeFailure));
            }
            this.Invoke(new ParameterMethod(Log), new object[] { " [PC_PATCH_FINISH_IND] Result=" + Enum.GetName(typeof(BranoRo.BOOL), m_firmwareStatus.PC_PATCH_FINISH_IND_Result) });

        }  

        private void InitializeProgressBar(int max)
        {
            m_frmUpgradeProgressBar.Maximum = max;
            m_frmUpgradeProgressBar.Value = 0;
        }

        private void StepProgressBar()
        {
            m_frmUpgradeProgressBar.PerformStep();
        }

        private void UpgradeProcessDone()
        {
            m_frmUpgradeProgressBar.Value = m_frmUpgradeProgressBar.Maximum;
        }

        /// <summary>
        /// Both outcome handlers close and null m_firmwareStream, so a later upgrade opens a new
        /// stream in button32_Click.
        /// </summary>
        private void UpgradeSuccess()
        {
            m_firmwareUpgradeLabel.Text = "Firmware upgrade successful.";
            m_firmwareUpdateOk.Visible = true;
            m_firmwareStream.Close();
            m_firmwareStream = null;
        }

        private void UpgradeFailure()
        {
            m_firmwareUpgradeLabel.Text = "Firmware upgrade unsucessful";
            m_firmwareUpdateOk.Visible = true;
            m_firmwareStream.Close();
            m_firmwareStream = null;
        }

        private void m_firmwareUpdateOk_Click(object sender, EventArgs e)
        {
            m_firmwarePanel.Visible = false;
            button44_Click(null, EventArgs.Empty);
            // Puts the label text back for the next upgrade, after the panel is hidden and
            // button44_Click is called.
            m_firmwareUpgradeLabel.Text = "Firmware is upgrading ......";
        }

        /// <summary>
        /// Opens the chosen file for reading, shows the firmware panel fitted to the window and
        /// centred on the primary screen, then starts the upgrade thread.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                m_firmwareStream = new FileStream(openFileDialog1.FileName,
                    FileMode.Open,
                    FileAccess.Read,
                    FileShare.Read);

                m_firmwarePanel.Left = 0;
                m_firmwarePanel.Top = 0;

                //form client area size will be changed when changing the border style
                this.Width = m_firmwarePanel.Width + (this.Width - this.ClientRectangle.Width);
                // The difference between Width and ClientRectangle.Width is the border and title
                // size, so adding it makes the client area exactly the panel's size.
                this.Height = m_firmwarePanel.Height + (this.Height - this.ClientRectangle.Height);

                m_firmwarePanel.Visible = true;
                m_firmwarePanel.BringToFront();
                this.Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
                this.Top = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
                // A size the base cannot be told fails at once, before anything is sent.
                if (m_firmwareStream.Length > UInt16.MaxValue)
                {
                    UpgradeFailure();
                    return;
                }
                UInt16 firmwareSize = GetFirmwareSize();
                // Block count is the size divided by 54, rounded up. For 100 bytes that is 2
                // blocks, and the bar maximum becomes 2 + 100 / 100 + 10 = 13.
                int blockCount = firmwareSize / 54;
                blockCount = firmwareSize % 54 > 0 ? (blockCount + 1) : blockCount;
                InitializeProgressBar(blockCount + firmwareSize / 100 + 10);
                ThreadStart ts = new ThreadStart(RunFirmwareUpdate);
                Thread th = new Thread(ts);
                th.Start();
            }
        }
        #endregion

        #region PhoneBookBookTreeView

        /// <summary>
        /// While the phone-book tree shows a panel, import, add and search are disabled. PanelHided
        /// enables them again.
        /// </summary>
        private void m_phoneBookTreeView_PanelShowed()
        {
            m_outlookImportBtn.Enabled = false;
            m_addContactBtn.Enabled = false;
            m_SearchTB.Enabled = false;
        }

        private void m_phoneBookTreeView_PanelHided()
        {
            m_outlookImportBtn.Enabled = true;
            m_addContactBtn.Enabled = true;
            m_SearchTB.Enabled = true;
        }

        private void m_outlookImportBtn_Click(object sender, EventArgs e)
        {
            m_phoneBookTreeView.ImportFromOutlook();
        }

        private void m_addContactBtn_Click(object sender, EventArgs e)
        {
            // Tag "1" on the search box creates an empty contact. Otherwise the typed search text
            // becomes the new contact's number, after the search is cleared through its label's
            // click handler.
            if (m_SearchTB.Tag.ToString().Equals("1"))
            {
                //Create Add contact view without phone number
                m_phoneBookTreeView.CreateAddContact(string.Empty);
            }
            else
            {
                string phoneNumber = m_SearchTB.Text;

                //Remove the search contact control
                m_clearSearchTBLabel_Click(null, EventArgs.Empty);

                //Create Add contact view with phone number
                m_phoneBookTreeView.CreateAddContact(phoneNumber);
            }
        }

        #region Search Contact
        private void m_SearchTB_TextChanged(object sender, EventArgs e)
        {
            // Toggling Enabled off and on restarts the WinForms timer, so the search runs one
            // interval after the last keystroke. With any other Tag, an empty search is run only
            // once m_isLoaded is set.
            if (m_SearchTB.Tag.ToString().Equals("0"))
            {
                m_clearSearchTBLabel.Visible = m_SearchTB.Text.Length > 0;
                m_searchTimer.Enabled = false;
                m_searchTimer.Enabled = true;
            }
            else
            {
                if (m_isLoaded)
                    m_phoneBookTreeView.SearchContact(string.Empty);
            }
        }

        /// <summary>
        /// Skips the search while the add button is disabled, which happens while a phone-book
        /// panel is shown.
        /// </summary>
        private void m_searchTimer_Tick(object sender, EventArgs e)
        {
            m_searchTimer.Enabled = false;
            if (m_addContactBtn.Enabled)
            {
                m_phoneBookTreeView.SearchContact(m_SearchTB.Text);
            }

        }

        #endregion
        #endregion

        #region General Timer
        /// <summary>
        /// Adds one second to the call duration on each tick; the interval is set to 1000 ms every
        /// time. While a call is waiting, the count still grows but the display is not updated.
        /// </summary>
        private void m_durationCounter_Tick(object sender, EventArgs e)
        {
            m_durationCounter.Interval = 1000;
            m_statusCollection.m_wholeDuration += 1;
            if (m_statusCollection.m_hasCallWaiting)
            {
                return;
            }
            if (m_endCalltimer.Enabled)
            {
                // For example, 3725 s gives hours 1, remainder 125, mins 2 and seconds 5, shown as
                // "01:02:05". "d2" pads to two digits but does not cap, so 100 or more hours print
                // three digits.
                int hours = m_statusCollection.m_wholeDuration / 3600;
                int remainder = m_statusCollection.m_wholeDuration % 3600;
                int mins = remainder / 60;
                int seconds = m_statusCollection.m_wholeDuration - (hours * 3600 + mins * 60);
                // The only difference between the branches is which first-line layout of the IM
                // control receives the time, chosen by whether the end-call timer is running.
                m_landlineLcdBoard.Text = m_PSTN_IMControl.ShowTimeOnFirstLine(hours.ToString("d2") + ":" + mins.ToString("d2") + ":" + seconds.ToString("d2"));
            }
            else
            {
                int hours = m_statusCollection.m_wholeDuration / 3600;
                int remainder = m_statusCollection.m_wholeDuration % 3600;
                int mins = remainder / 60;
                int seconds = m_statusCollection.m_wholeDuration - (hours * 3600 + mins * 60);
                m_landlineLcdBoard.Text = m_PSTN_IMControl.ShowCallerTimerOnFirstLine(hours.ToString("d2") + ":" + mins.ToString("d2") + ":" + seconds.ToString("d2"));
            }
        }
        #endregion General Timer

        #region Popup Form Events

        /// <summary>
        /// Answers through the dial button's handler, then restores, shows and foregrounds the main
        /// window.
        /// </summary>
        private void PopupFormAnswerAndShowMainForm()
        {
            PopupFormAnswer();
            WindowState = FormWindowState.Normal;
            if (!this.Visible)
                this.Show();
            StatusCollection.SetForegroundWindow(this.Handle);
        }

        private void PopupFormAnswer()
        {
            m_dialBtn_Click(null, EventArgs.Empty);
        }

        private void PopupFormFlash()
        {
            m_flashBtn_Click(m_flashBtn, EventArgs.Empty);
        }

        private void PopupFormPause()
        {
            m_holdBtn_Click(m_holdBtn, EventArgs.Empty);
        }

        /// <summary>
        /// It never unmutes: when the mic Tag is already 1, nothing is sent.
        /// </summary>
        private void PopupFormMute()
        {
            // While a call rings this mutes the ringer, as the hold button does then; on a waiting
            // call's popup it mutes the microphone instead of holding the call.
            if (m_statusCollection.m_hasIncomingCall)
            {
                m_holdBtn_Click(m_holdBtn, EventArgs.Empty);
            }
            else if (m_micBtn.Tag.ToString().Equals("0"))
            {
                m_micBtn_Click(m_micBtn, EventArgs.Empty);
            }
        }

        /// <summary>
        /// When the second call's popup times out, the waiting flag is cleared and the display
        /// shows the first caller's name and number again.
        /// </summary>
        private void PopupFormSecondCallTimeOut()
        {
            m_statusCollection.m_hasCallWaiting = false;
            m_PSTN_IMControl.CallerName = m_statusCollection.FirstCallerName;
            m_PSTN_IMControl.CallNumber = m_statusCollection.FirstCallerNumberType;
        }

        #endregion Popup Form Events

        #region Main Tab Event

        private void ResetMainTabFontColor()
        {
            m_softPhoneBtn.Image = Properties.Resources.New_SoftphoneTab_Off;
            m_landLineBtn.Image = Properties.Resources.New_LandlineTab_Off;
            m_settingsBtn.Image = Properties.Resources.New_SettingTab_Off;

        }

        /// <summary>
        /// Raises the shared header controls above whichever tab panel was just brought to front,
        /// so they stay visible on every tab.
        /// </summary>
        private void BringControlsToFront()
        {
            m_softPhoneBtn.BringToFront();
            m_landLineBtn.BringToFront();
            m_settingsBtn.BringToFront();
            m_currentModeLabel.BringToFront();
            m_modeName.BringToFront();
            m_headSetStatusLabel.BringToFront();
            m_headsetStatus.BringToFront();
            m_MainVolumePanel.BringToFront();

            m_titleLabel.BringToFront();
            m_minimizeBtn.BringToFront();
            m_closeBtn.BringToFront();
            m_hsImg.BringToFront();
            m_batteryImg.BringToFront();
            m_activeHeadsetId.BringToFront();
            m_speakerBtn.BringToFront();
            m_micBtn.BringToFront();
            m_speakerVolume.BringToFront();
            m_micVolume.BringToFront();
        }

        /// <summary>
        /// Each tab handler returns early if its tab is already current. Panels are not hidden: one
        /// is moved on-screen with Left = 0, and the others are moved off to Left = 1000.
        /// </summary>
        private void m_softPhoneBtn_Click(object sender, EventArgs e)
        {
            if (m_softPhoneBtn == m_currentTab)
                return;
            m_currentTab = m_softPhoneBtn;
            // Leaving the settings tab discards any values not yet submitted there. The settings
            // handler does not call this.
            m_settingTab.RestoreUnSubmittedValues();
            ResetMainTabFontColor();
            m_softPhoneBtn.Image = Properties.Resources.New_SoftphoneTab_On;
            m_settingTabPanel.Left = 1000;
            m_softPhonePanel.Left = 0;
            m_softPhonePanel.BringToFront();
            BringControlsToFront();
            m_softwareLogo.BringToFront();
        }

        /// <summary>
        /// The landline view is shown by moving the settings and softphone panels off to Left =
        /// 1000, not by moving a panel into view.
        /// </summary>
        private void m_landLineBtn_Click(object sender, EventArgs e)
        {
            if (m_landLineBtn == m_currentTab)
                return;
            m_currentTab = m_landLineBtn;
            m_settingTab.RestoreUnSubmittedValues();
            ResetMainTabFontColor();
            m_landLineBtn.Image = Properties.Resources.New_LandlineTab_On;
            m_settingTabPanel.Left = 1000;
            m_softPhonePanel.Left = 1000;
            m_softwareLogo.BringToFront();
        }

        private void m_settingsBtn_Click(object sender, EventArgs e)
        {
            if (m_settingsBtn == m_currentTab)
                return;
            m_currentTab = m_settingsBtn;
            ResetMainTabFontColor();
            m_settingsBtn.Image = Properties.Resources.New_SettingTab_On;
            m_settingTabPanel.Left = 0;
            m_settingTabPanel.BringToFront();
            BringControlsToFront();
            m_softwareLogo.BringToFront();
        }

        #endregion Main Tab Events

        /// <summary>
        /// One-shot. When toggling is allowed, it releases the hold (argument 0) and resets the
        /// hold button, popup and IM labels. Otherwise, with a connected PSTN call, it releases a
        /// held line (Tag "1") or puts the headset on hook.
        /// </summary>
        private void m_endCalltimer_Tick(object sender, EventArgs e)
        {
            m_endCalltimer.Enabled = false;
            if (m_statusCollection.m_allowToggle)
            {
                m_controller.SEND_PC_HOLD_LINE_RELEASE_REQ_T(0);
                m_holdBtn.Text = Properties.Resources.PauseBtn;
                m_popupForm.ToPauselabel();
                m_PSTN_IMControl.ToHoldlabel();
                m_holdBtn.Tag = 0;
                return;
            }
            if (m_statusCollection.m_isPSTNLineConnected)
            {
                if (m_holdBtn.Tag.ToString().Equals("1", StringComparison.InvariantCultureIgnoreCase))
                {
                    m_controller.SEND_PC_HOLD_LINE_RELEASE_REQ_T(0);//release the pstn
                    m_popupForm.ToPauselabel();
                    m_PSTN_IMControl.ToHoldlabel();
                    m_holdBtn.Tag = 0;
                }
                else
                {
                    OnHookHeadset();
                }
                m_holdBtn.Text = Properties.Resources.PauseBtn;
            }
        }
        /// <summary>
        /// Called from any thread. Off the UI thread it re-invokes itself on the form's thread,
        /// discards any exception from Invoke and returns.
        /// </summary>
        private void OnCallEnded(object sender)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(OnCallEnded), new object[] { sender });
                }
                catch (Exception)
                {
                }
                return;
            }
            if (m_statusCollection.SuspendPcLineHandling) //skype is doing clear up recently, do not interfer it,skype will handle it itself
                return;
            // The Lync branch tracks two kinds of entries in m_startedLyncCallList: the control's
            // Tag and the control itself. The first end seen for a Tag records it and refuses the
            // incoming call. The first end after that records the control and falls through to the
            // general handling. Later ends either clear everything when all Lync calls are off, or
            // remove the control entry, and return without the general handling.
            if (sender == m_lyncIMControl)
            {
                if (m_statusCollection.m_startedLyncCallList.IndexOf(m_lyncIMControl.Tag) < 0)
                {
                    //cancel the incoming call that has just been added by OnRinging event, and do nothing
                    m_statusCollection.m_startedLyncCallList.Add(m_lyncIMControl.Tag);
                    OnInComingCallRefused(sender);
                    return;
                }
                else
                {
                    if (m_statusCollection.m_startedLyncCallList.IndexOf(m_lyncIMControl) < 0)
                    {
                        m_statusCollection.m_startedLyncCallList.Add(m_lyncIMControl);
                    }
                    else
                    {
                        if (m_lyncIMControl.IsAllCallOff())
                        {
                            m_statusCollection.m_startedLyncCallList.Clear();
                            // OnReady adds the control once per incoming call, so the list can
                            // hold duplicates. This loop removes every copy, while Remove further
                            // down removes only the first.
                            while (m_statusCollection.m_IncomingOrderList.IndexOf(m_lyncIMControl) > -1)
                                m_statusCollection.m_IncomingOrderList.Remove(m_lyncIMControl);
                            return;
                        }
                        else
                        {
                            m_statusCollection.m_startedLyncCallList.Remove(m_lyncIMControl);
                            return;
                        }
                    }

                }
            }
            m_statusCollection.m_IM_HasStarted = false;
            bool isSkypeAllOff = m_skypeIMControl.IsAllCallOff();
            bool isLyncAllOff = m_lyncIMControl.IsAllCallOff();
            if (isLyncAllOff)
            {
                m_lyncLabel.Image = Properties.Resources.New_HS_Off;
                m_statusCollection.m_IncomingOrderList.Remove(m_lyncIMControl);
            }
            if (isSkypeAllOff)
            {
                m_skypeLabel.Image = Properties.Resources.New_HS_Off;
            }
            // With no IM call left, any ringing is stopped by sending RING_OFF then RING_EXPIRE.
            // The PSTN line is then put back according to the base mode.
            if (isSkypeAllOff && isLyncAllOff)
            {
                if (m_ringTimer.Enabled)
                {
                    m_ringTimer.Enabled = false;
                    m_statusCollection.m_IsRinging = false;
                    m_controller.SEND_PC_RING_IND(RING_STATUS.RING_OFF);
                    m_controller.SEND_PC_RING_IND(RING_STATUS.RING_EXPIRE);
                }

                //if pstn is handset or speakphone and base is in hs/spk mode 
                //hold the pstn and release it
                if (m_statusCollection.m_allowToggle &&
                    (m_statusCollection.m_baseStatus.mode == MODE.USB_PSTN || 
                    m_statusCollection.m_baseStatus.mode == MODE.USB_LIFTER))
                    OnHookHeadset();
                else if (m_statusCollection.m_allowToggle &&
                    (m_statusCollection.m_baseStatus.mode == MODE.PSTN ||
                    m_statusCollection.m_baseStatus.mode == MODE.LIFTER))
                    m_controller.SEND_PC_HOLD_LINE_RELEASE_REQ_T(1);//Hold x, x=1 --> hold the pstn
                else
                {
                    if (m_statusCollection.m_isPCLineConnected)
                    {
                        // In a USB mode the headset goes on hook, and if a PSTN call is still
                        // connected the base is switched to PSTN mode.
                        if (m_statusCollection.m_baseStatus.mode == MODE.USB_PSTN ||
                            m_statusCollection.m_baseStatus.mode == MODE.USB_LIFTER)
                        {
                            OnHookHeadset();

                            if (m_statusCollection.m_isPSTNLineConnected)
                                m_controller.SEND_PC_MODE_REQ(MODE.PSTN);
                        }
                        else
                            ResetToDefaultMode();

                    }
                    else
                        ResetToDefaultMode();

                }
            }
            else
            {
                // With one IM still in a call, the headset goes on hook only if the line that
                // ended was the active one. If nothing is connected and calls are queued, the
                // default mode is restored.
                if (isSkypeAllOff && m_statusCollection.m_CurrentActiveLine == m_skypeIMControl)
                {
                    OnHookHeadset();
                }
                else if (isLyncAllOff && m_statusCollection.m_CurrentActiveLine == m_lyncIMControl)
                {
                    OnHookHeadset();
                }
                else
                {
                    if (!m_statusCollection.m_isPCLineConnected && !m_statusCollection.m_isPSTNLineConnected)
                    {
                        if (m_statusCollection.m_IncomingOrderList.Count > 0)
                            ResetToDefaultMode();
                    }
                }
            }

        }
        /// <summary>
        /// With two headsets on, the headset that is not current goes on hook first and the current
        /// one last.
        /// </summary>
        private void OnHookHeadset()
        {
            if (m_statusCollection.m_isTwoHeadsetOn)
            {
                int i = 0;
                //1.onhook the non-default headset first,then wait 300ms,then onhook default headset
                if (m_statusCollection.m_currentHeadsetId == 1)
                {
                    m_controller.SEND_PC_HS_ONHOOK_REQ(2);
                    // Application.DoEvents keeps the UI thread processing messages during the
                    // roughly 300 ms pause, so other handlers can run before the second on-hook
                    // request is sent.
                    while (i < 3)
                    {
                        i++;
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    m_controller.SEND_PC_HS_ONHOOK_REQ(1);
                }
                else
                {
                    m_controller.SEND_PC_HS_ONHOOK_REQ(1);
                    while (i < 3)
                    {
                        i++;
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    m_controller.SEND_PC_HS_ONHOOK_REQ(2);
                }
            }
            else
                m_controller.SEND_PC_HS_ONHOOK_REQ(m_statusCollection.m_currentHeadsetId);
        }

        /// <summary>
        /// Marshalled to the UI thread like OnCallEnded. Sets the IM label from whether all its
        /// calls are held, and queues the control in m_IncomingOrderList once per incoming call it
        /// reports.
        /// </summary>
        private void OnReady(object sender)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(OnReady), new object[] { sender });
                }
                catch (Exception)
                {
                }
                return;
            }
            if (m_statusCollection.SuspendPcLineHandling) //skype is doing clear up recently, do not interfer it,skype will handle it itself
            {
                return;
            }
            if (sender == m_lyncIMControl)
            {
                m_lyncLabel.Image = m_lyncIMControl.isAllHeld() ? Properties.Resources.New_HS_Off : Properties.Resources.New_HS_On;
      
                //Enter Waiting list
                for (int i = 0; i < m_lyncIMControl.GetCallIncomingSum(); i++)
                    m_statusCollection.m_IncomingOrderList.Add(m_lyncIMControl);
            }
            if (sender == m_skypeIMControl)
            {
                m_skypeLabel.Image = m_skypeIMControl.isAllHeld() ? Properties.Resources.New_HS_Off : Properties.Resources.New_HS_On;

                //Enter Waiting list
                for (int i = 0; i < m_skypeIMControl.GetCallIncomingSum(); i++)
                    m_statusCollection.m_IncomingOrderList.Add(m_skypeIMControl);
            }
        }

        /// <summary>
        /// Marshalled the same way. Marks the holding IM's label as off, then calls
        /// OnHookNonDefaultHeadset.
        /// </summary>
        private void OnAllCallHeld(object sender)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new ParameterMethod(OnAllCallHeld), new object[] { sender });
                }
                catch (Exception)
                {
                }
                return;
            }
            if (m_statusCollection.SuspendPcLineHandling) //skype is doing clear up recently, do not interfer it,skype will handle it itself
            {
                return;
            }
            if (sender == m_skypeIMControl)
            {
                m_skypeLabel.Image = Properties.Resources.New_HS_Off;
            }
            else if (sender == m_lyncIMControl)
            {
                m_lyncLabel.Image = Properties.Resources.New_HS_Off;
            }
            OnHookNonDefaultHeadset();
        }
    }
}
