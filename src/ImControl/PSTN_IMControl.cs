/*
 * A Windows Forms panel for a phone-line call: a message label plus answer, mute, hold, end and
 * flash buttons, all hidden at first. The host calls ShowCallInfo for an incoming call, then
 * ToEndLabel once the call is up, ToHoldlabel or ToResumeLabel to switch the hold button's text,
 * and HideBG to clear the panel. The m_canShow flag gates several of these steps. Button clicks do
 * not act on the line themselves; they call the public delegates Answer, Hold, MUTE and FLASH, and
 * the answer and hold clicks are blocked while the headset flag is false. The timer methods
 * rebuild the label text from the stored caller and display number on each call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BranoRo;
using VelvoNix;
using VelvoNix.ButtonCtrl;


namespace VelvoNix.ImControl
{
    public class PSTN_IMControl : IMControl
    {
        /// <summary>
        /// One delegate type serves all four callbacks; it takes no arguments, so a handler must
        /// read any call state it needs from this control.
        /// </summary>
        public delegate void NoParameterMethod();

        private System.ComponentModel.IContainer components;
        private Label m_messageBoard;
        private Button m_AnswerBtn;
        private VButton m_muteBtn;
        private VButton m_holdBtn;
        private Button m_endBtn;
        private VButton m_flashBtn;

        public NoParameterMethod Answer;

        public NoParameterMethod Hold;

        public NoParameterMethod MUTE;

        public NoParameterMethod FLASH;

        /// <summary>
        /// Set by ShowCallInfo, HeadsetIsReady and HeadsetIsNotReady; the answer and hold clicks
        /// show a headset message instead of calling their delegate while it is false.
        /// </summary>
        private bool m_isHeadsetReady;

        private string m_caller;
        private string m_number;

        /// Play timer
        private string m_playTimer;
        /// <summary>
        /// True from ShowCallInfo or ToEndLabel until HideBG; IsAllCallOff returns its negation,
        /// and ToAnswerLabel, ToHoldlabel and ToResumeLabel do nothing while it is false.
        /// </summary>
        private bool m_canShow;

        /// Hold flag
        public bool m_isHeld;
        /// <summary>
        /// Display form of the number, written only by the CallNumber setter; ShowCallInfo and
        /// ChangeMessageToOnCallWith write m_number directly and leave this unchanged.
        /// </summary>
        private string m_usNumber;

        public bool IsNotPlugIn;

        public string CallerName
        {
            get
            {
                // Null or empty yields a single space rather than an empty string.
                if (string.IsNullOrEmpty(m_caller))
                {
                    return " ";
                }
                else
                {
                    return m_caller;
                }
            }
            set
            {
                m_caller = value.Trim();
            }
        }

        /// Set All Number
        public string CallNumber
        {
            get
            {
                if (string.IsNullOrEmpty(m_number))
                {
                    return " ";
                }
                else
                {
                    return m_number;
                }
            }

            set
            {
                // Keeps only the last 18 characters, then trims, e.g. a 20-character
                // "12345678901234567890" becomes "345678901234567890"; trimming after the cut can
                // leave fewer than 18.
                m_number = value.Length > 18 ? value.Substring(value.Length - 18) : value;
                m_number = m_number.Trim();
                // A number that equals one of the five phone-type resource labels, ignoring case,
                // is shown as it is instead of being formatted.
                if (m_number.Equals(VelvoNix.Properties.Resources.PhoneNodeHome, StringComparison.InvariantCultureIgnoreCase)
                    || m_number.Equals(VelvoNix.Properties.Resources.PhoneNodeMobile, StringComparison.InvariantCultureIgnoreCase)
                    || m_number.Equals(VelvoNix.Properties.Resources.PhoneNodeOffice, StringComparison.InvariantCultureIgnoreCase)
                    || m_number.Equals(VelvoNix.Properties.Resources.PhoneNodeOther, StringComparison.InvariantCultureIgnoreCase)
                    || m_number.Equals(VelvoNix.Properties.Resources.PhoneNodeWork, StringComparison.InvariantCultureIgnoreCase))
                {
                    m_usNumber = m_number;
                }
                else
                {
                    // Formatting can lengthen the text, so the result is cut to its last 18
                    // characters again.
                    m_usNumber = ConstVariable.FormatNumber(m_number);
                    m_usNumber = m_usNumber.Length > 18 ? m_usNumber.Substring(m_usNumber.Length - 18) : m_usNumber;
                }
            }

        }

        /// get current record time
        public string DurationTimer
        {
            get
            {
                return m_playTimer;
            }
        }

        public PSTN_IMControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            m_messageBoard = new Label();
            m_AnswerBtn = new Button();
            m_muteBtn = new VButton();
            m_holdBtn = new VButton();
            m_endBtn = new Button();
            m_flashBtn = new VButton();
            this.SuspendLayout();
            // 
            // m_messageBoard
            // 
            m_messageBoard.BackColor = Color.White;
            m_messageBoard.Cursor = Cursors.Hand;
            m_messageBoard.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_messageBoard.ForeColor = Color.Black;
            m_messageBoard.Location = new Point(2, 0);
            m_messageBoard.Margin = new Padding(0);
            m_messageBoard.Name = "m_messageBoard";
            m_messageBoard.Size = new Size(228, 77);
            m_messageBoard.TabIndex = 0;
            m_messageBoard.TextAlign = ContentAlignment.MiddleCenter;
            m_messageBoard.UseCompatibleTextRendering = true;
            m_messageBoard.Click += new EventHandler(m_messageBoard_Click);
            // 
            // m_AnswerBtn
            // 
            m_AnswerBtn.BackColor = Color.Transparent;
            m_AnswerBtn.BackgroundImage = VelvoNix.Properties.Resources.New_AnswerCall;
            m_AnswerBtn.BackgroundImageLayout = ImageLayout.Stretch;
            m_AnswerBtn.Cursor = Cursors.Hand;
            m_AnswerBtn.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            m_AnswerBtn.FlatAppearance.BorderSize = 0;
            m_AnswerBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            m_AnswerBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            m_AnswerBtn.FlatStyle = FlatStyle.Flat;
            m_AnswerBtn.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_AnswerBtn.ForeColor = Color.White;
            m_AnswerBtn.Location = new Point(242, 38);
            m_AnswerBtn.Margin = new Padding(0);
            m_AnswerBtn.Name = "m_AnswerBtn";
            m_AnswerBtn.Size = new Size(58, 38);
            m_AnswerBtn.TabIndex = 14;
            m_AnswerBtn.Tag = "12";
            m_AnswerBtn.UseVisualStyleBackColor = false;
            m_AnswerBtn.Visible = false;
            m_AnswerBtn.Click += new EventHandler(m_AnswerBtn_Click);
            // 
            // m_muteBtn
            // 
            m_muteBtn.BackColor = Color.Transparent;
            m_muteBtn.BackgroundImage = VelvoNix.Properties.Resources.New_ControlBtnOff;
            m_muteBtn.BackgroundImageLayout = ImageLayout.Stretch;
            m_muteBtn.Cursor = Cursors.Hand;
            m_muteBtn.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            m_muteBtn.FlatAppearance.BorderSize = 0;
            m_muteBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            m_muteBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            m_muteBtn.FlatStyle = FlatStyle.Flat;
            m_muteBtn.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_muteBtn.ForeColor = Color.White;
            m_muteBtn.Location = new Point(303, 38);
            m_muteBtn.MouseHoverImage = VelvoNix.Properties.Resources.New_ControlBtnOn;
            m_muteBtn.Name = "m_muteBtn";
            m_muteBtn.Size = new Size(58, 38);
            m_muteBtn.TabIndex = 15;
            m_muteBtn.Tag = "12";
            m_muteBtn.Text = "MUTE";
            m_muteBtn.UseVisualStyleBackColor = false;
            m_muteBtn.Visible = false;
            m_muteBtn.Click += new EventHandler(m_muteBtn_Click);
            // 
            // m_holdBtn
            // 
            m_holdBtn.BackColor = Color.Transparent;
            m_holdBtn.BackgroundImage = VelvoNix.Properties.Resources.New_ControlBtnOff;
            m_holdBtn.BackgroundImageLayout = ImageLayout.Stretch;
            m_holdBtn.Cursor = Cursors.Hand;
            m_holdBtn.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            m_holdBtn.FlatAppearance.BorderSize = 0;
            m_holdBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            m_holdBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            m_holdBtn.FlatStyle = FlatStyle.Flat;
            m_holdBtn.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_holdBtn.ForeColor = Color.White;
            m_holdBtn.Location = new Point(242, 38);
            m_holdBtn.MouseHoverImage = VelvoNix.Properties.Resources.New_ControlBtnOn;
            m_holdBtn.Name = "m_holdBtn";
            m_holdBtn.Size = new Size(58, 38);
            m_holdBtn.TabIndex = 17;
            m_holdBtn.Tag = "12";
            m_holdBtn.Text = "HOLD";
            m_holdBtn.UseVisualStyleBackColor = false;
            m_holdBtn.Visible = false;
            m_holdBtn.Click += new EventHandler(m_holdButton_Click);
            // 
            // m_endBtn
            // 
            m_endBtn.BackColor = Color.Transparent;
            m_endBtn.BackgroundImage = VelvoNix.Properties.Resources.New_DropLine;
            m_endBtn.BackgroundImageLayout = ImageLayout.Stretch;
            m_endBtn.Cursor = Cursors.Hand;
            m_endBtn.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            m_endBtn.FlatAppearance.BorderSize = 0;
            m_endBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            m_endBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            m_endBtn.FlatStyle = FlatStyle.Flat;
            m_endBtn.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_endBtn.ForeColor = Color.White;
            m_endBtn.Location = new Point(366, 38);
            m_endBtn.Margin = new Padding(0);
            m_endBtn.Name = "m_endBtn";
            m_endBtn.Size = new Size(58, 38);
            m_endBtn.TabIndex = 18;
            m_endBtn.Tag = "12";
            m_endBtn.UseVisualStyleBackColor = false;
            m_endBtn.Visible = false;
            m_endBtn.Click += new EventHandler(m_endBtn_Click);
            // 
            // m_flashBtn
            // 
            m_flashBtn.BackColor = Color.Transparent;
            m_flashBtn.BackgroundImage = VelvoNix.Properties.Resources.New_ControlBtnOff;
            m_flashBtn.BackgroundImageLayout = ImageLayout.Stretch;
            m_flashBtn.Cursor = Cursors.Hand;
            m_flashBtn.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            m_flashBtn.FlatAppearance.BorderSize = 0;
            m_flashBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            m_flashBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            m_flashBtn.FlatStyle = FlatStyle.Flat;
            m_flashBtn.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_flashBtn.ForeColor = Color.White;
            m_flashBtn.Location = new Point(303, 38);
            m_flashBtn.MouseHoverImage = VelvoNix.Properties.Resources.New_ControlBtnOn;
            m_flashBtn.Name = "m_flashBtn";
            m_flashBtn.Size = new Size(58, 38);
            m_flashBtn.TabIndex = 19;
            m_flashBtn.Tag = "12";
            m_flashBtn.Text = "FLASH";
            m_flashBtn.UseVisualStyleBackColor = false;
            m_flashBtn.Visible = false;
            m_flashBtn.Click += new EventHandler(m_flash_Click);
            // 
            // PSTN_IMControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.BackColor = Color.White;
            this.Controls.Add(m_endBtn);
            this.Controls.Add(m_AnswerBtn);
            this.Controls.Add(m_messageBoard);
            this.Controls.Add(m_holdBtn);
            this.Controls.Add(m_muteBtn);
            this.Controls.Add(m_flashBtn);
            this.Name = "PSTN_IMControl";
            this.ResumeLayout(false);
        }

        /// Change page
        public void ShowCallInfo(string caller, string number, bool isHeadsetReady)
        {
            // Reset so DurationTimer reads zero until the first timer update arrives.
            m_playTimer = "00:00:00";

            m_caller = caller;
            m_number = number;
            // Three lines: the incoming-call text, the caller and the raw number, not m_usNumber.
            m_messageBoard.Text = VelvoNix.Properties.Resources.IncomingCall + " \n" + caller + "\n" + number;
            m_messageBoard.Visible = true;

            m_AnswerBtn.Visible = true;
            m_AnswerBtn.BringToFront();

            // The hold button text is reset here, but the button stays hidden until ToEndLabel
            // shows it.
            m_holdBtn.Text = VelvoNix.Properties.Resources.PSTN_HOLD_BTN;

            m_muteBtn.Visible = true;
            m_muteBtn.Enabled = true;
            m_muteBtn.BringToFront();

            m_canShow = true;
            m_isHeadsetReady = isHeadsetReady;
        }

        public void HeadsetIsReady()
        {
            m_isHeadsetReady = true;
        }

        public void HeadsetIsNotReady()
        {
            m_isHeadsetReady = false;
        }


        /// Show text
        public void ShowMissedCallMessage(string number)
        {
            // Only the exact string "1" selects the singular message; any other value, including
            // "0", is put into the format placeholder.
            if (number.Equals("1", StringComparison.InvariantCultureIgnoreCase))
            {
                m_messageBoard.Text = Properties.Resources.OneMissedCalls;
            }
            else
            {
                m_messageBoard.Text = string.Format(Properties.Resources.NumberOfMissedCalls, number);
            }
        }

        /// Change text
        public void ShowMessage(string message)
        {
            m_messageBoard.Text = message;
        }

        /// Change text show
        public void ChangeMessageToOnCallWith(string name, string phoneNumber)
        {
            m_isHeld = false;
            m_caller = name;
            m_number = phoneNumber;
        }

        public void ChangeMessageToOnCallWith()
        {
            m_isHeld = false;
        }

        public void ChangeMessageToOnHoldWith()
        {
            m_isHeld = true;
        }

        /// Change play time
        public string ShowTimeOnFirstLine(string timeString)
        {
            m_playTimer = timeString;
            // With caller and number both empty, as after HideBG, only the status and time are
            // shown, padded with blank lines to keep the three-line layout.
            if (string.IsNullOrEmpty(m_caller) && string.IsNullOrEmpty(m_number))
            {
                m_messageBoard.Text = Properties.Resources.SoftPhoneOnHold + " " + timeString + "\n " + "\n ";
            }
            else
            {
                // The incoming-call text is removed from the caller so it does not appear again
                // under the hold status; the number line comes from m_usNumber.
                string endString = m_caller.Replace(VelvoNix.Properties.Resources.IncomingCall, string.Empty).Trim();
                m_messageBoard.Text = VelvoNix.Properties.Resources.SoftPhoneOnHold + " " + timeString + "\n" + endString + "\n" + m_usNumber;
            }
            return m_messageBoard.Text;
        }
        /// <summary>
        /// Same layout as ShowTimeOnFirstLine, but with the on-call status in place of the hold
        /// status.
        /// </summary>
        public string ShowCallerTimerOnFirstLine(string timeString)
        {
            m_playTimer = timeString;
            if (string.IsNullOrEmpty(m_caller) && string.IsNullOrEmpty(m_number))
            {
                m_messageBoard.Text = Properties.Resources.SoftPhoneOnCallWith2 + " " + timeString + "  \n \n \n";
            }
            else
            {
                string endString = m_caller.Replace(VelvoNix.Properties.Resources.IncomingCall, string.Empty).Trim();
                m_messageBoard.Text = VelvoNix.Properties.Resources.SoftPhoneOnCallWith2 + " " + timeString + "\n" + endString + "\n" + m_usNumber;
            }
            return m_messageBoard.Text;
        }

        /// Current state is ring off
        //	True is All must be key up
        public override bool IsAllCallOff()
        {
            return !m_canShow;
        }

        /// Hide PSTN board
        public void HideBG()
        {
            m_canShow = false;
            m_endBtn.Visible = false;
            m_flashBtn.Visible = false;
            m_AnswerBtn.Visible = false;
            m_muteBtn.Visible = false;
            m_holdBtn.Visible = false;
            // Clearing caller and number makes the timer methods fall back to their short,
            // status-only text.
            m_caller = string.Empty;
            m_number = string.Empty;
            this.Invalidate();
        }


        public void ToAnswerLabel()
        {
            if (m_canShow)
            {
                m_AnswerBtn.Visible = true;
                m_AnswerBtn.BringToFront();

                m_muteBtn.Visible = true;
                m_muteBtn.BringToFront();
                this.Invalidate();
            }
        }

        public void ToEndLabel()
        {
            m_playTimer = "00:00:00";
            // Removes the incoming-call text from the label and keeps the caller and number lines.
            m_messageBoard.Text = m_messageBoard.Text.Replace(VelvoNix.Properties.Resources.IncomingCall, string.Empty);

            m_endBtn.Visible = true;
            
            
			// The hold button sits at the same place as the answer button and is brought in front
			// of it; flash takes the mute button's place, so mute is hidden.
			m_holdBtn.Text = VelvoNix.Properties.Resources.PSTN_HOLD_BTN;
			m_holdBtn.Visible = true;
            m_holdBtn.BringToFront();
			m_muteBtn.Visible = false;

			m_flashBtn.Visible = true;
			m_flashBtn.BringToFront();
            // Set here as well, so this step works even after HideBG has cleared the flag.
            m_canShow = true;
            this.Invalidate();
        }

        public void ToHoldlabel()
        {
            if (m_canShow)
            {
				// Switches the shared button back to its hold text; the text alone tells the user
				// which action the next click is for.
				m_holdBtn.Text = VelvoNix.Properties.Resources.PSTN_HOLD_BTN;
                m_holdBtn.Visible = true;
				m_muteBtn.Visible = false;
            }

        }

        public void ToResumeLabel()
        {
            if (m_canShow)
            {
				// The same button now reads as resume; its click still calls the Hold delegate, so
				// the handler decides between holding and resuming.
				m_holdBtn.Text = VelvoNix.Properties.Resources.ResumeBtn;
                m_holdBtn.Visible = true;
            }
        }

        public void DisableMuteButton()
        {
            m_muteBtn.Enabled = false;
        }

        //---Key up event----
        //	btnAnswer
        //	btnHold
        //	btnMute
        private void m_AnswerBtn_Click(object sender, EventArgs e)
        {
            if (!m_isHeadsetReady)
            {
                // The warning is put in front of the current text, so each click while the headset
                // is not ready adds another warning line.
                m_messageBoard.Text = VelvoNix.Properties.Resources.Headset_Unhooked3 + "\n" + m_messageBoard.Text;
            }
            else if (Answer != null)
            {
                Answer();
            }
        }

        private void m_muteBtn_Click(object sender, EventArgs e)
        {
            // Disabled before the callback so repeated clicks do not fire MUTE again; within this
            // control only ShowCallInfo enables it again.
            m_muteBtn.Enabled = false;
            if (MUTE != null)
            {
                MUTE();
            }
        }

        private void m_holdButton_Click(object sender, EventArgs e)
        {
            if (!m_isHeadsetReady)
            {
                // Unlike the answer click, this replaces the whole label text with the warning.
                m_messageBoard.Text = Properties.Resources.Headset_Unhooked3;
            }
            else if (Hold != null)
            {
                Hold();
            }
        }

        private void m_endBtn_Click(object sender, EventArgs e)
        {
            if (Answer != null)
            {
                Answer();
            }

            // Mute stays hidden after this click, as it does after ToEndLabel.
            m_muteBtn.Visible = false;
        }

        private void m_flash_Click(object sender, EventArgs e)
        {
            if (FLASH != null)
            {
                FLASH();
            }
        }

        private void m_messageBoard_Click(object sender, EventArgs e)
        {
            // Clicking the label passes this control to OnControlClick when a handler is set.
            if (OnControlClick != null)
            {
                OnControlClick(this);
            }
        }
    }
}
