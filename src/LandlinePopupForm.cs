/*
 * Shows a borderless, topmost pop-up for a landline call in the bottom-right corner of the primary
 * screen and passes its button clicks to outside code through public delegates. Callers drive the
 * display by call state: ShowMySelf for a new incoming call, CallWaiting for a second call, and
 * ToAnswerLabel, ToEndLabel, ToPauselabel and ToResumeLabel as the call changes. Answer and Flash
 * share one spot, and Hold and Mute share another, so bringing a button to the front decides which
 * one of each pair is seen and clicked. The form slides up on a worker thread that hands each step
 * to the UI thread, and closing the form only hides it.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace VelvoNix
{
    public partial class LandlinePopupForm : Form
    {
        public delegate void NoParameterMethod();
        /// <summary>
        /// Set by ShowMySelf so that repeat calls are ignored while the pop-up is up. Idle,
        /// ToEndLabel and the auto-close timer clear it, so the next ShowMySelf resets the form and
        /// slides it in again.
        /// </summary>
        private bool m_isShown;
        /// <summary>
        /// Created once in the constructor so MoveMySelf can pass the same delegate to Invoke on
        /// every step.
        /// </summary>
        private NoParameterMethod m_moveTopMethod;

        /// <summary>
        /// Each of these is invoked by its matching button click only when assigned; a null field
        /// is skipped.
        /// </summary>
        public NoParameterMethod Answer;
        public NoParameterMethod HOLD;
        public NoParameterMethod MUTE;
        public NoParameterMethod Flash;
        /// <summary>
        /// Raised when the auto-close timer (10000 ms) fires after CallWaiting and the Flash button
        /// has not been pressed.
        /// </summary>
        public NoParameterMethod SecondCallWaitingTimeOut;
        public LandlinePopupForm()
        {
            InitializeComponent();
            m_moveTopMethod = new NoParameterMethod(MoveTop);
        }

        public void Idle()
        {
            m_isShown = false;
        }
        public void UpdateMySelf(string number, string name)
        {
            m_userNameLabel.Text = name;
            m_phoneNumberLabel.Text = number;
        }

        /// <summary>
        /// only occur in 1 call waiting situation
        /// </summary>
        /// <param name="number"></param>
        /// <param name="name"></param>
        public void CallWaiting(string number, string name)
        {
            m_flashTipsLabel.Visible = true;
            m_titleLabel.Text = Properties.Resources.IncomingCall;
            m_userNameLabel.Text = name;
            m_phoneNumberLabel.Text = number;
            m_flashTipsLabel.Text = Properties.Resources.DescriptionToFlashButton;

            // Flash is raised over Answer and Mute over Hold, because each pair sits at the same
            // location.
            m_flashBtn.Visible = true;
            m_flashBtn.BringToFront();
            m_muteBtn.BringToFront();

            // Slides in only when hidden; a pop-up that is already visible is updated in place.
            // The timer is enabled in either case.
            if (!Visible)
            {
                Left = Screen.PrimaryScreen.WorkingArea.Width - Width - 3;
                Top = Screen.PrimaryScreen.WorkingArea.Height;

                Show();
                Activate();

                ThreadStart thread = new ThreadStart(MoveMySelf);
                Thread moveThread = new Thread(thread);
                moveThread.Start();
            }
            m_autoCloseTimer.Enabled = true;
        }

        public void ShowMySelf(string number, string name, bool isHeadsetReady)
        {
            if (!m_isShown)
            {
                // Stops any pending call-waiting timeout so it cannot hide the pop-up for this new
                // call.
                m_autoCloseTimer.Enabled = false;
                m_flashTipsLabel.Visible = false;
                m_flashBtn.SendToBack();
                m_isShown = true;

                m_muteBtn.Enabled = true;
                m_muteBtn.BringToFront();

                // Left leaves a 3-pixel margin from the right edge. Setting Top to the
                // working-area height puts the form just below the bottom edge before it slides
                // up.
                Left = Screen.PrimaryScreen.WorkingArea.Width - Width - 3;
                Top = Screen.PrimaryScreen.WorkingArea.Height;
                
                m_userNameLabel.Text = name;
                m_phoneNumberLabel.Text = number;
                m_pauseBtn.Enabled = false;
                m_AnswerBtn.BringToFront();

                // While the headset is not ready, a warning shows; HeadsetIsReady hides it later.
                if (!isHeadsetReady)
                {
                    m_flashTipsLabel.Text = Properties.Resources.Headset_Unhooked3;
                    m_flashTipsLabel.Visible = true;
                }

                Show();
                Activate();
                ThreadStart thread = new ThreadStart(MoveMySelf);
                Thread moveThread = new Thread(thread);
                moveThread.Start();
            }
        }

        public void HeadsetIsReady()
        {
            m_flashTipsLabel.Visible = false;
        }

        public void ToAnswerLabel()
        {
            m_flashTipsLabel.Visible = false;
            m_titleLabel.Text = Properties.Resources.IncomingCall;
            m_AnswerBtn.BackgroundImage = Properties.Resources.New_AnswerCall;
            m_pauseBtn.Enabled = false;

        }
        /// <summary>
        /// Answer now shows the drop-line image, and Hold is brought over Mute so it can be clicked
        /// during the call. Clearing m_isShown lets the next ShowMySelf reopen the pop-up for a new
        /// call.
        /// </summary>
        public void ToEndLabel()
        {
            m_flashTipsLabel.Visible = false;
            m_titleLabel.Text = Properties.Resources.SoftPhoneOnCallWith;
            m_AnswerBtn.BackgroundImage = Properties.Resources.New_DropLine;
            m_pauseBtn.Enabled = true;
            m_pauseBtn.BringToFront();
            m_isShown = false;
        }
        public void ToPauselabel()
        {
            m_pauseBtn.Text = Properties.Resources.PSTN_HOLD_BTN;
            m_pauseBtn.Enabled = true;
        }
        public void ToResumeLabel()
        {
            m_pauseBtn.Text = Properties.Resources.ResumeBtn;
            m_pauseBtn.Enabled = true;
        }

        public void DisableMuteButton()
        {
            m_muteBtn.Enabled = false;
        }
        private void MoveTop()
        {
            Top -= 10;
        }
        /// <summary>
        /// Moves 10 pixels every 20 ms until Top reaches the end position. For example, with a
        /// working-area height of 1040 and a form height of 184, the end position is 856. Top goes
        /// 1040, 1030, and so on to 850 in 19 steps (about 380 ms), which is 6 pixels past the end
        /// position.
        /// </summary>
        private void MoveMySelf()
        {
            int endPosition = Screen.PrimaryScreen.WorkingArea.Height - Height;
            while (Top > endPosition)
            {
                this.Invoke(m_moveTopMethod);
                System.Threading.Thread.Sleep(20);
            }
        }

        private void LandlinePopupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_autoCloseTimer.Enabled = false;
            Hide();
            // A close by the user is cancelled and the form is only hidden, so this instance and
            // its delegates are reused; the application's exit or a shutdown still closes it.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        private void m_AnswerBtn_Click(object sender, EventArgs e)
        {
            if (Answer != null)
            {
                Answer();
            }
        }

        private void m_pauseBtn_Click(object sender, EventArgs e)
        {
            if(HOLD != null)
            {
                HOLD();
            }
        }

        private void m_muteBtn_Click(object sender, EventArgs e)
        {
            
            // Disabled before MUTE is raised so a second click cannot repeat it; only ShowMySelf
            // enables it again.
            m_muteBtn.Enabled = false;
            if (MUTE != null)
            {
                MUTE();
            }
        }

        private void m_flashBtn_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so SecondCallWaitingTimeOut cannot also fire for the call
            // the user has just flashed to.
            m_autoCloseTimer.Enabled = false;
            if (Flash != null)
            {
                Flash();
            }
            m_flashBtn.SendToBack();
            Hide();
        }

        private void m_autoCloseTimer_Tick(object sender, EventArgs e)
        {
            m_autoCloseTimer.Enabled = false;
            Idle();
            Hide();
            if (SecondCallWaitingTimeOut != null)
            {
                SecondCallWaitingTimeOut();
            }
        }

        /// <summary>
        /// Close goes through LandlinePopupForm_FormClosing, which hides the form and cancels the
        /// user close.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
