/*
 * Mirrors the Lync client's audio/video calls in a small WinForms panel and lets the user answer,
 * hold, resume, decline, hang up and step between calls. InitLync, run from the Load handler when
 * Lync is installed, finds the running client and attaches handlers to the client, its
 * conversation manager and each conversation. Every handler updates the shared selection
 * (m_CurrentConversation) and the remote-hold list, then calls SetControl, which rebuilds the call
 * list and redraws the labels and buttons on the control's thread through Invoke. Button actions
 * start asynchronous Begin* calls whose End* counterpart runs in ModalityCallback. Host callbacks
 * such as OnCallEnded are raised with Tag first set to the contact name of the call concerned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using Microsoft.Lync.Model.Conversation.AudioVideo;
using Microsoft.Win32;

namespace VelvoNix.ImControl
{
    public class LyncIMControl : IMControl
    {
        /// <summary>
        /// Conversations that stay active while their Hold action is unavailable; SetControl treats
        /// these as held by the other side and isAllHeld counts them as held. Entries are added
        /// without duplicates, and removed when Hold becomes available again or the conversation is
        /// removed.
        /// </summary>
        List<Conversation> remoteHoldConversationList = new List<Conversation>();

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The down and up arrows (m_LyncNext, m_LyncForward) and the "n/m" counter are shown only
        /// while two or more calls exist.
        /// </summary>
        private Label m_LyncNext;
        private Label m_LyncForward;
        private Label m_ActiveCallCount;
        private Button m_LyncCallFinish;
        private VelvoNix.ButtonCtrl.VButton m_LyncCallControl;
        private Label m_LyncStateLabel;
        private VelvoNix.ButtonCtrl.VButton m_muteBtn;
        /// <summary>
        /// Started by SetControl when the last call leaves the list; its 2000 ms tick puts the
        /// sign-in text back in place of the call-ended text.
        /// </summary>
        private Timer timerCallEnd;
        /// <summary>
        /// Stays null until InitLync finds a usable client; GetCallList and the counting members
        /// return empty, zero or false while it is null.
        /// </summary>
        LyncClient m_LyncClient = null;
        /// <summary>
        /// The one call whose state the panel shows and whose buttons act on it; it is picked from
        /// GetCallList, so it is normally one of the listed calls, or null when there are none.
        /// </summary>
        Conversation m_CurrentConversation = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_LyncNext = new System.Windows.Forms.Label();
            this.m_LyncForward = new System.Windows.Forms.Label();
            this.m_ActiveCallCount = new System.Windows.Forms.Label();
            this.m_LyncCallFinish = new System.Windows.Forms.Button();
            this.m_LyncCallControl = new VelvoNix.ButtonCtrl.VButton();
            this.m_LyncStateLabel = new System.Windows.Forms.Label();
            this.m_muteBtn = new VelvoNix.ButtonCtrl.VButton();
            this.timerCallEnd = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // m_LyncNext
            // 
            this.m_LyncNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_LyncNext.Image = global::VelvoNix.Properties.Resources.New_Down_Arrow_On;
            this.m_LyncNext.Location = new System.Drawing.Point(192, 51);
            this.m_LyncNext.Name = "m_LyncNext";
            this.m_LyncNext.Size = new System.Drawing.Size(25, 25);
            this.m_LyncNext.TabIndex = 23;
            this.m_LyncNext.Visible = false;
            this.m_LyncNext.Click += new System.EventHandler(this.m_LyncNext_Click);
            // 
            // m_LyncForward
            // 
            this.m_LyncForward.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_LyncForward.Image = global::VelvoNix.Properties.Resources.New_Up_Arrow_On;
            this.m_LyncForward.Location = new System.Drawing.Point(192, 0);
            this.m_LyncForward.Name = "m_LyncForward";
            this.m_LyncForward.Size = new System.Drawing.Size(25, 25);
            this.m_LyncForward.TabIndex = 22;
            this.m_LyncForward.Visible = false;
            this.m_LyncForward.Click += new System.EventHandler(this.m_LyncForward_Click);
            // 
            // m_ActiveCallCount
            // 
            this.m_ActiveCallCount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ActiveCallCount.Location = new System.Drawing.Point(188, 30);
            this.m_ActiveCallCount.Name = "m_ActiveCallCount";
            this.m_ActiveCallCount.Size = new System.Drawing.Size(35, 14);
            this.m_ActiveCallCount.TabIndex = 21;
            this.m_ActiveCallCount.Text = "0/0";
            this.m_ActiveCallCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_ActiveCallCount.Visible = false;
            // 
            // m_LyncCallFinish
            // 
            this.m_LyncCallFinish.BackColor = System.Drawing.Color.Transparent;
            this.m_LyncCallFinish.BackgroundImage = global::VelvoNix.Properties.Resources.New_DropLine;
            this.m_LyncCallFinish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_LyncCallFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_LyncCallFinish.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_LyncCallFinish.FlatAppearance.BorderSize = 0;
            this.m_LyncCallFinish.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_LyncCallFinish.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_LyncCallFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LyncCallFinish.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LyncCallFinish.ForeColor = System.Drawing.Color.White;
            this.m_LyncCallFinish.Location = new System.Drawing.Point(366, 38);
            this.m_LyncCallFinish.Name = "m_LyncCallFinish";
            this.m_LyncCallFinish.Size = new System.Drawing.Size(58, 38);
            this.m_LyncCallFinish.TabIndex = 20;
            this.m_LyncCallFinish.UseVisualStyleBackColor = false;
            this.m_LyncCallFinish.Visible = false;
            this.m_LyncCallFinish.Click += new System.EventHandler(this.m_LyncCallFinish_Click);
            // 
            // m_LyncCallControl
            // 
            this.m_LyncCallControl.BackColor = System.Drawing.Color.Transparent;
            this.m_LyncCallControl.BackgroundImage = global::VelvoNix.Properties.Resources.New_AnswerCall;
            this.m_LyncCallControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_LyncCallControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_LyncCallControl.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_LyncCallControl.FlatAppearance.BorderSize = 0;
            this.m_LyncCallControl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_LyncCallControl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_LyncCallControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LyncCallControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LyncCallControl.ForeColor = System.Drawing.Color.White;
            this.m_LyncCallControl.Location = new System.Drawing.Point(242, 38);
            this.m_LyncCallControl.MouseHoverImage = global::VelvoNix.Properties.Resources.New_AnswerCall;
            this.m_LyncCallControl.Name = "m_LyncCallControl";
            this.m_LyncCallControl.Size = new System.Drawing.Size(58, 38);
            this.m_LyncCallControl.TabIndex = 19;
            this.m_LyncCallControl.UseVisualStyleBackColor = false;
            this.m_LyncCallControl.Visible = false;
            this.m_LyncCallControl.Click += new System.EventHandler(this.m_LyncCallControl_Click);
            // 
            // m_LyncStateLabel
            // 
            this.m_LyncStateLabel.BackColor = System.Drawing.Color.White;
            this.m_LyncStateLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_LyncStateLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LyncStateLabel.ForeColor = System.Drawing.Color.Black;
            this.m_LyncStateLabel.Location = new System.Drawing.Point(0, 0);
            this.m_LyncStateLabel.Name = "m_LyncStateLabel";
            this.m_LyncStateLabel.Size = new System.Drawing.Size(230, 77);
            this.m_LyncStateLabel.TabIndex = 18;
            this.m_LyncStateLabel.Text = "Lync State";
            this.m_LyncStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_LyncStateLabel.Click += new System.EventHandler(this.m_LyncStateLabel_Click);
            // 
            // m_muteBtn
            // 
            this.m_muteBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_muteBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_ControlBtnOff;
            this.m_muteBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_muteBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_muteBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_muteBtn.FlatAppearance.BorderSize = 0;
            this.m_muteBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_muteBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_muteBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_muteBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_muteBtn.ForeColor = System.Drawing.Color.White;
            this.m_muteBtn.Location = new System.Drawing.Point(303, 38);
            this.m_muteBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_ControlBtnOn;
            this.m_muteBtn.Name = "m_muteBtn";
            this.m_muteBtn.Size = new System.Drawing.Size(58, 38);
            this.m_muteBtn.TabIndex = 24;
            this.m_muteBtn.Text = "MUTE";
            this.m_muteBtn.UseVisualStyleBackColor = false;
            this.m_muteBtn.Visible = false;
            this.m_muteBtn.Click += new System.EventHandler(this.m_muteBtn_Click);
            // 
            // timerCallEnd
            // 
            this.timerCallEnd.Interval = 2000;
            this.timerCallEnd.Tick += new System.EventHandler(this.timerCallEnd_Tick);
            // 
            // LyncIMControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.m_muteBtn);
            this.Controls.Add(this.m_LyncNext);
            this.Controls.Add(this.m_LyncForward);
            this.Controls.Add(this.m_ActiveCallCount);
            this.Controls.Add(this.m_LyncCallFinish);
            this.Controls.Add(this.m_LyncCallControl);
            this.Controls.Add(this.m_LyncStateLabel);
            this.Name = "LyncIMControl";
            this.Load += new System.EventHandler(this.LyncIMControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public LyncIMControl()
        {
            InitializeComponent();
        }

        private void LyncIMControl_Load(object sender, EventArgs e)
        {
            // When Lync is not installed no client handlers are attached, and the panel only shows
            // the not-installed text (or nothing, depending on CanVisualAlert).
            if (IsLyncInstalled())
            {
                InitLync();
            }
            else
            {
                RefreshVisualAlert();
            }

            // OnReady is raised in both branches, whether or not a client was found.
            if (OnReady != null)
            {
                OnReady(this);
            }

        }

        /// <summary>
        /// Empty when no call is selected, because GetContactName returns an empty string for a
        /// null conversation.
        /// </summary>
        public override string CurrentContactName
        {
            get
            {
                return GetContactName(m_CurrentConversation);
            }
        }

        /// <summary>
        /// Reads the display name of the participant at index 1, so a conversation needs at least
        /// two participants to get a name. A null conversation, fewer than two participants or any
        /// exception thrown during the contact lookup all give an empty string.
        /// </summary>
        private string GetContactName(Conversation conversation)
        {
            string displayName = string.Empty;
            if (conversation != null)
            {
                if (conversation.Participants != null && conversation.Participants.Count > 1)
                {
                    try
                    {
                        displayName = conversation.Participants[1].Contact.GetContactInformation(ContactInformationType.DisplayName).ToString();    
                    }
                    catch(Exception e)
                    {
                    }
                    
                }
            }
            return displayName;
        }

        /// <summary>
        /// Connects to the running client and takes over any calls that were already in progress.
        /// Without a client it reports the logged-out state through OnLogout and attaches nothing,
        /// so the control stays idle until InitLync is called again.
        /// </summary>
        public void InitLync()
        {
            // Tag carries the contact name given to host callbacks; it is cleared here so no name
            // from an earlier session remains.
            this.Tag = string.Empty;

            m_LyncClient = GetLyncClient();

            if (m_LyncClient == null)
            {
                m_LyncStateLabel.Text = Properties.Resources.SoftPhoneLoggedOut;

                if (OnLogout != null)
                {
                    OnLogout(this);
                }
                return;
            }

            // Shows the signed-in or signed-out text right away, and raises OnImControlAvailable
            // if the client is already signed in.
            SetControl(m_LyncClient.State);

            // Lync may be started again after a sign-out on the same client: the handlers of the
            // earlier start are dropped first, so each event is handled once.
            m_LyncClient.StateChanged -= m_LyncClient_StateChanged;
            m_LyncClient.ConversationManager.ConversationAdded -= ConversationManager_ConversationAdded;
            m_LyncClient.ConversationManager.ConversationRemoved -= ConversationManager_ConversationRemoved;
            m_LyncClient.StateChanged += new EventHandler<ClientStateChangedEventArgs>(m_LyncClient_StateChanged);

            m_LyncClient.ConversationManager.ConversationAdded += new EventHandler<ConversationManagerEventArgs>(ConversationManager_ConversationAdded);

            m_LyncClient.ConversationManager.ConversationRemoved += new EventHandler<ConversationManagerEventArgs>(ConversationManager_ConversationRemoved);

            // Conversations that existed before the ConversationAdded handler was attached get the
            // same three per-conversation handlers here that ConversationAdded gives to new ones.
            foreach (Conversation conversation in m_LyncClient.ConversationManager.Conversations)
            {
                conversation.Modalities[ModalityTypes.AudioVideo].ModalityStateChanged += new EventHandler<ModalityStateChangedEventArgs>(LyncIMControl_ModalityStateChanged);
                conversation.ActionAvailabilityChanged += new EventHandler<ConversationActionAvailabilityEventArgs>(Conversation_ActionAvailabilityChanged);
                conversation.StateChanged += new EventHandler<ConversationStateChangedEventArgs>(Conversation_StateChanged);
            }

            // If calls are already running, the first one in the list becomes the current call and
            // the panel is drawn for it.
            var callList = GetCallList();
            if (callList.Count != 0)
            {
                m_CurrentConversation = callList[0];
                SetControl();
            }
        }

        /// <summary>
        /// Finishes an asynchronous client shutdown by calling EndShutdown once the result reports
        /// that it has completed.
        /// </summary>
        private void shutdowncallback(IAsyncResult ar)
        {
            if (ar.IsCompleted)
            {
                m_LyncClient.EndShutdown(ar);
            }
        }

        /// <summary>
        /// Returns null when GetClient throws or when the client's Capabilities value equals -1.
        /// IsAllCallOff applies the same -1 test and treats such a client as having no calls.
        /// </summary>
        private LyncClient GetLyncClient()
        {
            LyncClient client = null;
            try
            {
                client = LyncClient.GetClient();
                client = ((int)client.Capabilities == -1) ? null : client;
            }
            catch (Exception e)
            {
                client = null;
            }

            return client;
        }

        /// <summary>
        /// Always raises OnCallEnded for the removed conversation and drops it from the remote-hold
        /// list, before any state check is made.
        /// </summary>
        private void ConversationManager_ConversationRemoved(object sender, ConversationManagerEventArgs data)
        {
            remoteHoldConversationList.Remove(data.Conversation);
            if (OnCallEnded != null)
            {
                this.Tag = GetContactName(data.Conversation);
                OnCallEnded(this);
            }

            // A conversation whose audio/video part is already Disconnected has been handled by
            // the ModalityStateChanged handler, which chose a new current call at that time, so no
            // redraw is done here.
            if (data.Conversation.Modalities[ModalityTypes.AudioVideo].State == ModalityState.Disconnected)
                return;

            // Otherwise the first remaining call becomes current, or none if the list is empty.
            var callList = GetCallList();
            if (callList.Count == 0)
            {
                m_CurrentConversation = null;
            }
            else
            {
                m_CurrentConversation = callList[0];
            }

            SetControl();
        }

        /// <summary>
        /// Only subscribes to the new conversation; the panel changes once its audio/video state
        /// changes.
        /// </summary>
        private void ConversationManager_ConversationAdded(object sender, ConversationManagerEventArgs data)
        {
            data.Conversation.Modalities[ModalityTypes.AudioVideo].ModalityStateChanged += new EventHandler<ModalityStateChangedEventArgs>(LyncIMControl_ModalityStateChanged);
            data.Conversation.ActionAvailabilityChanged += new EventHandler<ConversationActionAvailabilityEventArgs>(Conversation_ActionAvailabilityChanged);
            data.Conversation.StateChanged += new EventHandler<ConversationStateChangedEventArgs>(Conversation_StateChanged);
        }

        private void Conversation_StateChanged(object sender, ConversationStateChangedEventArgs e)
        {
        }

        /// <summary>
        /// Tracks hold done by the other side and detects incoming calls that expire while other
        /// calls are running. A conversation whose IM modality is in the Notified state is ignored.
        /// </summary>
        private void Conversation_ActionAvailabilityChanged(object sender, ConversationActionAvailabilityEventArgs e)
        {
            Conversation conversation = sender as Conversation;
            if (conversation.Modalities[ModalityTypes.InstantMessage].State == ModalityState.Notified)
            {
                return;
            }

            // The call-list check also means the expiry branch below runs only while another call
            // is still listed, because a Disconnected conversation is never part of the list.
            if (GetCallList().Count == 0)
            {
                // The Conversation already end, we have no chance to handle
                return;
            }

            // Ringing calls are skipped, since their Hold availability says nothing about the far
            // end.
            if (conversation.Modalities[ModalityTypes.AudioVideo].State != ModalityState.Notified)
            {
                // While the conversation is Active, Hold becoming unavailable marks it as held by
                // the other side, and Hold becoming available again clears the mark.
                if (conversation.State == ConversationState.Active && e.Action == ConversationAction.Hold)
                {
                    if (e.IsAvailable == false)
                    {
                        if (!remoteHoldConversationList.Contains(conversation))
                        {
                            remoteHoldConversationList.Add(conversation);
                        }
                    }
                    else
                    {
                        if (remoteHoldConversationList.Contains(conversation))
                        {
                            remoteHoldConversationList.Remove(conversation);
                        }
                    }
                }

                // Hold turning available on an Inactive, Disconnected conversation is taken as an
                // incoming call that ended before it was answered.
                if (conversation.Modalities[ModalityTypes.AudioVideo].State == ModalityState.Disconnected &&
                   conversation.State == ConversationState.Inactive &&
                    e.Action == ConversationAction.Hold &&
                    e.IsAvailable == true)
                {
                    //  Incoming End
                    if (OnIncomingCallExpired != null)
                    {
                        this.Tag = GetContactName(conversation);
                        OnIncomingCallExpired(this);
                    }
                }
            }

            // Refresh Screen
            SetControl();
        }

        /// <summary>
        /// Runs on the control's thread: when it is called from another thread, it re-invokes
        /// itself through Invoke and returns. Any exception thrown by Invoke is swallowed, and that
        /// event is then dropped.
        /// </summary>
        void LyncIMControl_ModalityStateChanged(object sender, ModalityStateChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    Invoke(new EventHandler<ModalityStateChangedEventArgs>(LyncIMControl_ModalityStateChanged), new Object[] { sender, e });
                }
                catch (Exception)
                {
                }
                return;
            }

            AVModality audio = sender as AVModality;
            var conversation = audio.Conversation;

            // A call ending after it was answered or dialled raises OnCallEnded; a call that stops
            // while still ringing (old state Notified) does not. In either case the first
            // remaining call becomes current.
            if (e.NewState == ModalityState.Disconnected)
            {
                if (e.OldState != ModalityState.Notified)
                {
                    if (OnCallEnded != null)
                    {
                        this.Tag = GetContactName(conversation);

                        OnCallEnded(this);
                    }
                }

                var callList = GetCallList();
                if (callList.Count == 0)
                {
                    m_CurrentConversation = null;
                }
                else
                {
                    m_CurrentConversation = callList[0];
                }
            }

            // A call that starts ringing or dialling takes over the display, so the newest ringing
            // or outgoing call is the one shown.
            switch (conversation.Modalities[ModalityTypes.AudioVideo].State)
            {
                case ModalityState.Notified:
                    m_CurrentConversation = conversation;
                    break;
                case ModalityState.Connecting:
                    m_CurrentConversation = conversation;
                    break;
            }

            // Disconnected to Connecting is an outgoing call being set up, and Disconnected to
            // Notified is an incoming call ringing.
            if (e.OldState == ModalityState.Disconnected && e.NewState == ModalityState.Connecting)
            {
                if (OnOutgoingCallRouting != null)
                {
                    OnOutgoingCallRouting(this);
                }
            }

            if (e.OldState == ModalityState.Disconnected && e.NewState == ModalityState.Notified)
            {
                if (OnIncomingCallRinging != null)
                {
                    OnIncomingCallRinging(this);
                }
            }

            SetControl();
        }

        /// <summary>
        /// Client state changes are ignored while any call is listed, so a sign-out cannot
        /// overwrite the call display. The sign-in text is shown again by the timer after the last
        /// call ends.
        /// </summary>
        private void m_LyncClient_StateChanged(object sender, ClientStateChangedEventArgs e)
        {
            if (GetCallList().Count != 0)
            {
                return;
            }

            if (e.NewState == ClientState.SignedOut)
            {
                if (OnLogout != null)
                {
                    OnLogout(this);
                }
            }

            SetControl(e.NewState);
        }

        /// <summary>
        /// Builds the list of conversations whose audio/video part is in one of the nine active
        /// states below, in the order the conversation manager lists them. That order sets the
        /// "n/m" counter and the order of the arrow buttons. Disconnected calls, calls in any other
        /// state and conversations without an audio/video modality are left out. The list is empty
        /// when there is no client or when DelegatorClients is null.
        /// </summary>
        private List<Conversation> GetCallList()
        {
            List<Conversation> callList = new List<Conversation>();

            if (m_LyncClient == null)
            {
                return callList;
            }

            if (m_LyncClient.DelegatorClients == null)
            {
                return callList;
            }

            foreach (Conversation c in m_LyncClient.ConversationManager.Conversations)
            {
                if (c.Modalities[ModalityTypes.AudioVideo] == null)
                {
                    continue;
                }
                switch (c.Modalities[ModalityTypes.AudioVideo].State)
                {
                    case ModalityState.Connecting:
                    case ModalityState.Notified:
                    case ModalityState.Joining:
                    case ModalityState.ConnectingToCaller:
                    case ModalityState.Connected:
                    case ModalityState.Suspended:
                    case ModalityState.OnHold:
                    case ModalityState.Forwarding:
                    case ModalityState.Transferring:
                        callList.Add(c);
                        break;
                }
            }
            return callList;
        }

        /// <summary>
        /// Returns -1 when the call is not in the list, which the arrow handlers and the counter
        /// must allow for.
        /// </summary>
        private int GetCallIndex(Conversation call, List<Conversation> callList)
        {
            return callList.IndexOf(call);
        }

        /// <summary>
        /// SignedIn shows the logged-in text and raises OnImControlAvailable; every other client
        /// state shows the logged-out text. The label is set through Invoke because client events
        /// can arrive on other threads.
        /// </summary>
        private void SetControl(ClientState state)
        {
            string text = string.Empty;
            switch (state)
            {
                case ClientState.SignedIn:
                    text = Properties.Resources.SoftPhoneLoggedIn;
                    if (OnImControlAvailable != null)
                    {
                        OnImControlAvailable(this);
                    }
                    break;
                default:
                    text = Properties.Resources.SoftPhoneLoggedOut;
                    break;
            }

            this.Invoke(new MethodInvoker(delegate
            {
                m_LyncStateLabel.Text = text;
            }));
        }

        /// <summary>
        /// One-shot: the timer is switched off after one tick, so the sign-in text is restored
        /// once, 2000 ms after the call-ended text appeared.
        /// </summary>
        private void timerCallEnd_Tick(object sender, EventArgs e)
        {
            SetControl(m_LyncClient.State);
            timerCallEnd.Enabled = false;
        }

        /// <summary>
        /// Redraws the panel for the current call. The call list is built on the calling thread;
        /// the drawing then runs on the control's thread through Invoke. A return inside the
        /// delegate leaves only the delegate, so those early returns also skip the all-held check
        /// at the end.
        /// </summary>
        private void SetControl()
        {
            var callList = GetCallList();
            this.Invoke(new MethodInvoker(delegate
            {
                timerCallEnd.Enabled = false;

                // With no calls left, all buttons are hidden, the call-ended text is shown and the
                // timer is started; the timer is stopped first in every case, so a later call
                // cancels a pending restore.
                if (callList.Count == 0)
                {
                    m_LyncForward.Visible = m_LyncNext.Visible = m_ActiveCallCount.Visible = false;
                    m_LyncCallControl.Visible = m_LyncCallFinish.Visible = m_muteBtn.Visible = false;
                    m_LyncStateLabel.Text = Properties.Resources.SoftPhoneCallEnded;
                    timerCallEnd.Enabled = true;
                }
                else
                {
                    // With calls listed but no current call, or a current call with no audio/video
                    // modality, the display is left as it was.
                    if (m_CurrentConversation == null)
                    {
                        return;
                    }
                    if (m_CurrentConversation.Modalities[ModalityTypes.AudioVideo] == null)
                    {
                        return;
                    }

                    if (callList.Count == 1)
                    {
                        m_LyncForward.Visible = m_LyncNext.Visible = m_ActiveCallCount.Visible = false;
                    }
                    else
                    {
                        // The counter shows the 1-based position: for example, a current call at
                        // index 1 of 3 calls shows "2/3". A current call missing from the list has
                        // index -1 and shows "0/3".
                        m_LyncForward.Visible = m_LyncNext.Visible = m_ActiveCallCount.Visible = true;
                        int total = callList.Count;
                        int no = GetCallIndex(m_CurrentConversation, callList) + 1;
                        m_ActiveCallCount.Text = string.Format("{0}/{1}", no, total);
                    }

                    bool isConference = false;
                    string displayName = string.Empty;
                    // A non-null ShowHistory property is what marks the conversation as a
                    // conference here; conferences get other label texts and are exempt from the
                    // remote-hold override below.
                    if (m_CurrentConversation.Properties[ConversationProperty.ShowHistory] != null)
                    {
                        isConference = true;
                    }

                    // Same lookup as GetContactName: the name of the participant at index 1, or
                    // empty when there are fewer than two participants or the lookup throws.
                    if (m_CurrentConversation.Participants.Count > 1)
                    {
                        try
                        {
                            displayName = m_CurrentConversation.Participants[1].Contact.GetContactInformation(ContactInformationType.DisplayName).ToString();
                        }
                        catch(Exception e)
                        {
                        }
                    }

                    switch (m_CurrentConversation.Modalities[ModalityTypes.AudioVideo].State)
                    {
                        // Ringing: the main button becomes Answer, and the mute and finish buttons
                        // are shown too.
                        case ModalityState.Notified:
                            m_LyncStateLabel.Text = string.Format("{0}\n\n{1}", Properties.Resources.SoftPhoneIncomingCall, displayName);
                            m_LyncCallControl.Text = string.Empty;
                            m_LyncCallControl.BackgroundImage = Properties.Resources.New_AnswerCall;
                            m_LyncCallControl.MouseHoverImage = Properties.Resources.New_AnswerCall;
                            m_muteBtn.Visible = m_LyncCallControl.Visible = m_LyncCallFinish.Visible = true;
                            break;
                        case ModalityState.Connecting:
                            // While dialling, the label and buttons change only for a
                            // non-conference call whose participant count is not 1; otherwise the
                            // display stays as it was.
                            if (!isConference && m_CurrentConversation.Participants.Count != 1)
                            {

                                m_LyncStateLabel.Text = string.Format("{0}\n\n{1}", Properties.Resources.SoftPhoneCall, displayName);
                                m_LyncCallFinish.Visible = true;
                                m_LyncCallControl.Visible = m_muteBtn.Visible = false;
                            }
                            break;
                        // Connected: the main button becomes Hold. OnCallStarted and HoldAllSkype
                        // are raised on every redraw while the current call is connected, not just
                        // when the call first connects.
                        case ModalityState.Connected:
                            if (isConference)
                            {
                                if (m_CurrentConversation.Participants.Count > 1)
                                {
                                    m_LyncStateLabel.Text = string.Format("{0}\n\n{1}", Properties.Resources.SoftPhoneConferenceCall, displayName);
                                }
                                else
                                {
                                    m_LyncStateLabel.Text = string.Format("{0}\n\n{1}", Properties.Resources.SoftPhoneConferenceCallSingle, displayName);

                                }

                            }
                            else
                            {
                                m_LyncStateLabel.Text = string.Format("{0}\n\n{1}", Properties.Resources.SoftPhoneOnCallWith, displayName);
                            }

                            m_LyncCallControl.Text = Properties.Resources.SoftPhoneButtonHold;
                            m_LyncCallControl.BackgroundImage = Properties.Resources.New_ControlBtnOff;
                            m_LyncCallControl.MouseHoverImage = Properties.Resources.New_ControlBtnOn;
                            m_LyncCallControl.Visible = m_LyncCallFinish.Visible = true;
                            m_muteBtn.Visible = false;
                            if (OnCallStarted != null)
                            {
                                this.Tag = GetContactName(m_CurrentConversation);
                                OnCallStarted(this);
                            }

                            if (HoldAllSkype != null)
                            {
                                HoldAllSkype(this);
                            }
                            break;
                        // On hold: the main button becomes Resume.
                        case ModalityState.OnHold:
                            m_LyncStateLabel.Text = string.Format("{0}\n\n{1}", Properties.Resources.SoftPhoneOnHold, displayName);
                            m_LyncCallControl.Text = Properties.Resources.SoftPhoneButtonResume;
                            m_LyncCallControl.BackgroundImage = Properties.Resources.New_ControlBtnOff;
                            m_LyncCallControl.MouseHoverImage = Properties.Resources.New_ControlBtnOn;
                            m_LyncCallControl.Visible = m_LyncCallFinish.Visible = true;
                            m_muteBtn.Visible = false;
                            break;
                        default:
                            break;

                    }
                    // Re-enables the buttons that the click handlers disable while a request is
                    // pending.
                    m_LyncCallControl.Enabled = m_LyncCallFinish.Enabled = m_muteBtn.Enabled = true;

                    // A non-conference call held by the other side shows the on-hold text with no
                    // hold/resume button, whatever state was drawn above.
                    if (remoteHoldConversationList.Contains(m_CurrentConversation) && !isConference)
                    {
                        m_LyncCallControl.Visible = false;
                        m_LyncStateLabel.Text = string.Format("{0}\n\n{1}", Properties.Resources.SoftPhoneOnHold, displayName);
                    }
                }

                // Must be placed at the end
                if (isAllHeld())
                {
                    // isAllHeld is also true when no calls remain, so OnAllCallHeld is raised
                    // after the last call ends as well.
                    if (OnAllCallHeld != null)
                    {
                        OnAllCallHeld(this);
                    }
                }
            }));
            this.Invalidate();
        }

        /// <summary>
        /// The same button answers, resumes or holds, depending on the current call's state.
        /// </summary>
        private void m_LyncCallControl_Click(object sender, EventArgs e)
        {
            ResumeCurrentCall();
        }

        /// <summary>
        /// AsyncState is the two-item array built by the caller: the AVModality and a tag that
        /// picks the matching End method. Only the five tags below are handled, and any exception
        /// from the End call is swallowed.
        /// </summary>
        private void ModalityCallback(IAsyncResult ar)
        {
            object[] data = (object[])ar.AsyncState;
            try
            {
                if (ar.IsCompleted)
                {
                    if (data[1].ToString() == "RETRIEVE")
                        ((AVModality)data[0]).EndRetrieve(ar);
                    if (data[1].ToString() == "HOLD")
                        ((AVModality)data[0]).EndHold(ar);
                    if (data[1].ToString() == "CONNECT")
                        ((AVModality)data[0]).EndConnect(ar);
                    if (data[1].ToString() == "FORWARD")
                        ((AVModality)data[0]).EndForward(ar);
                    if (data[1].ToString() == "DISCONNECT")
                        ((AVModality)data[0]).EndDisconnect(ar);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Also used by the finish button to hang up. The button stays disabled until the next
        /// SetControl re-enables it. With no current call, EndCall fails inside its own try and
        /// nothing happens.
        /// </summary>
        public override void DeclineIncomingCall()
        {
            base.DeclineIncomingCall();
            m_LyncCallFinish.Enabled = false;
            EndCall(m_CurrentConversation);
        }

        private void m_LyncCallFinish_Click(object sender, EventArgs e)
        {
            DeclineIncomingCall();
        }

        /// <summary>
        /// A ringing call is rejected at once; any other call is disconnected asynchronously,
        /// finished in ModalityCallback. Every exception is swallowed, a null conversation
        /// included.
        /// </summary>
        private void EndCall(Conversation c)
        {
            try
            {
                if (c.Modalities[ModalityTypes.AudioVideo].State == ModalityState.Notified)
                {
                    c.Modalities[ModalityTypes.AudioVideo].Reject(ModalityDisconnectReason.None);
                }
                else
                {
                    object[] data = new object[] { c.Modalities[ModalityTypes.AudioVideo], "DISCONNECT" };
                    c.Modalities[ModalityTypes.AudioVideo].BeginDisconnect(ModalityDisconnectReason.None, new AsyncCallback(ModalityCallback), data);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Steps the selection back one call in the list order and redraws; nothing happens when
        /// the list is empty.
        /// </summary>
        private void m_LyncForward_Click(object sender, EventArgs e)
        {
            var callList = GetCallList();
            if (callList.Count == 0)
            {
                return;
            }

            int i = GetCallIndex(m_CurrentConversation, callList);
            // Moving back from the first call wraps round to the last call. Example: with 3 calls,
            // index 0 goes to index 2. A current call not in the list (index -1) goes there too.
            if (i <= 0)
            {
                m_CurrentConversation = callList[callList.Count - 1];
            }
            else
            {
                m_CurrentConversation = callList[i - 1];
            }

            SetControl();
        }

        /// <summary>
        /// Steps forward and wraps from the last call to the first. Example: with 3 calls, index 2
        /// goes to index 0. A current call not in the list (index -1) goes to index 0.
        /// </summary>
        private void m_LyncNext_Click(object sender, EventArgs e)
        {
            var callList = GetCallList();
            if (callList.Count == 0)
            {
                return;
            }

            int i = GetCallIndex(m_CurrentConversation, callList);
            if (i < (callList.Count - 1))
            {
                m_CurrentConversation = callList[i + 1];
            }
            else
            {
                m_CurrentConversation = callList[0];
            }

            SetControl();
        }

        /// <summary>
        /// Only raises OnMute; nothing is muted in this handler. The button stays disabled until
        /// SetControl re-enables it.
        /// </summary>
        private void m_muteBtn_Click(object sender, EventArgs e)
        {
            m_muteBtn.Enabled = false;
            if (OnMute != null)
            {
                OnMute(this);
            }
        }

        /// <summary>
        /// Starts communicator.exe from the folder that GetLyncPath reads from the registry, but
        /// only when both the folder and the file exist. Every exception, including one rethrown by
        /// GetLyncPath, is swallowed.
        /// </summary>
        public override void StartIM()
        {
            if (!IsLyncInstalled())
            {
                return;
            }

            try
            {
                string path = string.Empty;
                LyncIMControl.GetLyncPath(out path);

                if (System.IO.Directory.Exists(path))
                {
                    path = System.IO.Path.Combine(path, "communicator.exe");

                    if (System.IO.File.Exists(path))
                    {
                        System.Diagnostics.Process.Start(path);
                    }
                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Reads the Path value of the App Paths entry for communicator.exe under
        /// HKEY_LOCAL_MACHINE. When the subkey or its value is absent, the read throws and the
        /// exception is passed on to the caller.
        /// </summary>
        private static void GetLyncPath(out string lyncPath)
        {
            string regSoftware = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\communicator.exe";
            lyncPath = string.Empty;

            string tmpPath = string.Empty;
            RegistryKey localKey = Registry.LocalMachine;

            try
            {
                using (RegistryKey localmachine = Registry.LocalMachine)
                {
                    if (localKey == Registry.LocalMachine)
                    {
                        localKey = localmachine.OpenSubKey(regSoftware, false);
                        tmpPath = localKey.GetValue("Path").ToString();
                    }
                    if (localKey != null)
                    {
                        lyncPath = tmpPath;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                // Closes whatever key localKey holds by then, the opened subkey on the normal
                // path.
                if (localKey != null)
                {
                    localKey.Close();
                    localKey = null;
                }
            }

        }

        /// <summary>
        /// Has an effect only when Lync is not installed: it shows the not-installed text when
        /// CanVisualAlert is set and clears the label otherwise.
        /// </summary>
        public override void RefreshVisualAlert()
        {
            if (IsLyncInstalled())
            {
                return;
            }

            if (CanVisualAlert)
            {
                m_LyncStateLabel.Text = Properties.Resources.SoftPhoneNotInstalled;
            }
            else
            {
                m_LyncStateLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// Counts ringing calls (Notified); it gives 0 when there is no client, DelegatorClients is
        /// null or the scan throws.
        /// </summary>
        public override int GetCallIncomingSum()
        {
            int sum = 0;

            if (m_LyncClient == null)
            {
                return sum;
            }

            if (m_LyncClient.DelegatorClients == null)
            {
                return sum;
            }

            try
            {
                foreach (Conversation c in m_LyncClient.ConversationManager.Conversations)
                {
                    if (c.Modalities[ModalityTypes.AudioVideo].State == ModalityState.Notified)
                        sum++;
                }
            }
            catch
            {
                sum = 0;
            }
            return sum;
        }

        /// <summary>
        /// True as soon as any conversation is dialling (Connecting); false when there is no
        /// client, DelegatorClients is null or the scan throws.
        /// </summary>
        public bool HasRoutingCall
        {
            get
            {
                if (m_LyncClient == null)
                {
                    return false;
                }

                if (m_LyncClient.DelegatorClients == null)
                {
                    return false;
                }

                try
                {
                    foreach (Conversation c in m_LyncClient.ConversationManager.Conversations)
                    {
                        if (c.Modalities[ModalityTypes.AudioVideo].State == ModalityState.Connecting)
                            return true;
                    }
                }
                catch
                {
                }
                return false;
            }
        }

        /// <summary>
        /// Exposes the current conversation as a plain object; it is null when no call is selected.
        /// </summary>
        public object CurrentObject
        {
            get
            {
                return m_CurrentConversation;
            }
        }

        /// <summary>
        /// Counts dialling calls (Connecting), with the same zero cases as GetCallIncomingSum.
        /// </summary>
        public override int GetCallOutgoingSum()
        {
            int sum = 0;

            if (m_LyncClient == null)
            {
                return sum;
            }

            if (m_LyncClient.DelegatorClients == null)
            {
                return sum;
            }

            try
            {
                foreach (Conversation c in m_LyncClient.ConversationManager.Conversations)
                {
                    if (c.Modalities[ModalityTypes.AudioVideo].State == ModalityState.Connecting)
                        sum++;
                }
            }
            catch
            {
                sum = 0;
            }

            return sum;
        }

        /// <summary>
        /// Reads the state again before each check, so the action follows the state at that moment:
        /// Notified accepts, OnHold retrieves, Connected holds. The button is disabled until
        /// SetControl re-enables it, and exceptions are swallowed.
        /// </summary>
        public override void ResumeCurrentCall()
        {
            base.ResumeCurrentCall();
            if (m_CurrentConversation != null)
            {
                m_LyncCallControl.Enabled = false;

                try
                {
                    if (m_CurrentConversation.Modalities[ModalityTypes.AudioVideo].State == ModalityState.Notified)
                    {
                        m_CurrentConversation.Modalities[ModalityTypes.AudioVideo].Accept();
                    }

                    if (m_CurrentConversation.Modalities[ModalityTypes.AudioVideo].State == ModalityState.OnHold)
                    {
                        object[] data = new object[] { m_CurrentConversation.Modalities[ModalityTypes.AudioVideo], "RETRIEVE" };
                        m_CurrentConversation.Modalities[ModalityTypes.AudioVideo].BeginRetrieve(new AsyncCallback(ModalityCallback), data);
                    }

                    if (m_CurrentConversation.Modalities[ModalityTypes.AudioVideo].State == ModalityState.Connected)
                    {
                        object[] data = new object[] { m_CurrentConversation.Modalities[ModalityTypes.AudioVideo], "HOLD" };
                        m_CurrentConversation.Modalities[ModalityTypes.AudioVideo].BeginHold(new AsyncCallback(ModalityCallback), data);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns true only when the current call was ringing and Accept returned without
        /// throwing; in every other case it returns false.
        /// </summary>
        public override bool Answer_Call_IF_Existence()
        {
            if (m_CurrentConversation != null)
            {
                try
                {
                    if (m_CurrentConversation.Modalities[ModalityTypes.AudioVideo].State == ModalityState.Notified)
                    {
                        m_CurrentConversation.Modalities[ModalityTypes.AudioVideo].Accept();
                        return true;
                    }
                }
                catch
                {
                }
            }
            return false;
        }

        /// <summary>
        /// True when there is no client, when Capabilities equals -1, when no call is listed or
        /// when building the list throws.
        /// </summary>
        public override bool IsAllCallOff()
        {
            if (m_LyncClient == null)
            {
                return true;
            }

            if (m_LyncClient.Capabilities == (LyncClientCapabilities)(-1))
            {
                return true;
            }

            try
            {
                var callList = GetCallList();
                if (callList.Count == 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Ringing calls are skipped, so an unanswered incoming call keeps ringing; every other
        /// listed call is ended through EndCall.
        /// </summary>
        public override void EndAllCall()
        {
            try
            {
                var callList = GetCallList();

                foreach (Conversation c in callList)
                {
                    if (c.Modalities[ModalityTypes.AudioVideo].State != ModalityState.Notified)
                    {
                        EndCall(c);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts on hold only the calls that are Connected; calls in any other state are left as
        /// they are.
        /// </summary>
        public override void HoldAllCall()
        {
            try
            {
                var callList = GetCallList();
                int l = callList.Count;
                for (int i = 0; i < l; ++i)
                {
                    if (callList[i].Modalities[ModalityTypes.AudioVideo].State == ModalityState.Connected)
                    {
                        object[] data = new object[] { callList[i].Modalities[ModalityTypes.AudioVideo], "HOLD" };
                        callList[i].Modalities[ModalityTypes.AudioVideo].BeginHold(new AsyncCallback(ModalityCallback), data);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// False only when some call is Connected and not held by the other side. Example: one
        /// OnHold call and one Connected call in the remote-hold list give true. No calls, or an
        /// exception, also give true.
        /// </summary>
        public override bool isAllHeld()
        {
            if (IsAllCallOff())
            {
                return true;
            }

            try
            {
                var callList = GetCallList();
                foreach (Conversation c in callList)
                {
                    if (c.Modalities[ModalityTypes.AudioVideo].State == ModalityState.Connected
                       && !remoteHoldConversationList.Contains(c))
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
        /// Clicking the status label raises OnControlClick.
        /// </summary>
        private void m_LyncStateLabel_Click(object sender, EventArgs e)
        {
            if (OnControlClick != null)
            {
                OnControlClick(this);
            }
        }
    }
}
