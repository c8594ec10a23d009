/*
 * Runs the main window of a call manager for a USB base station that handles a landline, Skype and
 * Lync calls through a headset. The constructor wires the HID port into a QuadarixController and
 * hooks the popup, IM controls, call log, phone book and voice-recognition form to handlers on
 * this form. Raw HID data reaches the controller only on the UI thread, through WndProc and the
 * data-received handler. Load sizes and places the window, looks for the device and loads the
 * stored data. Plugging the base in asks it for status, and unplugging clears the headset display.
 * The remaining helpers pick the base's mode, set the headset ringer mute and manage a placeholder
 * worker thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;
using UsbLibrary;
using VelvoNix.VRControl;
using System.Timers;
using System.Runtime.InteropServices;
using BranoRo;
using VelvoNix.ButtonCtrl;


namespace VelvoNix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Windows sends message 0x11 when the session is ending; WndProc records it in
        /// m_allowQuit. WM_ACTIVEWINDOW is an application-defined value that WndProc answers by
        /// restoring and showing the form.
        /// </summary>
        private const int WM_QUERYENDSESSION = 0x11;
        private const int WM_ACTIVEWINDOW = 0xFA0;

        /// <summary>
        /// These are the standard Windows values for a non-client left-button press, the caption
        /// hit-test code and a client left-button press. They are public so code outside this file
        /// can use them.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        public const int WM_LBUTTONDOWN = 0x0201;
        /// <summary>
        /// Requested window position. The constructor sets both to -10000, and any value at or
        /// below that tells Form1_Load to centre the window on the primary screen instead.
        /// </summary>
        public int DefinedLeft;
        public int DefinedTop;
        

        /// <summary>
        /// Translates HID reports into calls to UpdateValues and sends the SEND_PC_* requests to
        /// the base. It is built over m_usbHidHandle in the constructor.
        /// </summary>
        private QuadarixController m_controller;

        private IncomingObj m_incomingObj;

        /// <summary>
        /// Placeholder thread created by PrepareWaiting and ended by one of the WaitForReturn
        /// overloads, which always set this field back to null.
        /// </summary>
        private Thread m_workingThread;

        /// <summary>
        /// Shared call state: connected lines, incoming-call flags and queue, default-mode and
        /// thread flags. ResetToDefaultMode reads it to choose the base mode.
        /// </summary>
        private StatusCollection m_statusCollection;

        /// <summary>
        /// Landline call popup. Its Answer, HOLD, Flash, MUTE and second-call-timeout events are
        /// routed to the PopupForm* handlers.
        /// </summary>
        private LandlinePopupForm m_popupForm;

        private FirmwareStatus m_firmwareStatus;

        private FileStream m_firmwareStream;

        private string m_headsetChargingOrIdle;

        /// <summary>
        /// Becomes true when Windows asks to end the session.
        /// </summary>
        private bool m_allowQuit;

        private bool m_isLoaded;

        private string m_lastDialnumber;

        /// <summary>
        /// Playback device GUID that the current ringer objects were built for.
        /// InitialLandlineRinger compares it with the setting to decide whether to rebuild.
        /// </summary>
        private Guid m_currentPlayBackGuid;

        /// <summary>
        /// DirectSound device, buffer description and secondary buffer that play the landline
        /// ringer on the PC. InitialLandlineRinger disposes and recreates them together.
        /// </summary>
        private Device m_ringer;

        private BufferDescription m_ringerBuffer;

        private SecondaryBuffer m_ringerPlayer;

        private VAController m_vaController;

        /// <summary>
        /// Set once the specified device has been removed, and never reset in this file.
        /// </summary>
        private bool m_hasEverBeenUnplugin = false;

        private Label m_currentTab;

        private VRMessageForm m_VRMessageForm;

        private System.ComponentModel.IContainer components;
        private Panel m_dialerPanel;
        private VButton button44;
        private VButton button45;
        private VButton button48;
        private Label m_modeName;
        private UsbHidPort m_usbHidHandle;
        private Label m_headsetStatus;
        private Label m_headSetStatusLabel;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox m_progressMic;
        private PictureBox m_progressSpeaker;
        private Label m_increaseMic;
        private Label m_decreaseSpeaker;
        private Label m_decrease;
        private Label m_personName;
        private Label m_phoneNumber;
        private Panel m_firmwarePanel;
        private VButton m_firmwareUpdateOk;
        private ProgressBar m_frmUpgradeProgressBar;
        private Label m_firmwareUpgradeLabel;
        private VButton button32;
        private VButton button46;
        private SaveFileDialog saveFileDialog1;
        private Label label2;
        private Label label1;
        private ListBox listBox1;
        private PhoneLogView m_historyLogView;
        private Label m_currentModeLabel;
        private Label m_volumeLabel;
        private ComboBox m_recentCB;
        private Label m_callLogTab;
        private Label m_phoneBookTab;
        private Label m_settingsBtn;
        private Label m_landLineBtn;
        private Label m_softPhoneBtn;
        private Label m_voiceControlTab;
        private Panel m_phoneBookPanel;
        private TextBox m_SearchTB;
        private Panel panel1;
        private PictureBox m_phonebookSearchBtn;
        private VButton m_addContactBtn;
        private VButton m_outlookImportBtn;
        private Panel m_callLogPanel;
        private Panel m_voiceControlPanel;
        private PictureBox m_callLogTabBG;
        private VButton m_clearBtn;
        private VButton m_formatNumberBtn;
        private VButton m_dialerAddContactBtn;
        private Label m_increaseSpeaker;
        private Label m_micBtn;
        private Label m_speakerBtn;
        private PictureBox pictureBox3;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private System.Windows.Forms.Timer m_searchTimer;
        private Label m_badgePic;
        private System.Windows.Forms.Timer m_durationCounter;
        private System.Windows.Forms.Timer m_cleanerTimer;
        private Panel panel5;
        private TextBox m_searchLogTextBox;
        private PictureBox pictureBox6;
        private VButton m_clearLogBtn;
        private System.Windows.Forms.Timer m_searchLogTimer;
        private OpenFileDialog openFileDialog1;
        private Panel m_MainVolumePanel;
        private Panel m_softPhonePanel;
        private Panel m_settingTabPanel;
        private Label m_landlineLabel;
        private Label m_lyncLabel;
        private Label m_skypeLabel;
        private SettingControl.SettingTab m_settingTab;
        private SkypeIMControl m_skypeIMControl;
        private ImControl.PSTN_IMControl m_PSTN_IMControl;
        private System.Windows.Forms.Timer m_endCalltimer;
        private ImControl.LyncIMControl m_lyncIMControl;
        private System.Windows.Forms.Timer m_ringTimer;
        private PictureBox m_ringerMuted;
        private NotifyIcon m_notifyIcon;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem m_showToolStripMenuItem;
        private ToolStripMenuItem m_quitToolStripMenuItem;
        private PictureBox m_skypeShortCut;
        private PictureBox m_landlineShortCut;
        private PictureBox m_lyncShortCut;
        private Panel panel6;
        private System.Windows.Forms.Timer m_disappearTimer;
        private System.Windows.Forms.Timer m_volumeTimer;
        private System.Windows.Forms.Timer m_lyncProgramCheckingTimer;
        private Panel m_emptyLogPanel;
        private Label m_emptyLogLabel;
        private Label m_clearSearchTBLabel;
        private Label m_clearPredialLabel;
        private Label m_clearSearchlogLabel;
        private Panel m_keyPadPanel;
        private Button m_dialBtn;
        private VButton m_flashBtn;
        private VButton button31;
        private VButton button33;
        private VButton button34;
        private VButton button35;
        private VButton button36;
        private VButton button37;
        private VButton button38;
        private VButton button39;
        private VButton button40;
        private VButton button41;
        private VButton button42;
        private VButton button43;
        private VButton m_holdBtn;
        private VR_Form m_voiceCtrl_VR_Form;
        private System.Windows.Forms.Timer m_vrClose;
        private System.Windows.Forms.Timer m_incomingVRVATimer;
        private System.Windows.Forms.Timer m_vrAction;
        private System.Windows.Forms.Timer m_SayCallFromTimer;
        private System.Windows.Forms.Timer m_incomingVR_Action;
        private Label m_titleLabel;
        private PictureBox m_batteryImg;
        private PictureBox m_hsImg;
        private Label m_softphoneTabNameLabel;
        private Label m_activeHeadsetId;
        private Label label3;
        private Label m_landlineLcdBoard;
        private VButton m_minimizeBtn;
        private VButton m_closeBtn;
        private Label m_speakerVolume;
        private Label m_micVolume;
        private Label label4;
        private Label label6;
        private Label label5;
        private PhoneBookTreeView m_phoneBookTreeView;
        private Label label7;
        private Panel m_callLogTabPanel;
        private Label m_callLogMissedLabel;
        private Label m_callLogOutLabel;
        private Label m_callLogInLabel;
        private Label m_callLogAllLabel;
        private System.Windows.Forms.Timer m_autoUnMuteHeadset;
        private System.Windows.Forms.Timer m_imControl_Incoming_Reject_Timer;
        private System.Windows.Forms.Timer m_PlayPcLineRingerTimer;
        private PictureBox m_softwareLogo;
        private System.Windows.Forms.Timer m_recentCBTimer;

        public MainForm()
        {
            // InitializeComponent must run first, because every designer control used below,
            // including m_usbHidHandle and m_settingTab, is created there.
            InitializeComponent();
                m_VRMessageForm = new VRMessageForm();

            // Path.Combine with a single argument returns that argument, so VoicePath is the full
            // path of the running executable.
            Voice.VoicePath = System.IO.Path.Combine(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

            // The -10000 sentinel keeps Form1_Load centring the window unless a caller sets
            // DefinedLeft or DefinedTop before the form loads.
            this.DefinedLeft = -10000;
            this.DefinedTop = -10000;

            m_statusCollection = new StatusCollection();

            // Gives the status collection the localized "calling number" text before any call
            // state is handled.
            m_statusCollection.m_PSTN_CALLING_TO_STRING = Properties.Resources.CallingNumber;

            m_statusCollection.m_AllowAutoCall = true;

            // The controller gets the HID port and raises DataHandler for each decoded report, so
            // UpdateValues receives every update from the base.
            m_controller = new QuadarixController(m_usbHidHandle);
            m_controller.DataHandler += new HandleData(UpdateValues);
            m_speakerVolume.Text = string.Empty;
            m_micVolume.Text = string.Empty;

            // Clears m_isThreadWorking so that the new status collection starts in the idle state.
            SetThreadStatusToIdle();

            m_firmwareStatus = new FirmwareStatus();

            // The call log and phone book both send dial requests through the same
            // GetPhoneNumberEventHandler, so a number picked in either list takes one path.
            m_historyLogView.ContactAdded += new PhoneLogView.ContactAddedEvent(ContactAddedEvent);
            m_historyLogView.OnCallLogEmpty += new PhoneLogView.EmptyLog(ShowEmptyLogView);
            m_historyLogView.OnCallLogNotEmpty += new PhoneLogView.EmptyLog(HideEmptyLogView);
            m_historyLogView.GetPhoneNumber += new PhoneLogView.GetPhoneNumberEventHandler(GetPhoneNumberEventHandler);

            m_phoneBookTreeView.OnUpdatePhoneBookEntry += new PhoneBookTreeView.UpdatePhoneBookEntry(m_phoneBookTreeView_OnUpdatePhoneBookEntry);
            m_phoneBookTreeView.GetPhoneNumber += new PhoneBookTreeView.GetPhoneNumberEventHandler(GetPhoneNumberEventHandler);

            m_historyLogView.UpdateBadgeEvent += new PhoneLogView.UpdateBadge(UpdateBadge);

            m_phoneBookTreeView.PanelHided += new PhoneBookTreeView.BookPanelHideEventHandler(m_phoneBookTreeView_PanelHided);
            m_phoneBookTreeView.PanelShowed += new PhoneBookTreeView.BookPanelShowEventHandler(m_phoneBookTreeView_PanelShowed);

            m_popupForm = new LandlinePopupForm();
            m_popupForm.Answer += new LandlinePopupForm.NoParameterMethod(PopupFormAnswerAndShowMainForm);
            m_popupForm.HOLD += new LandlinePopupForm.NoParameterMethod(PopupFormPause);
            m_popupForm.Flash += new LandlinePopupForm.NoParameterMethod(PopupFormFlash);
            m_popupForm.MUTE += new LandlinePopupForm.NoParameterMethod(PopupFormMute);
            m_popupForm.SecondCallWaitingTimeOut += new LandlinePopupForm.NoParameterMethod(PopupFormSecondCallTimeOut);

            // The landline IM control shares its answer, hold, mute and flash handlers with the
            // popup form, except that Answer maps to PopupFormAnswer rather than the handler that
            // also shows the main form.
            m_PSTN_IMControl.Answer += new VelvoNix.ImControl.PSTN_IMControl.NoParameterMethod(PopupFormAnswer);
            m_PSTN_IMControl.Hold += new VelvoNix.ImControl.PSTN_IMControl.NoParameterMethod(PopupFormPause);
            m_PSTN_IMControl.MUTE += new VelvoNix.ImControl.PSTN_IMControl.NoParameterMethod(PopupFormMute);
            m_PSTN_IMControl.FLASH += new VelvoNix.ImControl.PSTN_IMControl.NoParameterMethod(PopupFormFlash);
            m_PSTN_IMControl.OnControlClick += new IMControl.NotificationMethod(OnControlBoxClicked);

            // Lync and Skype raise the same call-lifecycle notifications into shared handlers. The
            // only asymmetric pair is HoldAllSkype from Lync and HoldAllLync from Skype, so a call
            // on one service can put the other on hold.
            m_lyncIMControl.OnCallEnded += new IMControl.NotificationMethod(OnCallEnded);
            m_lyncIMControl.OnCallStarted += new IMControl.NotificationMethod(OnCallStarted);
            m_lyncIMControl.OnIncomingCallRefused += new IMControl.NotificationMethod(OnInComingCallRefused);
            m_lyncIMControl.OnIncomingCallRinging += new IMControl.NotificationMethod(OnInComingCallRinging);
            m_lyncIMControl.OnOutgoingCallRouting += new IMControl.NotificationMethod(OnOutgoingCallRouting);
            m_lyncIMControl.OnIncomingCallExpired += new IMControl.NotificationMethod(OnInComingCallExpired);
            m_lyncIMControl.OnMute += new IMControl.NotificationMethod(OnIncomingCallMute);
            m_lyncIMControl.HoldAllSkype += new IMControl.NotificationMethod(HoldAllSkype);
            m_lyncIMControl.OnReady += new IMControl.NotificationMethod(OnReady);
            m_lyncIMControl.OnLogout += new IMControl.NotificationMethod(OnImControlLogout);
            m_lyncIMControl.OnImControlAvailable += new IMControl.NotificationMethod(OnImControlAvailable);
            m_lyncIMControl.OnAllCallHeld += new IMControl.NotificationMethod(OnAllCallHeld);
            m_lyncIMControl.OnControlClick +=new IMControl.NotificationMethod(OnControlBoxClicked);
            //SKYPE IM
            m_skypeIMControl.OnCallEnded += new IMControl.NotificationMethod(OnCallEnded);
            m_skypeIMControl.OnCallStarted += new IMControl.NotificationMethod(OnCallStarted);
            m_skypeIMControl.OnIncomingCallRefused += new IMControl.NotificationMethod(OnInComingCallRefused);
            m_skypeIMControl.OnIncomingCallRinging += new IMControl.NotificationMethod(OnInComingCallRinging);
            m_skypeIMControl.OnOutgoingCallRouting += new IMControl.NotificationMethod(OnOutgoingCallRouting);
            m_skypeIMControl.OnIncomingCallExpired += new IMControl.NotificationMethod(OnInComingCallExpired);
            m_skypeIMControl.OnMute += new IMControl.NotificationMethod(OnIncomingCallMute);
            m_skypeIMControl.HoldAllLync += new IMControl.NotificationMethod(HoldAllLync);
            m_skypeIMControl.OnReady += new IMControl.NotificationMethod(OnReady);
            m_skypeIMControl.OnAllCallHeld += new IMControl.NotificationMethod(OnAllCallHeld);
            m_skypeIMControl.OnControlClick +=new IMControl.NotificationMethod(OnControlBoxClicked);
            m_skypeIMControl.OnLogout += new IMControl.NotificationMethod(OnImControlLogout);
            m_skypeIMControl.OnImControlAvailable += new IMControl.NotificationMethod(OnImControlAvailable);

            // A Tag of 1 and gray text mark each box as holding its placeholder prompt rather than
            // user input.
            m_SearchTB.Tag = 1;
            m_SearchTB.Text = Properties.Resources.SearchTooltip;
            m_recentCB.Tag = 1;
            m_recentCB.Text = Properties.Resources.DialBufferTooltip;
            m_searchLogTextBox.Tag = 1;
            m_searchLogTextBox.Text = Properties.Resources.SearchTooltip;
            m_searchLogTextBox.ForeColor = Color.Gray;
            m_SearchTB.ForeColor = Color.Gray;
            m_recentCB.ForeColor = Color.Gray;

            m_voiceCtrl_VR_Form.OnAnswer += new VR_Form.IncomingCallMethod(VR_Answer_Incoming_Call);
            m_voiceCtrl_VR_Form.OnMute += new VR_Form.IncomingCallMethod(VR_Mute_Incoming_Call);
            m_voiceCtrl_VR_Form.OnReject += new VR_Form.IncomingCallMethod(VR_Decline_Incoming_Call);
            m_voiceCtrl_VR_Form.OnSayCallerName += new VR_Form.IdleMethod(VR_Request_Say_Caller_Id);
            m_voiceCtrl_VR_Form.OnPcMode += new VR_Form.IdleMethod(VR_Switch_To_Pc_Mode);
            m_voiceCtrl_VR_Form.OnPhoneMode += new VR_Form.IdleMethod(VR_Switch_To_Phone_Mode);
            m_voiceCtrl_VR_Form.OnRedial += new VR_Form.IdleMethod(VR_Redial_LastNumber);
            // Assignment with = rather than += makes VR_PhoneCall the only phone-call handler on
            // the VR form, replacing any handler set before.
            m_voiceCtrl_VR_Form.OnPhoneCall = new VR_Form.PhoneCallMethod(VR_PhoneCall);
            m_voiceCtrl_VR_Form.OnPlaySound += new VR_Form.PlaySoundFromString(this.VA_Voice);

            m_voiceCtrl_VR_Form.OnCancelOutgoing += new VR_Form.IdleMethod(VR_Outgoing_Cancel);
            m_voiceCtrl_VR_Form.OnCancelIncoming += new VR_Form.IdleMethod(VR_Incoming_Cancel);
            m_voiceCtrl_VR_Form.GetTypesFromContactName += new VR_Form.GetContactTypes(GetContactTypes);
            m_voiceCtrl_VR_Form.NoPhoneRecord += new VR_Form.NoPhoneRecordInContact(NoPhoneRecordInContact);
            m_voiceCtrl_VR_Form.OnCancelNotRecognized += new VR_Form.IdleMethod(VR_Outgoing_Cancel_NotRecognized);

            // Names returned by the recognizer go to UpdateVRMessageForm. The user's pick in the
            // message form then dials through VR_PhoneCallByUserSelected, and a cancel goes to
            // VRMessageFormCancelVR.
            m_voiceCtrl_VR_Form.OnNamesReturnFromVREngine += new VR_Form.VR_ReturnNames(UpdateVRMessageForm);

            m_VRMessageForm.GetPhoneNumber += new VRMessageForm.GetPhoneNumberEventHandler(VR_PhoneCallByUserSelected);
            m_VRMessageForm.CancelVR += new VRMessageForm.NoParameterMethod(VRMessageFormCancelVR);

            // The ringer is built here, after InitializeComponent, because it reads the playback
            // device and PC-ringer settings from m_settingTab.
            InitialLandlineRinger();

            // The VA controller is created last and is given this form.
            m_vaController = new VAController(this);
        }

        /// <summary>
        /// Builds the DirectSound objects that play the ringer file on the chosen playback device.
        /// It does nothing when PC ringing is off, or when a device already exists for the same
        /// GUID.
        /// </summary>
        public void InitialLandlineRinger()
        {
            if (!m_settingTab.PlayRingerOnPc)
            { return; }
            // An existing device for the same GUID is kept. Otherwise a changed GUID, or a first
            // call, falls through to rebuild everything.
            if (m_ringer != null)
            {
                if (m_settingTab.PlayBackDeviceGuid.Equals(m_currentPlayBackGuid))
                {
                    return;
                }
            }
            // Old objects are disposed in order: player, then buffer description, then device,
            // before new ones are made.
            if (m_ringerPlayer != null)
            { m_ringerPlayer.Dispose(); }
            if (m_ringerBuffer != null)
            { m_ringerBuffer.Dispose(); }
            if (m_ringer != null)
            { m_ringer.Dispose(); }

            try
            {
                // Priority cooperative level is set on this form's window. GlobalFocus keeps the
                // buffer audible while another application has focus, and the volume and pan
                // controls are enabled on the buffer.
                m_ringer = new Device(m_settingTab.PlayBackDeviceGuid);
                m_ringer.SetCooperativeLevel(this, CooperativeLevel.Priority);
                m_ringerBuffer = new BufferDescription();
                m_ringerBuffer.GlobalFocus = true;
                m_ringerBuffer.ControlVolume = true;
                m_ringerBuffer.ControlPan = true;
                m_ringerPlayer = new SecondaryBuffer(BranoRo.ConstVariable.GetRingerFilePath(), m_ringerBuffer, m_ringer);
                // The GUID is stored only after every step has succeeded, so after a failure the
                // next call does not match it and tries again.
                m_currentPlayBackGuid = m_settingTab.PlayBackDeviceGuid;
            }
            catch
            {
                // On any failure the player is null, but m_ringer may still hold a device created
                // before the failing step.
                m_ringerPlayer = null;
            }
        }

        /// <summary>
        /// The HID port needs a real window handle to register for device notifications, so
        /// registration waits until the handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);  
            
            // Register to receive device notifications
            m_usbHidHandle.RegisterHandle(this.Handle);
        }

        /// <summary>
        /// Every window message goes first to the HID port, so device arrival, removal and data are
        /// seen before this form handles the message. base.WndProc then runs for every message.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            m_usbHidHandle.ParseMessages(ref m);
            if (m.Msg == WM_QUERYENDSESSION)
            {
                m_allowQuit = true;
            }
            else if (m.Msg == WM_ACTIVEWINDOW)
            {
                // The application-defined activate message restores a minimized window and shows
                // it, for example after it was hidden to the tray.
                WindowState = FormWindowState.Normal;
                Show();
            }
            
                base.WndProc(ref m);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The client area is fixed at 501 by 600, and the border size is added. For example, a
            // 517-pixel outer width over a 501-pixel client gives 16, so width becomes 517. On a
            // 1920-wide working area Left is (1920 - 517) / 2 = 701.
            int width = 501 + (this.Width - this.ClientRectangle.Width);
            int height = 600 + (this.Height - this.ClientRectangle.Height);

            this.Left = DefinedLeft > -10000 ? DefinedLeft : (Screen.PrimaryScreen.WorkingArea.Width - width) / 2;
            this.Top = DefinedTop > -10000 ? DefinedTop : (Screen.PrimaryScreen.WorkingArea.Height - height) / 2;
            this.Width = width;
            this.Height = height;
            // Mono applies CenterScreen after Load, which would undo the position set here.
            this.StartPosition = FormStartPosition.Manual;

            // The port is given product 0x65C8 and vendor 0x0E91, parsed from hex text, before
            // CheckDevicePresent looks for a matching device.
            m_usbHidHandle.ProductId = int.Parse("65c8", System.Globalization.NumberStyles.HexNumber);

            m_usbHidHandle.VendorId = int.Parse("0e91", System.Globalization.NumberStyles.HexNumber);
            
            // The device check runs before the phone book and recent-call data are loaded.
            m_usbHidHandle.CheckDevicePresent();
            m_phoneBookTreeView.GetPhoneBookData(BranoRo.ConstVariable.GetDatabasePath());
            m_phoneBookTreeView.Invalidate();
            InitRecentCall();
            m_PSTN_IMControl.CanVisualAlert = m_settingTab.IsLandVisualAlert;
            m_skypeIMControl.CanVisualAlert = m_settingTab.IsSkypeVisualAlert;
            m_skypeIMControl.RefreshVisualAlert();
            m_lyncIMControl.CanVisualAlert = m_settingTab.IsLyncVisualAlert;
            m_lyncIMControl.RefreshVisualAlert();
            m_skypeIMControl.LoadSkype();
            // m_isLoaded is raised partway through Load, after the IM controls are configured and
            // Skype is loaded.
            m_isLoaded = true;
            m_softPhonePanel.Visible = true;
            m_settingTabPanel.Visible = true;
            // Both panels are made visible but moved to x = 1000, outside the 501-pixel client
            // area, until the tab handlers bring one into view.
            m_settingTabPanel.Left = 1000;
            m_softPhonePanel.Left = 1000;
            m_settingTabPanel.Top = 0;
            m_softPhonePanel.Top = 0;

            // A Logo.png next to the executable replaces the logo. If its size is anything other
            // than 6007 bytes, the tray text, title label and window caption switch to the generic
            // name and branded mode is turned on in the settings.
            string LogoImage = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Logo.png");
            if (File.Exists(LogoImage))
            {
                m_softwareLogo.Image = Image.FromFile(LogoImage);
                FileInfo fi = new FileInfo(LogoImage);
                if (!fi.Length.Equals(6007L))
                {
                    m_notifyIcon.Text = "Softphone Call Manager"; 
                    m_titleLabel.Text = "Softphone Call Manager"; 
                    this.Text = "Softphone Call Manager";
                    m_settingTab.BrandableMode = true;
                }

            }

            // The optional LogoIcon.ico is loaded three times, giving the form, the popup and the
            // tray icon each their own Icon object.
            string IconPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "LogoIcon.ico");
            if (File.Exists(IconPath))
            {
                this.Icon = new Icon(IconPath);
                m_popupForm.Icon = new Icon(IconPath);
                m_notifyIcon.Icon = new Icon(IconPath);
            }
            //switch to softphone
            m_softPhoneBtn_Click(this.m_softPhoneBtn, EventArgs.Empty);
            PrepareHistoryDictionary();
        }
        
        /// <summary>
        /// The flag is inverted on the wire: when headset ringing is wanted, the base is told
        /// ringer mute is false, and otherwise true.
        /// </summary>
        private void ResetHeadsetRinger()
        {

            if (m_settingTab.PlayRingerOnHeadset)
            {
                m_controller.SEND_PC_RINGER_MUTE_REQ_T(BOOL.CMW_FALSE);
            }
            else
            {
                m_controller.SEND_PC_RINGER_MUTE_REQ_T(BOOL.CMW_TRUE);
            }
        }

        /// <summary>
        /// Picks the base mode from the call state, checking the cases in order. With no call
        /// anywhere and an empty incoming queue, the default tab chooses PSTN or USB_PSTN and both
        /// headsets, 1 and 2, are unmuted. With no line connected and a queued incoming call that
        /// is not from the landline control, USB_PSTN is chosen. With no line connected and only
        /// the incoming flag set, PSTN is chosen. If no case matches, the mode is left alone.
        /// </summary>
        private void ResetToDefaultMode()
        {

            if (!m_statusCollection.m_isPCLineConnected && !m_statusCollection.m_isPSTNLineConnected
                && !m_statusCollection.m_hasIncomingCall && m_statusCollection.m_IncomingOrderList.Count == 0 
                && m_skypeIMControl.IsAllCallOff() && m_lyncIMControl.IsAllCallOff() && m_PSTN_IMControl.IsAllCallOff())
            {
                if (m_settingTab.IsDefaultLandlineTab)
                {
                    m_controller.SEND_PC_MODE_REQ(MODE.PSTN);
                }
                else
                {
                    m_controller.SEND_PC_MODE_REQ(MODE.USB_PSTN);
                }
                m_controller.SEND_PC_HS_UNMUTE_REQ(1);
                m_controller.SEND_PC_HS_UNMUTE_REQ(2);
            }
            else
                if (!m_statusCollection.m_isPCLineConnected && !m_statusCollection.m_isPSTNLineConnected
                && m_statusCollection.m_IncomingOrderList.Count > 0 && (m_statusCollection.m_IncomingOrderList[0] != m_PSTN_IMControl))
                {
                    m_controller.SEND_PC_MODE_REQ(MODE.USB_PSTN);
                }
                else
                    if (!m_statusCollection.m_isPCLineConnected && !m_statusCollection.m_isPSTNLineConnected
                    && m_statusCollection.m_hasIncomingCall )
                    {
                        m_controller.SEND_PC_MODE_REQ(MODE.PSTN);
                    }

            // The ringer mute is re-sent whichever branch ran, including when no mode request was
            // made.
            ResetHeadsetRinger();
        }

        /// <summary>
        /// HID data can arrive on a worker thread, so this handler re-invokes itself on the UI
        /// thread. The controller, and so UpdateValues, therefore only ever runs on the UI thread.
        /// </summary>
        private void m_usbHidHandle_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            if (this.InvokeRequired)
            {
                
                try
                {
                    // Invoke blocks until the UI thread has handled the data. Any exception it
                    // throws is swallowed, and that report is dropped.
                    this.Invoke(new DataRecievedEventHandler(this.m_usbHidHandle_OnDataRecieved), new object[] { sender, args });
                }
                catch (Exception ext)
                {

                }
                
            }
            else
            {
                m_controller.HandleReceivedData(args);
            }
        }

        private void m_usbHidHandle_OnDeviceArrived(object sender, EventArgs e)
        {
        }

        private void m_usbHidHandle_OnDeviceRemoved(object sender, EventArgs e)
        {
        }

        private void m_usbHidHandle_OnSpecifiedDeviceArrived(object sender, EventArgs e)
        {
            // The base's dialogue starts as after a device error: the ringer, then status and
            // version are asked for.
            ResetHeadsetRinger();
            m_controller.SEND_PC_BASE_STATUS_REQ();
            m_controller.SEND_PC_VERSION_REQ();
        }

        /// <summary>
        /// Uses the same UI-thread marshalling as the data handler. It then stops voice playback
        /// and recognition, releases the VA device and blanks every headset, volume, caller and
        /// landline display.
        /// </summary>
        private void m_usbHidHandle_OnSpecifiedDeviceRemoved(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new EventHandler(this.m_usbHidHandle_OnSpecifiedDeviceRemoved), new object[] { sender, e });
                }
                catch (Exception ext)
                {
                    
                }
                
            }
            else
            {
                m_hasEverBeenUnplugin = true;

                m_vaController.StopPlaySound();
                m_vaController.ReleaseDevice();
                m_voiceCtrl_VR_Form.Stop();

                // Clearing m_hasSetDefaultMode records that the base's mode is no longer known as
                // set.
                this.m_statusCollection.m_hasSetDefaultMode = false;
                m_modeName.Text = string.Empty;
                m_headsetStatus.Text = string.Empty;
                m_progressSpeaker.Width = 0;
                m_speakerVolume.Text = string.Empty;
                m_progressMic.Width = 0;
                m_micVolume.Text = string.Empty;
                m_activeHeadsetId.Text = string.Empty;
                m_speakerBtn.Image = Properties.Resources.New_HS_Off;
                m_micBtn.Image = Properties.Resources.New_HS_Mic;
                m_batteryImg.Image = null;
                m_settingTab.SetFirmwareVersion(string.Empty, string.Empty);
                m_durationCounter.Enabled = false;
                m_personName.Text = string.Empty;
                m_phoneNumber.Text = string.Empty;
                m_landlineLcdBoard.Text = string.Empty;
                // Hides the landline popup and clears the landline IM message and background, so
                // no call UI is left after unplugging. The drop button is then turned back into a
                // call button.
                m_popupForm.Hide();
                m_PSTN_IMControl.ShowMessage(string.Empty);
                m_PSTN_IMControl.HideBG();
                m_landlineLabel.Image = Properties.Resources.New_HS_Off;
                m_VRMessageForm.Hide();
                SetDropBtnToCallBtn();
            }
        }

        private void m_usbHidHandle_OnDataSend(object sender, EventArgs e)
        {
        }

        #region Multi thread opertation

        /// <summary>
        /// These only flip m_isThreadWorking in the shared status collection; they do not start or
        /// stop m_workingThread.
        /// </summary>
        private void SetThreadStatusToWorking()
        {
            m_statusCollection.m_isThreadWorking = true;
        }

        private void SetThreadStatusToIdle()
        {
            m_statusCollection.m_isThreadWorking = false;
        }

        /// <summary>
        /// Sleeps in 10-second steps forever. The loop only ends when the thread is aborted, and
        /// the abort exception is caught so the thread ends quietly.
        /// </summary>
        private void WaitingThreadMethod()
        {
            try
            {
                while (true)
                {
                    Thread.Sleep(10000);
                }
            }
            catch (ThreadAbortException)
            {

            }

        }

        /// <summary>
        /// The thread is named after the message ID's enum name, which makes the wait easy to
        /// identify in a debugger.
        /// </summary>
        private void PrepareWaiting(MESSAGE_ID id)
        {
            string threadName = System.Enum.GetName(typeof(MESSAGE_ID), id);
            m_workingThread = new Thread(WaitingThreadMethod);
            m_workingThread.Name = threadName;
            m_workingThread.Start();
        }

        /// <summary>
        /// Waits up to the timeout for the thread. Because WaitingThreadMethod never returns on its
        /// own, the thread is normally still alive afterwards and is then aborted. For example, a
        /// 3000 ms timeout means a 3-second pause followed by an abort.
        /// </summary>
        private void WaitForReturn(int millisecondsTimeout)
        {
            if (m_workingThread != null)
            {
                if (m_workingThread.IsAlive)
                {
                    m_workingThread.Join(millisecondsTimeout);
                }
            }
            if (m_workingThread != null)
            {
                if (m_workingThread.IsAlive)
                {
                    m_workingThread.Abort();
                }
            }
            // The field is cleared in every case, so a later PrepareWaiting starts a fresh thread.
            m_workingThread = null;
        }

        /// <summary>
        /// Joins with no timeout. Because the waiting thread only ends when aborted, this returns
        /// only after other code aborts m_workingThread, or immediately if there is no live thread.
        /// </summary>
        private void WaitForReturn()
        {
            if (m_workingThread != null)
            {
                if (m_workingThread.IsAlive)
                {
                    m_workingThread.Join();
                }
            }
            m_workingThread = null;
        }

        #endregion
        
    }
}
