namespace VelvoNix.SettingControl
{
    partial class SettingTab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingTab));
            this.m_MediaPlayerBtn = new System.Windows.Forms.Label();
            this.m_SupportBtn = new System.Windows.Forms.Label();
            this.m_SoftPhoneBtn = new System.Windows.Forms.Label();
            this.m_LandlineBtn = new System.Windows.Forms.Label();
            this.m_GeneralBtn = new System.Windows.Forms.Label();
            this.m_LandlinePanel = new System.Windows.Forms.Panel();
            this.m_pcSpeakerList = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_Landline_CallerIdAnnounceCbo = new System.Windows.Forms.ComboBox();
            this.m_Landline_CallIDAnnounceLbl = new System.Windows.Forms.Label();
            this.m_RingerPlayedCbo = new System.Windows.Forms.ComboBox();
            this.m_Landline_RingerPlayedm_LandlineDialerLbl = new System.Windows.Forms.Label();
            this.m_NoLineAlertDisplay = new System.Windows.Forms.ComboBox();
            this.m_DialModeCbo = new System.Windows.Forms.ComboBox();
            this.m_HomeCodeTxt = new System.Windows.Forms.TextBox();
            this.m_DTMFVoltageLevelLabel = new System.Windows.Forms.Label();
            this.m_DialModeLabl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_SoftPhonePanel = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_lyncAnnounceCallId = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_skypeAnnounceCallId = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_lyncIncompatibleCB = new System.Windows.Forms.ComboBox();
            this.m_SoftPhone_Lync_VisualAlertCbo = new System.Windows.Forms.ComboBox();
            this.m_LyncLbl = new System.Windows.Forms.Label();
            this.m_SoftPhone_Lync_CallIDLbl = new System.Windows.Forms.Label();
            this.m_SoftPhone_Lync_VisualAlertLbl = new System.Windows.Forms.Label();
            this.m_skypeIncompatibleCB = new System.Windows.Forms.ComboBox();
            this.m_SoftPhone_Skype_VisualAlertCbo = new System.Windows.Forms.ComboBox();
            this.m_SkypeLbl = new System.Windows.Forms.Label();
            this.m_SoftPhone_Skype_CallIDLbl = new System.Windows.Forms.Label();
            this.m_SoftPhone_Skype_VisualAlertLbl = new System.Windows.Forms.Label();
            this.m_MediaPlayerPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.m_Landline_LandlineDialerLbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_iTunes_CallsEndCbo = new System.Windows.Forms.ComboBox();
            this.m_iTunes_CallsBeginCbo = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.m_iTunes_CallsBeginLbl = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.m_iTunes_CallsEndLbl = new System.Windows.Forms.Label();
            this.m_MediaPlayer_CallsEndCbo = new System.Windows.Forms.ComboBox();
            this.m_MediaPlayer = new System.Windows.Forms.Label();
            this.m_MediaPlayer_CallsEndLbl = new System.Windows.Forms.Label();
            this.m_CancelBtn = new System.Windows.Forms.Button();
            this.m_DisplayLanguageCbo = new System.Windows.Forms.ComboBox();
            this.m_SupportPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.m_OperatingRangeCbo = new System.Windows.Forms.ComboBox();
            this.m_OperatingRangeLbl = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.m_upgradeNow = new VelvoNix.ButtonCtrl.VButton();
            this.m_UpdateVersionLbl = new System.Windows.Forms.RichTextBox();
            this.m_progressBar = new System.Windows.Forms.ProgressBar();
            this.m_frmVersion = new System.Windows.Forms.Label();
            this.m_softVersionLabel = new System.Windows.Forms.Label();
            this.m_UpdateBtn = new VelvoNix.ButtonCtrl.VButton();
            this.m_CheckNowBtn = new VelvoNix.ButtonCtrl.VButton();
            this.m_FirmwareLbl = new System.Windows.Forms.Label();
            this.m_LinkLbl = new System.Windows.Forms.LinkLabel();
            this.m_SoftWareLbl = new System.Windows.Forms.Label();
            this.m_DefaultModeLbl = new System.Windows.Forms.Label();
            this.m_DefaultHeadsetLbl = new System.Windows.Forms.Label();
            this.m_BatteryAlertLbl = new System.Windows.Forms.Label();
            this.m_MutedAlertLbl = new System.Windows.Forms.Label();
            this.m_DisplaylanguageLbl = new System.Windows.Forms.Label();
            this.m_DefaultModeCbo = new System.Windows.Forms.ComboBox();
            this.m_promptSayCmd = new System.Windows.Forms.ComboBox();
            this.m_BatteryAlertCbo = new System.Windows.Forms.ComboBox();
            this.m_MutedAlertCbo = new System.Windows.Forms.ComboBox();
            this.m_GeneralPanel = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.m_MediaPlayer_CallsBeginCbo = new System.Windows.Forms.ComboBox();
            this.m_MediaPlayer_CallsBeginLbl = new System.Windows.Forms.Label();
            this.m_launchAudioPanel = new System.Windows.Forms.Label();
            this.m_secondInBoundCallAlert = new System.Windows.Forms.ComboBox();
            this.m_SoftPhone_Skype_CallAlertLbl = new System.Windows.Forms.Label();
            this.m_allowAnswerByVR = new System.Windows.Forms.ComboBox();
            this.m_RingerVolumeCbo = new System.Windows.Forms.ComboBox();
            this.m_RingerToneCbo = new System.Windows.Forms.ComboBox();
            this.m_Landline_RingerToneLbl = new System.Windows.Forms.Label();
            this.m_Landline_RingerVolumem_LandlineDialerLbl = new System.Windows.Forms.Label();
            this.m_Landline_CallOnHoleAlertm_LandlineDialerLbl = new System.Windows.Forms.Label();
            this.m_InfomationPnl = new System.Windows.Forms.Panel();
            this.m_InformationRichTextBox = new System.Windows.Forms.WebBrowser();
            this.m_descriptionTimer = new System.Windows.Forms.Timer(this.components);
            this.m_ApplyBtn = new VelvoNix.ButtonCtrl.VButton();
            this.m_RestoreBtn = new VelvoNix.ButtonCtrl.VButton();
            this.m_LandlinePanel.SuspendLayout();
            this.m_SoftPhonePanel.SuspendLayout();
            this.m_MediaPlayerPanel.SuspendLayout();
            this.m_SupportPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.m_GeneralPanel.SuspendLayout();
            this.m_InfomationPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_MediaPlayerBtn
            // 
            resources.ApplyResources(this.m_MediaPlayerBtn, "m_MediaPlayerBtn");
            this.m_MediaPlayerBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_MediaPlayerBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_MediaPlayerBtn.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.m_MediaPlayerBtn.Name = "m_MediaPlayerBtn";
            this.m_MediaPlayerBtn.Tag = "MediaPlayer";
            this.m_MediaPlayerBtn.Click += new System.EventHandler(this.m_settingTabBtn_Click);
            // 
            // m_SupportBtn
            // 
            resources.ApplyResources(this.m_SupportBtn, "m_SupportBtn");
            this.m_SupportBtn.BackColor = System.Drawing.Color.FromArgb(190, 192, 194);
            this.m_SupportBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_SupportBtn.ForeColor = System.Drawing.Color.Gray;
            this.m_SupportBtn.Name = "m_SupportBtn";
            this.m_SupportBtn.Tag = "Support";
            this.m_SupportBtn.Click += new System.EventHandler(this.m_settingTabBtn_Click);
            // 
            // m_SoftPhoneBtn
            // 
            resources.ApplyResources(this.m_SoftPhoneBtn, "m_SoftPhoneBtn");
            this.m_SoftPhoneBtn.BackColor = System.Drawing.Color.FromArgb(190, 192, 194);
            this.m_SoftPhoneBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_SoftPhoneBtn.ForeColor = System.Drawing.Color.Gray;
            this.m_SoftPhoneBtn.Name = "m_SoftPhoneBtn";
            this.m_SoftPhoneBtn.Tag = "SoftPhone";
            this.m_SoftPhoneBtn.Click += new System.EventHandler(this.m_settingTabBtn_Click);
            // 
            // m_LandlineBtn
            // 
            resources.ApplyResources(this.m_LandlineBtn, "m_LandlineBtn");
            this.m_LandlineBtn.BackColor = System.Drawing.Color.FromArgb(190, 192, 194);
            this.m_LandlineBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_LandlineBtn.ForeColor = System.Drawing.Color.Gray;
            this.m_LandlineBtn.Name = "m_LandlineBtn";
            this.m_LandlineBtn.Tag = "Landline";
            this.m_LandlineBtn.Click += new System.EventHandler(this.m_settingTabBtn_Click);
            // 
            // m_GeneralBtn
            // 
            resources.ApplyResources(this.m_GeneralBtn, "m_GeneralBtn");
            this.m_GeneralBtn.BackColor = System.Drawing.Color.White;
            this.m_GeneralBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_GeneralBtn.ForeColor = System.Drawing.Color.FromArgb(6, 122, 180);
            this.m_GeneralBtn.Name = "m_GeneralBtn";
            this.m_GeneralBtn.Tag = "General";
            this.m_GeneralBtn.Click += new System.EventHandler(this.m_settingTabBtn_Click);
            // 
            // m_LandlinePanel
            // 
            this.m_LandlinePanel.BackColor = System.Drawing.Color.White;
            this.m_LandlinePanel.BackgroundImage = VelvoNix.Properties.Resources.New_Setting_Landline;
            this.m_LandlinePanel.Controls.Add(this.m_pcSpeakerList);
            this.m_LandlinePanel.Controls.Add(this.label3);
            this.m_LandlinePanel.Controls.Add(this.m_Landline_CallerIdAnnounceCbo);
            this.m_LandlinePanel.Controls.Add(this.m_Landline_CallIDAnnounceLbl);
            this.m_LandlinePanel.Controls.Add(this.m_RingerPlayedCbo);
            this.m_LandlinePanel.Controls.Add(this.m_Landline_RingerPlayedm_LandlineDialerLbl);
            this.m_LandlinePanel.Controls.Add(this.m_NoLineAlertDisplay);
            this.m_LandlinePanel.Controls.Add(this.m_DialModeCbo);
            this.m_LandlinePanel.Controls.Add(this.m_HomeCodeTxt);
            this.m_LandlinePanel.Controls.Add(this.m_DTMFVoltageLevelLabel);
            this.m_LandlinePanel.Controls.Add(this.m_DialModeLabl);
            this.m_LandlinePanel.Controls.Add(this.label1);
            resources.ApplyResources(this.m_LandlinePanel, "m_LandlinePanel");
            this.m_LandlinePanel.Name = "m_LandlinePanel";
            // 
            // m_pcSpeakerList
            // 
            this.m_pcSpeakerList.BackColor = System.Drawing.Color.White;
            this.m_pcSpeakerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_pcSpeakerList, "m_pcSpeakerList");
            this.m_pcSpeakerList.FormattingEnabled = true;
            this.m_pcSpeakerList.Items.AddRange(new object[] {
            resources.GetString("m_pcSpeakerList.Items"),
            resources.GetString("m_pcSpeakerList.Items1"),
            resources.GetString("m_pcSpeakerList.Items2")});
            this.m_pcSpeakerList.Name = "m_pcSpeakerList";
            this.m_pcSpeakerList.SelectedIndexChanged += new System.EventHandler(this.m_pcSpeakerList_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            this.label3.Tag = "";
            // 
            // m_Landline_CallerIdAnnounceCbo
            // 
            this.m_Landline_CallerIdAnnounceCbo.BackColor = System.Drawing.Color.White;
            this.m_Landline_CallerIdAnnounceCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_Landline_CallerIdAnnounceCbo, "m_Landline_CallerIdAnnounceCbo");
            this.m_Landline_CallerIdAnnounceCbo.FormattingEnabled = true;
            this.m_Landline_CallerIdAnnounceCbo.Items.AddRange(new object[] {
            resources.GetString("m_Landline_CallerIdAnnounceCbo.Items"),
            resources.GetString("m_Landline_CallerIdAnnounceCbo.Items1")});
            this.m_Landline_CallerIdAnnounceCbo.Name = "m_Landline_CallerIdAnnounceCbo";
            this.m_Landline_CallerIdAnnounceCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_Landline_CallIDAnnounceLbl
            // 
            resources.ApplyResources(this.m_Landline_CallIDAnnounceLbl, "m_Landline_CallIDAnnounceLbl");
            this.m_Landline_CallIDAnnounceLbl.BackColor = System.Drawing.Color.White;
            this.m_Landline_CallIDAnnounceLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_Landline_CallIDAnnounceLbl.ForeColor = System.Drawing.Color.Black;
            this.m_Landline_CallIDAnnounceLbl.Name = "m_Landline_CallIDAnnounceLbl";
            this.m_Landline_CallIDAnnounceLbl.Tag = "";
            // 
            // m_RingerPlayedCbo
            // 
            this.m_RingerPlayedCbo.BackColor = System.Drawing.Color.White;
            this.m_RingerPlayedCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_RingerPlayedCbo, "m_RingerPlayedCbo");
            this.m_RingerPlayedCbo.FormattingEnabled = true;
            this.m_RingerPlayedCbo.Items.AddRange(new object[] {
            resources.GetString("m_RingerPlayedCbo.Items"),
            resources.GetString("m_RingerPlayedCbo.Items1")});
            this.m_RingerPlayedCbo.Name = "m_RingerPlayedCbo";
            this.m_RingerPlayedCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_Landline_RingerPlayedm_LandlineDialerLbl
            // 
            resources.ApplyResources(this.m_Landline_RingerPlayedm_LandlineDialerLbl, "m_Landline_RingerPlayedm_LandlineDialerLbl");
            this.m_Landline_RingerPlayedm_LandlineDialerLbl.BackColor = System.Drawing.Color.White;
            this.m_Landline_RingerPlayedm_LandlineDialerLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_Landline_RingerPlayedm_LandlineDialerLbl.ForeColor = System.Drawing.Color.Black;
            this.m_Landline_RingerPlayedm_LandlineDialerLbl.Name = "m_Landline_RingerPlayedm_LandlineDialerLbl";
            this.m_Landline_RingerPlayedm_LandlineDialerLbl.Tag = "";
            // 
            // m_NoLineAlertDisplay
            // 
            this.m_NoLineAlertDisplay.BackColor = System.Drawing.Color.White;
            this.m_NoLineAlertDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_NoLineAlertDisplay, "m_NoLineAlertDisplay");
            this.m_NoLineAlertDisplay.FormattingEnabled = true;
            this.m_NoLineAlertDisplay.Items.AddRange(new object[] {
            resources.GetString("m_NoLineAlertDisplay.Items"),
            resources.GetString("m_NoLineAlertDisplay.Items1")});
            this.m_NoLineAlertDisplay.Name = "m_NoLineAlertDisplay";
            this.m_NoLineAlertDisplay.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_DialModeCbo
            // 
            this.m_DialModeCbo.BackColor = System.Drawing.Color.White;
            this.m_DialModeCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_DialModeCbo, "m_DialModeCbo");
            this.m_DialModeCbo.FormattingEnabled = true;
            this.m_DialModeCbo.Items.AddRange(new object[] {
            resources.GetString("m_DialModeCbo.Items"),
            resources.GetString("m_DialModeCbo.Items1")});
            this.m_DialModeCbo.Name = "m_DialModeCbo";
            this.m_DialModeCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_HomeCodeTxt
            // 
            resources.ApplyResources(this.m_HomeCodeTxt, "m_HomeCodeTxt");
            this.m_HomeCodeTxt.Name = "m_HomeCodeTxt";
            this.m_HomeCodeTxt.TextChanged += new System.EventHandler(this.m_HomeCodeTxt_TextChanged_1);
            // 
            // m_DTMFVoltageLevelLabel
            // 
            resources.ApplyResources(this.m_DTMFVoltageLevelLabel, "m_DTMFVoltageLevelLabel");
            this.m_DTMFVoltageLevelLabel.BackColor = System.Drawing.Color.White;
            this.m_DTMFVoltageLevelLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_DTMFVoltageLevelLabel.ForeColor = System.Drawing.Color.Black;
            this.m_DTMFVoltageLevelLabel.Name = "m_DTMFVoltageLevelLabel";
            this.m_DTMFVoltageLevelLabel.Tag = "";
            // 
            // m_DialModeLabl
            // 
            resources.ApplyResources(this.m_DialModeLabl, "m_DialModeLabl");
            this.m_DialModeLabl.BackColor = System.Drawing.Color.White;
            this.m_DialModeLabl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_DialModeLabl.ForeColor = System.Drawing.Color.Black;
            this.m_DialModeLabl.Name = "m_DialModeLabl";
            this.m_DialModeLabl.Tag = "";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            this.label1.Tag = "";
            // 
            // m_SoftPhonePanel
            // 
            this.m_SoftPhonePanel.BackColor = System.Drawing.Color.White;
            this.m_SoftPhonePanel.BackgroundImage = VelvoNix.Properties.Resources.New_Setting_Softphone;
            this.m_SoftPhonePanel.Controls.Add(this.label8);
            this.m_SoftPhonePanel.Controls.Add(this.label7);
            this.m_SoftPhonePanel.Controls.Add(this.m_lyncAnnounceCallId);
            this.m_SoftPhonePanel.Controls.Add(this.label6);
            this.m_SoftPhonePanel.Controls.Add(this.m_skypeAnnounceCallId);
            this.m_SoftPhonePanel.Controls.Add(this.label4);
            this.m_SoftPhonePanel.Controls.Add(this.m_lyncIncompatibleCB);
            this.m_SoftPhonePanel.Controls.Add(this.m_SoftPhone_Lync_VisualAlertCbo);
            this.m_SoftPhonePanel.Controls.Add(this.m_LyncLbl);
            this.m_SoftPhonePanel.Controls.Add(this.m_SoftPhone_Lync_CallIDLbl);
            this.m_SoftPhonePanel.Controls.Add(this.m_SoftPhone_Lync_VisualAlertLbl);
            this.m_SoftPhonePanel.Controls.Add(this.m_skypeIncompatibleCB);
            this.m_SoftPhonePanel.Controls.Add(this.m_SoftPhone_Skype_VisualAlertCbo);
            this.m_SoftPhonePanel.Controls.Add(this.m_SkypeLbl);
            this.m_SoftPhonePanel.Controls.Add(this.m_SoftPhone_Skype_CallIDLbl);
            this.m_SoftPhonePanel.Controls.Add(this.m_SoftPhone_Skype_VisualAlertLbl);
            resources.ApplyResources(this.m_SoftPhonePanel, "m_SoftPhonePanel");
            this.m_SoftPhonePanel.Name = "m_SoftPhonePanel";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.label8.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            this.label8.Tag = "";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.label7.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            this.label7.Tag = "";
            // 
            // m_lyncAnnounceCallId
            // 
            this.m_lyncAnnounceCallId.BackColor = System.Drawing.Color.White;
            this.m_lyncAnnounceCallId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_lyncAnnounceCallId, "m_lyncAnnounceCallId");
            this.m_lyncAnnounceCallId.FormattingEnabled = true;
            this.m_lyncAnnounceCallId.Items.AddRange(new object[] {
            resources.GetString("m_lyncAnnounceCallId.Items"),
            resources.GetString("m_lyncAnnounceCallId.Items1")});
            this.m_lyncAnnounceCallId.Name = "m_lyncAnnounceCallId";
            this.m_lyncAnnounceCallId.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            this.label6.Tag = "";
            // 
            // m_skypeAnnounceCallId
            // 
            this.m_skypeAnnounceCallId.BackColor = System.Drawing.Color.White;
            this.m_skypeAnnounceCallId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_skypeAnnounceCallId, "m_skypeAnnounceCallId");
            this.m_skypeAnnounceCallId.FormattingEnabled = true;
            this.m_skypeAnnounceCallId.Items.AddRange(new object[] {
            resources.GetString("m_skypeAnnounceCallId.Items"),
            resources.GetString("m_skypeAnnounceCallId.Items1")});
            this.m_skypeAnnounceCallId.Name = "m_skypeAnnounceCallId";
            this.m_skypeAnnounceCallId.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            this.label4.Tag = "";
            // 
            // m_lyncIncompatibleCB
            // 
            this.m_lyncIncompatibleCB.BackColor = System.Drawing.Color.White;
            this.m_lyncIncompatibleCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_lyncIncompatibleCB, "m_lyncIncompatibleCB");
            this.m_lyncIncompatibleCB.FormattingEnabled = true;
            this.m_lyncIncompatibleCB.Items.AddRange(new object[] {
            resources.GetString("m_lyncIncompatibleCB.Items"),
            resources.GetString("m_lyncIncompatibleCB.Items1")});
            this.m_lyncIncompatibleCB.Name = "m_lyncIncompatibleCB";
            this.m_lyncIncompatibleCB.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_SoftPhone_Lync_VisualAlertCbo
            // 
            this.m_SoftPhone_Lync_VisualAlertCbo.BackColor = System.Drawing.Color.White;
            this.m_SoftPhone_Lync_VisualAlertCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_SoftPhone_Lync_VisualAlertCbo, "m_SoftPhone_Lync_VisualAlertCbo");
            this.m_SoftPhone_Lync_VisualAlertCbo.FormattingEnabled = true;
            this.m_SoftPhone_Lync_VisualAlertCbo.Items.AddRange(new object[] {
            resources.GetString("m_SoftPhone_Lync_VisualAlertCbo.Items"),
            resources.GetString("m_SoftPhone_Lync_VisualAlertCbo.Items1")});
            this.m_SoftPhone_Lync_VisualAlertCbo.Name = "m_SoftPhone_Lync_VisualAlertCbo";
            this.m_SoftPhone_Lync_VisualAlertCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_LyncLbl
            // 
            resources.ApplyResources(this.m_LyncLbl, "m_LyncLbl");
            this.m_LyncLbl.BackColor = System.Drawing.Color.White;
            this.m_LyncLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_LyncLbl.ForeColor = System.Drawing.Color.Black;
            this.m_LyncLbl.Name = "m_LyncLbl";
            this.m_LyncLbl.Tag = "";
            // 
            // m_SoftPhone_Lync_CallIDLbl
            // 
            resources.ApplyResources(this.m_SoftPhone_Lync_CallIDLbl, "m_SoftPhone_Lync_CallIDLbl");
            this.m_SoftPhone_Lync_CallIDLbl.BackColor = System.Drawing.Color.White;
            this.m_SoftPhone_Lync_CallIDLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_SoftPhone_Lync_CallIDLbl.ForeColor = System.Drawing.Color.Black;
            this.m_SoftPhone_Lync_CallIDLbl.Name = "m_SoftPhone_Lync_CallIDLbl";
            this.m_SoftPhone_Lync_CallIDLbl.Tag = "";
            // 
            // m_SoftPhone_Lync_VisualAlertLbl
            // 
            resources.ApplyResources(this.m_SoftPhone_Lync_VisualAlertLbl, "m_SoftPhone_Lync_VisualAlertLbl");
            this.m_SoftPhone_Lync_VisualAlertLbl.BackColor = System.Drawing.Color.White;
            this.m_SoftPhone_Lync_VisualAlertLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_SoftPhone_Lync_VisualAlertLbl.ForeColor = System.Drawing.Color.Black;
            this.m_SoftPhone_Lync_VisualAlertLbl.Name = "m_SoftPhone_Lync_VisualAlertLbl";
            this.m_SoftPhone_Lync_VisualAlertLbl.Tag = "";
            // 
            // m_skypeIncompatibleCB
            // 
            this.m_skypeIncompatibleCB.BackColor = System.Drawing.Color.White;
            this.m_skypeIncompatibleCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_skypeIncompatibleCB, "m_skypeIncompatibleCB");
            this.m_skypeIncompatibleCB.FormattingEnabled = true;
            this.m_skypeIncompatibleCB.Items.AddRange(new object[] {
            resources.GetString("m_skypeIncompatibleCB.Items"),
            resources.GetString("m_skypeIncompatibleCB.Items1")});
            this.m_skypeIncompatibleCB.Name = "m_skypeIncompatibleCB";
            this.m_skypeIncompatibleCB.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_SoftPhone_Skype_VisualAlertCbo
            // 
            this.m_SoftPhone_Skype_VisualAlertCbo.BackColor = System.Drawing.Color.White;
            this.m_SoftPhone_Skype_VisualAlertCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_SoftPhone_Skype_VisualAlertCbo, "m_SoftPhone_Skype_VisualAlertCbo");
            this.m_SoftPhone_Skype_VisualAlertCbo.FormattingEnabled = true;
            this.m_SoftPhone_Skype_VisualAlertCbo.Items.AddRange(new object[] {
            resources.GetString("m_SoftPhone_Skype_VisualAlertCbo.Items"),
            resources.GetString("m_SoftPhone_Skype_VisualAlertCbo.Items1")});
            this.m_SoftPhone_Skype_VisualAlertCbo.Name = "m_SoftPhone_Skype_VisualAlertCbo";
            this.m_SoftPhone_Skype_VisualAlertCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_SkypeLbl
            // 
            resources.ApplyResources(this.m_SkypeLbl, "m_SkypeLbl");
            this.m_SkypeLbl.BackColor = System.Drawing.Color.White;
            this.m_SkypeLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_SkypeLbl.ForeColor = System.Drawing.Color.Black;
            this.m_SkypeLbl.Name = "m_SkypeLbl";
            this.m_SkypeLbl.Tag = "";
            // 
            // m_SoftPhone_Skype_CallIDLbl
            // 
            resources.ApplyResources(this.m_SoftPhone_Skype_CallIDLbl, "m_SoftPhone_Skype_CallIDLbl");
            this.m_SoftPhone_Skype_CallIDLbl.BackColor = System.Drawing.Color.White;
            this.m_SoftPhone_Skype_CallIDLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_SoftPhone_Skype_CallIDLbl.ForeColor = System.Drawing.Color.Black;
            this.m_SoftPhone_Skype_CallIDLbl.Name = "m_SoftPhone_Skype_CallIDLbl";
            this.m_SoftPhone_Skype_CallIDLbl.Tag = "";
            // 
            // m_SoftPhone_Skype_VisualAlertLbl
            // 
            resources.ApplyResources(this.m_SoftPhone_Skype_VisualAlertLbl, "m_SoftPhone_Skype_VisualAlertLbl");
            this.m_SoftPhone_Skype_VisualAlertLbl.BackColor = System.Drawing.Color.White;
            this.m_SoftPhone_Skype_VisualAlertLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_SoftPhone_Skype_VisualAlertLbl.ForeColor = System.Drawing.Color.Black;
            this.m_SoftPhone_Skype_VisualAlertLbl.Name = "m_SoftPhone_Skype_VisualAlertLbl";
            this.m_SoftPhone_Skype_VisualAlertLbl.Tag = "";
            // 
            // m_MediaPlayerPanel
            // 
            this.m_MediaPlayerPanel.BackgroundImage = VelvoNix.Properties.Resources.Setting_MediaPlayer;
            this.m_MediaPlayerPanel.Controls.Add(this.label5);
            this.m_MediaPlayerPanel.Controls.Add(this.m_Landline_LandlineDialerLbl);
            this.m_MediaPlayerPanel.Controls.Add(this.label2);
            this.m_MediaPlayerPanel.Controls.Add(this.m_iTunes_CallsEndCbo);
            this.m_MediaPlayerPanel.Controls.Add(this.m_iTunes_CallsBeginCbo);
            this.m_MediaPlayerPanel.Controls.Add(this.label9);
            this.m_MediaPlayerPanel.Controls.Add(this.m_iTunes_CallsBeginLbl);
            this.m_MediaPlayerPanel.Controls.Add(this.label11);
            this.m_MediaPlayerPanel.Controls.Add(this.m_iTunes_CallsEndLbl);
            this.m_MediaPlayerPanel.Controls.Add(this.m_MediaPlayer_CallsEndCbo);
            this.m_MediaPlayerPanel.Controls.Add(this.m_MediaPlayer);
            this.m_MediaPlayerPanel.Controls.Add(this.m_MediaPlayer_CallsEndLbl);
            this.m_MediaPlayerPanel.Controls.Add(this.m_CancelBtn);
            this.m_MediaPlayerPanel.Controls.Add(this.m_DisplayLanguageCbo);
            this.m_MediaPlayerPanel.Controls.Add(this.m_MediaPlayerBtn);
            resources.ApplyResources(this.m_MediaPlayerPanel, "m_MediaPlayerPanel");
            this.m_MediaPlayerPanel.Name = "m_MediaPlayerPanel";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(246, 142, 86);
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // m_Landline_LandlineDialerLbl
            // 
            resources.ApplyResources(this.m_Landline_LandlineDialerLbl, "m_Landline_LandlineDialerLbl");
            this.m_Landline_LandlineDialerLbl.BackColor = System.Drawing.Color.White;
            this.m_Landline_LandlineDialerLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_Landline_LandlineDialerLbl.ForeColor = System.Drawing.Color.Black;
            this.m_Landline_LandlineDialerLbl.Name = "m_Landline_LandlineDialerLbl";
            this.m_Landline_LandlineDialerLbl.Tag = "";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(246, 142, 86);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_iTunes_CallsEndCbo
            // 
            this.m_iTunes_CallsEndCbo.BackColor = System.Drawing.Color.White;
            this.m_iTunes_CallsEndCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_iTunes_CallsEndCbo, "m_iTunes_CallsEndCbo");
            this.m_iTunes_CallsEndCbo.FormattingEnabled = true;
            this.m_iTunes_CallsEndCbo.Items.AddRange(new object[] {
            resources.GetString("m_iTunes_CallsEndCbo.Items"),
            resources.GetString("m_iTunes_CallsEndCbo.Items1"),
            resources.GetString("m_iTunes_CallsEndCbo.Items2")});
            this.m_iTunes_CallsEndCbo.Name = "m_iTunes_CallsEndCbo";
            // 
            // m_iTunes_CallsBeginCbo
            // 
            this.m_iTunes_CallsBeginCbo.BackColor = System.Drawing.Color.White;
            this.m_iTunes_CallsBeginCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_iTunes_CallsBeginCbo, "m_iTunes_CallsBeginCbo");
            this.m_iTunes_CallsBeginCbo.FormattingEnabled = true;
            this.m_iTunes_CallsBeginCbo.Items.AddRange(new object[] {
            resources.GetString("m_iTunes_CallsBeginCbo.Items"),
            resources.GetString("m_iTunes_CallsBeginCbo.Items1")});
            this.m_iTunes_CallsBeginCbo.Name = "m_iTunes_CallsBeginCbo";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            this.label9.Tag = "";
            // 
            // m_iTunes_CallsBeginLbl
            // 
            resources.ApplyResources(this.m_iTunes_CallsBeginLbl, "m_iTunes_CallsBeginLbl");
            this.m_iTunes_CallsBeginLbl.BackColor = System.Drawing.Color.White;
            this.m_iTunes_CallsBeginLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_iTunes_CallsBeginLbl.ForeColor = System.Drawing.Color.Black;
            this.m_iTunes_CallsBeginLbl.Name = "m_iTunes_CallsBeginLbl";
            this.m_iTunes_CallsBeginLbl.Tag = "";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(246, 142, 86);
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // m_iTunes_CallsEndLbl
            // 
            resources.ApplyResources(this.m_iTunes_CallsEndLbl, "m_iTunes_CallsEndLbl");
            this.m_iTunes_CallsEndLbl.BackColor = System.Drawing.Color.White;
            this.m_iTunes_CallsEndLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_iTunes_CallsEndLbl.ForeColor = System.Drawing.Color.Black;
            this.m_iTunes_CallsEndLbl.Name = "m_iTunes_CallsEndLbl";
            this.m_iTunes_CallsEndLbl.Tag = "";
            // 
            // m_MediaPlayer_CallsEndCbo
            // 
            this.m_MediaPlayer_CallsEndCbo.BackColor = System.Drawing.Color.White;
            this.m_MediaPlayer_CallsEndCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_MediaPlayer_CallsEndCbo, "m_MediaPlayer_CallsEndCbo");
            this.m_MediaPlayer_CallsEndCbo.FormattingEnabled = true;
            this.m_MediaPlayer_CallsEndCbo.Items.AddRange(new object[] {
            resources.GetString("m_MediaPlayer_CallsEndCbo.Items"),
            resources.GetString("m_MediaPlayer_CallsEndCbo.Items1"),
            resources.GetString("m_MediaPlayer_CallsEndCbo.Items2")});
            this.m_MediaPlayer_CallsEndCbo.Name = "m_MediaPlayer_CallsEndCbo";
            // 
            // m_MediaPlayer
            // 
            resources.ApplyResources(this.m_MediaPlayer, "m_MediaPlayer");
            this.m_MediaPlayer.BackColor = System.Drawing.Color.White;
            this.m_MediaPlayer.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_MediaPlayer.ForeColor = System.Drawing.Color.Black;
            this.m_MediaPlayer.Name = "m_MediaPlayer";
            this.m_MediaPlayer.Tag = "";
            // 
            // m_MediaPlayer_CallsEndLbl
            // 
            resources.ApplyResources(this.m_MediaPlayer_CallsEndLbl, "m_MediaPlayer_CallsEndLbl");
            this.m_MediaPlayer_CallsEndLbl.BackColor = System.Drawing.Color.White;
            this.m_MediaPlayer_CallsEndLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_MediaPlayer_CallsEndLbl.ForeColor = System.Drawing.Color.Black;
            this.m_MediaPlayer_CallsEndLbl.Name = "m_MediaPlayer_CallsEndLbl";
            this.m_MediaPlayer_CallsEndLbl.Tag = "";
            // 
            // m_CancelBtn
            // 
            this.m_CancelBtn.BackColor = System.Drawing.Color.Gray;
            this.m_CancelBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.m_CancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.m_CancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.m_CancelBtn, "m_CancelBtn");
            this.m_CancelBtn.ForeColor = System.Drawing.Color.White;
            this.m_CancelBtn.Name = "m_CancelBtn";
            this.m_CancelBtn.UseVisualStyleBackColor = false;
            // 
            // m_DisplayLanguageCbo
            // 
            this.m_DisplayLanguageCbo.BackColor = System.Drawing.Color.White;
            this.m_DisplayLanguageCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_DisplayLanguageCbo, "m_DisplayLanguageCbo");
            this.m_DisplayLanguageCbo.FormattingEnabled = true;
            this.m_DisplayLanguageCbo.Items.AddRange(new object[] {
            resources.GetString("m_DisplayLanguageCbo.Items"),
            resources.GetString("m_DisplayLanguageCbo.Items1")});
            this.m_DisplayLanguageCbo.Name = "m_DisplayLanguageCbo";
            this.m_DisplayLanguageCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_SupportPanel
            // 
            this.m_SupportPanel.BackColor = System.Drawing.Color.White;
            this.m_SupportPanel.BackgroundImage = VelvoNix.Properties.Resources.New_Setting_About;
            this.m_SupportPanel.Controls.Add(this.panel2);
            resources.ApplyResources(this.m_SupportPanel, "m_SupportPanel");
            this.m_SupportPanel.Name = "m_SupportPanel";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.m_OperatingRangeCbo);
            this.panel2.Controls.Add(this.m_OperatingRangeLbl);
            this.panel2.Controls.Add(this.linkLabel2);
            this.panel2.Controls.Add(this.linkLabel1);
            this.panel2.Controls.Add(this.m_upgradeNow);
            this.panel2.Controls.Add(this.m_UpdateVersionLbl);
            this.panel2.Controls.Add(this.m_progressBar);
            this.panel2.Controls.Add(this.m_frmVersion);
            this.panel2.Controls.Add(this.m_softVersionLabel);
            this.panel2.Controls.Add(this.m_UpdateBtn);
            this.panel2.Controls.Add(this.m_CheckNowBtn);
            this.panel2.Controls.Add(this.m_FirmwareLbl);
            this.panel2.Controls.Add(this.m_LinkLbl);
            this.panel2.Controls.Add(this.m_SoftWareLbl);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.label16.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Name = "label16";
            this.label16.Tag = "";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.label15.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Name = "label15";
            this.label15.Tag = "";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.label12.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            this.label12.Tag = "";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.label10.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            this.label10.Tag = "";
            // 
            // m_OperatingRangeCbo
            // 
            this.m_OperatingRangeCbo.BackColor = System.Drawing.Color.White;
            this.m_OperatingRangeCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_OperatingRangeCbo, "m_OperatingRangeCbo");
            this.m_OperatingRangeCbo.FormattingEnabled = true;
            this.m_OperatingRangeCbo.Items.AddRange(new object[] {
            resources.GetString("m_OperatingRangeCbo.Items"),
            resources.GetString("m_OperatingRangeCbo.Items1"),
            resources.GetString("m_OperatingRangeCbo.Items2")});
            this.m_OperatingRangeCbo.Name = "m_OperatingRangeCbo";
            this.m_OperatingRangeCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_OperatingRangeLbl
            // 
            resources.ApplyResources(this.m_OperatingRangeLbl, "m_OperatingRangeLbl");
            this.m_OperatingRangeLbl.BackColor = System.Drawing.Color.White;
            this.m_OperatingRangeLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_OperatingRangeLbl.ForeColor = System.Drawing.Color.Black;
            this.m_OperatingRangeLbl.Name = "m_OperatingRangeLbl";
            this.m_OperatingRangeLbl.Tag = "";
            // 
            // linkLabel2
            // 
            this.linkLabel2.ActiveLinkColor = System.Drawing.Color.FromArgb(246, 142, 86);
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.linkLabel2.ForeColor = System.Drawing.Color.Blue;
            this.linkLabel2.LinkColor = System.Drawing.Color.Blue;
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Tag = "http://phones-support.example/downloads/";
            this.linkLabel2.Click += new System.EventHandler(this.ManualLink_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(246, 142, 86);
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(6, 122, 180);
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(6, 122, 180);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Tag = "http://phones-support.example/product-support/manuals/";
            this.linkLabel1.Click += new System.EventHandler(this.ManualLink_Click);
            // 
            // m_upgradeNow
            // 
            this.m_upgradeNow.BackgroundImage = VelvoNix.Properties.Resources.New_Setting_Btn_BG_Off;
            resources.ApplyResources(this.m_upgradeNow, "m_upgradeNow");
            this.m_upgradeNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_upgradeNow.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.m_upgradeNow.FlatAppearance.BorderSize = 0;
            this.m_upgradeNow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_upgradeNow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_upgradeNow.ForeColor = System.Drawing.Color.White;
            this.m_upgradeNow.MouseHoverImage = VelvoNix.Properties.Resources.New_Setting_Btn_BG_On;
            this.m_upgradeNow.Name = "m_upgradeNow";
            this.m_upgradeNow.UseVisualStyleBackColor = true;
            this.m_upgradeNow.Click += new System.EventHandler(this.m_YesBtn_Click);
            // 
            // m_UpdateVersionLbl
            // 
            this.m_UpdateVersionLbl.BackColor = System.Drawing.Color.White;
            this.m_UpdateVersionLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_UpdateVersionLbl, "m_UpdateVersionLbl");
            this.m_UpdateVersionLbl.Name = "m_UpdateVersionLbl";
            this.m_UpdateVersionLbl.ReadOnly = true;
            // 
            // m_progressBar
            // 
            resources.ApplyResources(this.m_progressBar, "m_progressBar");
            this.m_progressBar.Name = "m_progressBar";
            // 
            // m_frmVersion
            // 
            resources.ApplyResources(this.m_frmVersion, "m_frmVersion");
            this.m_frmVersion.Name = "m_frmVersion";
            // 
            // m_softVersionLabel
            // 
            resources.ApplyResources(this.m_softVersionLabel, "m_softVersionLabel");
            this.m_softVersionLabel.Name = "m_softVersionLabel";
            // 
            // m_UpdateBtn
            // 
            this.m_UpdateBtn.BackgroundImage = VelvoNix.Properties.Resources.New_Setting_Btn_BG_Off;
            resources.ApplyResources(this.m_UpdateBtn, "m_UpdateBtn");
            this.m_UpdateBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_UpdateBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.m_UpdateBtn.FlatAppearance.BorderSize = 0;
            this.m_UpdateBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_UpdateBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_UpdateBtn.ForeColor = System.Drawing.Color.White;
            this.m_UpdateBtn.MouseHoverImage = VelvoNix.Properties.Resources.New_Setting_Btn_BG_On;
            this.m_UpdateBtn.Name = "m_UpdateBtn";
            this.m_UpdateBtn.UseVisualStyleBackColor = true;
            this.m_UpdateBtn.Click += new System.EventHandler(this.m_UpdateBtn_Click);
            // 
            // m_CheckNowBtn
            // 
            this.m_CheckNowBtn.BackgroundImage = VelvoNix.Properties.Resources.New_Setting_Btn_BG_Off;
            resources.ApplyResources(this.m_CheckNowBtn, "m_CheckNowBtn");
            this.m_CheckNowBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_CheckNowBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.m_CheckNowBtn.FlatAppearance.BorderSize = 0;
            this.m_CheckNowBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_CheckNowBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_CheckNowBtn.ForeColor = System.Drawing.Color.White;
            this.m_CheckNowBtn.MouseHoverImage = VelvoNix.Properties.Resources.New_Setting_Btn_BG_On;
            this.m_CheckNowBtn.Name = "m_CheckNowBtn";
            this.m_CheckNowBtn.UseVisualStyleBackColor = true;
            this.m_CheckNowBtn.Click += new System.EventHandler(this.m_CheckNowBtn_Click);
            // 
            // m_FirmwareLbl
            // 
            resources.ApplyResources(this.m_FirmwareLbl, "m_FirmwareLbl");
            this.m_FirmwareLbl.BackColor = System.Drawing.Color.White;
            this.m_FirmwareLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_FirmwareLbl.ForeColor = System.Drawing.Color.Black;
            this.m_FirmwareLbl.Name = "m_FirmwareLbl";
            this.m_FirmwareLbl.Tag = "";
            // 
            // m_LinkLbl
            // 
            this.m_LinkLbl.ActiveLinkColor = System.Drawing.Color.FromArgb(246, 142, 86);
            resources.ApplyResources(this.m_LinkLbl, "m_LinkLbl");
            this.m_LinkLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_LinkLbl.ForeColor = System.Drawing.Color.Blue;
            this.m_LinkLbl.LinkColor = System.Drawing.Color.FromArgb(6, 122, 180);
            this.m_LinkLbl.Name = "m_LinkLbl";
            this.m_LinkLbl.TabStop = true;
            this.m_LinkLbl.Tag = "http://phones-support.example/product-support/contact-us/";
            this.m_LinkLbl.Click += new System.EventHandler(this.ManualLink_Click);
            // 
            // m_SoftWareLbl
            // 
            resources.ApplyResources(this.m_SoftWareLbl, "m_SoftWareLbl");
            this.m_SoftWareLbl.BackColor = System.Drawing.Color.White;
            this.m_SoftWareLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_SoftWareLbl.ForeColor = System.Drawing.Color.Black;
            this.m_SoftWareLbl.Name = "m_SoftWareLbl";
            this.m_SoftWareLbl.Tag = "";
            // 
            // m_DefaultModeLbl
            // 
            resources.ApplyResources(this.m_DefaultModeLbl, "m_DefaultModeLbl");
            this.m_DefaultModeLbl.BackColor = System.Drawing.Color.White;
            this.m_DefaultModeLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_DefaultModeLbl.ForeColor = System.Drawing.Color.Black;
            this.m_DefaultModeLbl.Name = "m_DefaultModeLbl";
            this.m_DefaultModeLbl.Tag = "";
            // 
            // m_DefaultHeadsetLbl
            // 
            resources.ApplyResources(this.m_DefaultHeadsetLbl, "m_DefaultHeadsetLbl");
            this.m_DefaultHeadsetLbl.BackColor = System.Drawing.Color.White;
            this.m_DefaultHeadsetLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_DefaultHeadsetLbl.ForeColor = System.Drawing.Color.Black;
            this.m_DefaultHeadsetLbl.Name = "m_DefaultHeadsetLbl";
            this.m_DefaultHeadsetLbl.Tag = "";
            // 
            // m_BatteryAlertLbl
            // 
            resources.ApplyResources(this.m_BatteryAlertLbl, "m_BatteryAlertLbl");
            this.m_BatteryAlertLbl.BackColor = System.Drawing.Color.White;
            this.m_BatteryAlertLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_BatteryAlertLbl.ForeColor = System.Drawing.Color.Black;
            this.m_BatteryAlertLbl.Name = "m_BatteryAlertLbl";
            this.m_BatteryAlertLbl.Tag = "";
            // 
            // m_MutedAlertLbl
            // 
            resources.ApplyResources(this.m_MutedAlertLbl, "m_MutedAlertLbl");
            this.m_MutedAlertLbl.BackColor = System.Drawing.Color.White;
            this.m_MutedAlertLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_MutedAlertLbl.ForeColor = System.Drawing.Color.Black;
            this.m_MutedAlertLbl.Name = "m_MutedAlertLbl";
            this.m_MutedAlertLbl.Tag = "";
            // 
            // m_DisplaylanguageLbl
            // 
            resources.ApplyResources(this.m_DisplaylanguageLbl, "m_DisplaylanguageLbl");
            this.m_DisplaylanguageLbl.BackColor = System.Drawing.Color.White;
            this.m_DisplaylanguageLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_DisplaylanguageLbl.ForeColor = System.Drawing.Color.Black;
            this.m_DisplaylanguageLbl.Name = "m_DisplaylanguageLbl";
            this.m_DisplaylanguageLbl.Tag = "SoftPhone";
            // 
            // m_DefaultModeCbo
            // 
            this.m_DefaultModeCbo.BackColor = System.Drawing.Color.White;
            this.m_DefaultModeCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_DefaultModeCbo, "m_DefaultModeCbo");
            this.m_DefaultModeCbo.FormattingEnabled = true;
            this.m_DefaultModeCbo.Items.AddRange(new object[] {
            resources.GetString("m_DefaultModeCbo.Items"),
            resources.GetString("m_DefaultModeCbo.Items1")});
            this.m_DefaultModeCbo.Name = "m_DefaultModeCbo";
            this.m_DefaultModeCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_promptSayCmd
            // 
            this.m_promptSayCmd.BackColor = System.Drawing.Color.White;
            this.m_promptSayCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_promptSayCmd, "m_promptSayCmd");
            this.m_promptSayCmd.FormattingEnabled = true;
            this.m_promptSayCmd.Items.AddRange(new object[] {
            resources.GetString("m_promptSayCmd.Items"),
            resources.GetString("m_promptSayCmd.Items1")});
            this.m_promptSayCmd.Name = "m_promptSayCmd";
            this.m_promptSayCmd.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_BatteryAlertCbo
            // 
            this.m_BatteryAlertCbo.BackColor = System.Drawing.Color.White;
            this.m_BatteryAlertCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_BatteryAlertCbo, "m_BatteryAlertCbo");
            this.m_BatteryAlertCbo.FormattingEnabled = true;
            this.m_BatteryAlertCbo.Items.AddRange(new object[] {
            resources.GetString("m_BatteryAlertCbo.Items"),
            resources.GetString("m_BatteryAlertCbo.Items1")});
            this.m_BatteryAlertCbo.Name = "m_BatteryAlertCbo";
            this.m_BatteryAlertCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_MutedAlertCbo
            // 
            this.m_MutedAlertCbo.BackColor = System.Drawing.Color.White;
            this.m_MutedAlertCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_MutedAlertCbo, "m_MutedAlertCbo");
            this.m_MutedAlertCbo.FormattingEnabled = true;
            this.m_MutedAlertCbo.Items.AddRange(new object[] {
            resources.GetString("m_MutedAlertCbo.Items"),
            resources.GetString("m_MutedAlertCbo.Items1")});
            this.m_MutedAlertCbo.Name = "m_MutedAlertCbo";
            this.m_MutedAlertCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_GeneralPanel
            // 
            this.m_GeneralPanel.BackColor = System.Drawing.Color.White;
            this.m_GeneralPanel.BackgroundImage = VelvoNix.Properties.Resources.New_Setting_General;
            resources.ApplyResources(this.m_GeneralPanel, "m_GeneralPanel");
            this.m_GeneralPanel.Controls.Add(this.label14);
            this.m_GeneralPanel.Controls.Add(this.label13);
            this.m_GeneralPanel.Controls.Add(this.m_MediaPlayer_CallsBeginCbo);
            this.m_GeneralPanel.Controls.Add(this.m_MediaPlayer_CallsBeginLbl);
            this.m_GeneralPanel.Controls.Add(this.m_launchAudioPanel);
            this.m_GeneralPanel.Controls.Add(this.m_secondInBoundCallAlert);
            this.m_GeneralPanel.Controls.Add(this.m_SoftPhone_Skype_CallAlertLbl);
            this.m_GeneralPanel.Controls.Add(this.m_allowAnswerByVR);
            this.m_GeneralPanel.Controls.Add(this.m_RingerVolumeCbo);
            this.m_GeneralPanel.Controls.Add(this.m_RingerToneCbo);
            this.m_GeneralPanel.Controls.Add(this.m_Landline_RingerToneLbl);
            this.m_GeneralPanel.Controls.Add(this.m_Landline_RingerVolumem_LandlineDialerLbl);
            this.m_GeneralPanel.Controls.Add(this.m_promptSayCmd);
            this.m_GeneralPanel.Controls.Add(this.m_Landline_CallOnHoleAlertm_LandlineDialerLbl);
            this.m_GeneralPanel.Controls.Add(this.m_MutedAlertCbo);
            this.m_GeneralPanel.Controls.Add(this.m_BatteryAlertCbo);
            this.m_GeneralPanel.Controls.Add(this.m_DefaultModeCbo);
            this.m_GeneralPanel.Controls.Add(this.m_DisplaylanguageLbl);
            this.m_GeneralPanel.Controls.Add(this.m_MutedAlertLbl);
            this.m_GeneralPanel.Controls.Add(this.m_BatteryAlertLbl);
            this.m_GeneralPanel.Controls.Add(this.m_DefaultHeadsetLbl);
            this.m_GeneralPanel.Controls.Add(this.m_DefaultModeLbl);
            this.m_GeneralPanel.Name = "m_GeneralPanel";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.label14.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            this.label14.Tag = "";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.label13.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            this.label13.Tag = "";
            // 
            // m_MediaPlayer_CallsBeginCbo
            // 
            this.m_MediaPlayer_CallsBeginCbo.BackColor = System.Drawing.Color.White;
            this.m_MediaPlayer_CallsBeginCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_MediaPlayer_CallsBeginCbo, "m_MediaPlayer_CallsBeginCbo");
            this.m_MediaPlayer_CallsBeginCbo.FormattingEnabled = true;
            this.m_MediaPlayer_CallsBeginCbo.Items.AddRange(new object[] {
            resources.GetString("m_MediaPlayer_CallsBeginCbo.Items"),
            resources.GetString("m_MediaPlayer_CallsBeginCbo.Items1")});
            this.m_MediaPlayer_CallsBeginCbo.Name = "m_MediaPlayer_CallsBeginCbo";
            this.m_MediaPlayer_CallsBeginCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_MediaPlayer_CallsBeginLbl
            // 
            resources.ApplyResources(this.m_MediaPlayer_CallsBeginLbl, "m_MediaPlayer_CallsBeginLbl");
            this.m_MediaPlayer_CallsBeginLbl.BackColor = System.Drawing.Color.White;
            this.m_MediaPlayer_CallsBeginLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_MediaPlayer_CallsBeginLbl.ForeColor = System.Drawing.Color.Black;
            this.m_MediaPlayer_CallsBeginLbl.Name = "m_MediaPlayer_CallsBeginLbl";
            this.m_MediaPlayer_CallsBeginLbl.Tag = "";
            // 
            // m_launchAudioPanel
            // 
            resources.ApplyResources(this.m_launchAudioPanel, "m_launchAudioPanel");
            this.m_launchAudioPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_launchAudioPanel.ForeColor = System.Drawing.Color.Blue;
            this.m_launchAudioPanel.Name = "m_launchAudioPanel";
            this.m_launchAudioPanel.Click += new System.EventHandler(this.m_launchAudioPanel_Click);
            // 
            // m_secondInBoundCallAlert
            // 
            this.m_secondInBoundCallAlert.BackColor = System.Drawing.Color.White;
            this.m_secondInBoundCallAlert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_secondInBoundCallAlert, "m_secondInBoundCallAlert");
            this.m_secondInBoundCallAlert.FormattingEnabled = true;
            this.m_secondInBoundCallAlert.Items.AddRange(new object[] {
            resources.GetString("m_secondInBoundCallAlert.Items"),
            resources.GetString("m_secondInBoundCallAlert.Items1"),
            resources.GetString("m_secondInBoundCallAlert.Items2")});
            this.m_secondInBoundCallAlert.Name = "m_secondInBoundCallAlert";
            this.m_secondInBoundCallAlert.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_SoftPhone_Skype_CallAlertLbl
            // 
            resources.ApplyResources(this.m_SoftPhone_Skype_CallAlertLbl, "m_SoftPhone_Skype_CallAlertLbl");
            this.m_SoftPhone_Skype_CallAlertLbl.BackColor = System.Drawing.Color.White;
            this.m_SoftPhone_Skype_CallAlertLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_SoftPhone_Skype_CallAlertLbl.ForeColor = System.Drawing.Color.Black;
            this.m_SoftPhone_Skype_CallAlertLbl.Name = "m_SoftPhone_Skype_CallAlertLbl";
            this.m_SoftPhone_Skype_CallAlertLbl.Tag = "";
            // 
            // m_allowAnswerByVR
            // 
            this.m_allowAnswerByVR.BackColor = System.Drawing.Color.White;
            this.m_allowAnswerByVR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_allowAnswerByVR, "m_allowAnswerByVR");
            this.m_allowAnswerByVR.FormattingEnabled = true;
            this.m_allowAnswerByVR.Items.AddRange(new object[] {
            resources.GetString("m_allowAnswerByVR.Items"),
            resources.GetString("m_allowAnswerByVR.Items1")});
            this.m_allowAnswerByVR.Name = "m_allowAnswerByVR";
            this.m_allowAnswerByVR.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_RingerVolumeCbo
            // 
            this.m_RingerVolumeCbo.BackColor = System.Drawing.Color.White;
            this.m_RingerVolumeCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_RingerVolumeCbo, "m_RingerVolumeCbo");
            this.m_RingerVolumeCbo.FormattingEnabled = true;
            this.m_RingerVolumeCbo.Items.AddRange(new object[] {
            resources.GetString("m_RingerVolumeCbo.Items"),
            resources.GetString("m_RingerVolumeCbo.Items1"),
            resources.GetString("m_RingerVolumeCbo.Items2"),
            resources.GetString("m_RingerVolumeCbo.Items3"),
            resources.GetString("m_RingerVolumeCbo.Items4"),
            resources.GetString("m_RingerVolumeCbo.Items5"),
            resources.GetString("m_RingerVolumeCbo.Items6")});
            this.m_RingerVolumeCbo.Name = "m_RingerVolumeCbo";
            this.m_RingerVolumeCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_RingerToneCbo
            // 
            this.m_RingerToneCbo.BackColor = System.Drawing.Color.White;
            this.m_RingerToneCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_RingerToneCbo, "m_RingerToneCbo");
            this.m_RingerToneCbo.FormattingEnabled = true;
            this.m_RingerToneCbo.Items.AddRange(new object[] {
            resources.GetString("m_RingerToneCbo.Items"),
            resources.GetString("m_RingerToneCbo.Items1"),
            resources.GetString("m_RingerToneCbo.Items2"),
            resources.GetString("m_RingerToneCbo.Items3"),
            resources.GetString("m_RingerToneCbo.Items4"),
            resources.GetString("m_RingerToneCbo.Items5"),
            resources.GetString("m_RingerToneCbo.Items6"),
            resources.GetString("m_RingerToneCbo.Items7"),
            resources.GetString("m_RingerToneCbo.Items8"),
            resources.GetString("m_RingerToneCbo.Items9")});
            this.m_RingerToneCbo.Name = "m_RingerToneCbo";
            this.m_RingerToneCbo.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // m_Landline_RingerToneLbl
            // 
            resources.ApplyResources(this.m_Landline_RingerToneLbl, "m_Landline_RingerToneLbl");
            this.m_Landline_RingerToneLbl.BackColor = System.Drawing.Color.White;
            this.m_Landline_RingerToneLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_Landline_RingerToneLbl.ForeColor = System.Drawing.Color.Black;
            this.m_Landline_RingerToneLbl.Name = "m_Landline_RingerToneLbl";
            this.m_Landline_RingerToneLbl.Tag = "";
            // 
            // m_Landline_RingerVolumem_LandlineDialerLbl
            // 
            resources.ApplyResources(this.m_Landline_RingerVolumem_LandlineDialerLbl, "m_Landline_RingerVolumem_LandlineDialerLbl");
            this.m_Landline_RingerVolumem_LandlineDialerLbl.BackColor = System.Drawing.Color.White;
            this.m_Landline_RingerVolumem_LandlineDialerLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_Landline_RingerVolumem_LandlineDialerLbl.ForeColor = System.Drawing.Color.Black;
            this.m_Landline_RingerVolumem_LandlineDialerLbl.Name = "m_Landline_RingerVolumem_LandlineDialerLbl";
            this.m_Landline_RingerVolumem_LandlineDialerLbl.Tag = VelvoNix.Properties.Resources.TextAdjustInformation;
            // 
            // m_Landline_CallOnHoleAlertm_LandlineDialerLbl
            // 
            resources.ApplyResources(this.m_Landline_CallOnHoleAlertm_LandlineDialerLbl, "m_Landline_CallOnHoleAlertm_LandlineDialerLbl");
            this.m_Landline_CallOnHoleAlertm_LandlineDialerLbl.BackColor = System.Drawing.Color.White;
            this.m_Landline_CallOnHoleAlertm_LandlineDialerLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_Landline_CallOnHoleAlertm_LandlineDialerLbl.ForeColor = System.Drawing.Color.Black;
            this.m_Landline_CallOnHoleAlertm_LandlineDialerLbl.Name = "m_Landline_CallOnHoleAlertm_LandlineDialerLbl";
            this.m_Landline_CallOnHoleAlertm_LandlineDialerLbl.Tag = "";
            // 
            // m_InfomationPnl
            // 
            this.m_InfomationPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_InfomationPnl.Controls.Add(this.m_InformationRichTextBox);
            resources.ApplyResources(this.m_InfomationPnl, "m_InfomationPnl");
            this.m_InfomationPnl.Name = "m_InfomationPnl";
            // 
            // m_InformationRichTextBox
            // 
            this.m_InformationRichTextBox.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.m_InformationRichTextBox, "m_InformationRichTextBox");
            this.m_InformationRichTextBox.IsWebBrowserContextMenuEnabled = false;
            this.m_InformationRichTextBox.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_InformationRichTextBox.Name = "m_InformationRichTextBox";
            // 
            // m_descriptionTimer
            // 
            this.m_descriptionTimer.Interval = 250;
            this.m_descriptionTimer.Tick += new System.EventHandler(this.m_descriptionTimer_Tick);
            // 
            // m_ApplyBtn
            // 
            this.m_ApplyBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_ApplyBtn.BackgroundImage = VelvoNix.Properties.Resources.New_PhoneBookImpt_Off;
            resources.ApplyResources(this.m_ApplyBtn, "m_ApplyBtn");
            this.m_ApplyBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ApplyBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.m_ApplyBtn.FlatAppearance.BorderSize = 0;
            this.m_ApplyBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_ApplyBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_ApplyBtn.ForeColor = System.Drawing.Color.White;
            this.m_ApplyBtn.MouseHoverImage = VelvoNix.Properties.Resources.New_PhoneBookImpt_On;
            this.m_ApplyBtn.Name = "m_ApplyBtn";
            this.m_ApplyBtn.UseVisualStyleBackColor = false;
            this.m_ApplyBtn.Click += new System.EventHandler(this.m_ApplyBtn_Click);
            // 
            // m_RestoreBtn
            // 
            this.m_RestoreBtn.BackColor = System.Drawing.Color.Transparent;
            this.m_RestoreBtn.BackgroundImage = VelvoNix.Properties.Resources.New_CallLogBtnOff;
            resources.ApplyResources(this.m_RestoreBtn, "m_RestoreBtn");
            this.m_RestoreBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_RestoreBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.m_RestoreBtn.FlatAppearance.BorderSize = 0;
            this.m_RestoreBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_RestoreBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_RestoreBtn.ForeColor = System.Drawing.Color.White;
            this.m_RestoreBtn.MouseHoverImage = VelvoNix.Properties.Resources.New_CallLogBtnOn;
            this.m_RestoreBtn.Name = "m_RestoreBtn";
            this.m_RestoreBtn.UseVisualStyleBackColor = false;
            this.m_RestoreBtn.Click += new System.EventHandler(this.m_RestoreBtn_Click);
            // 
            // SettingTab
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_InfomationPnl);
            this.Controls.Add(this.m_ApplyBtn);
            this.Controls.Add(this.m_RestoreBtn);
            this.Controls.Add(this.m_LandlineBtn);
            this.Controls.Add(this.m_SoftPhoneBtn);
            this.Controls.Add(this.m_SupportBtn);
            this.Controls.Add(this.m_GeneralBtn);
            this.Controls.Add(this.m_SoftPhonePanel);
            this.Controls.Add(this.m_MediaPlayerPanel);
            this.Controls.Add(this.m_SupportPanel);
            this.Controls.Add(this.m_GeneralPanel);
            this.Controls.Add(this.m_LandlinePanel);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "SettingTab";
            this.Load += new System.EventHandler(this.SettingTab_Load);
            this.m_LandlinePanel.ResumeLayout(false);
            this.m_LandlinePanel.PerformLayout();
            this.m_SoftPhonePanel.ResumeLayout(false);
            this.m_SoftPhonePanel.PerformLayout();
            this.m_MediaPlayerPanel.ResumeLayout(false);
            this.m_MediaPlayerPanel.PerformLayout();
            this.m_SupportPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.m_GeneralPanel.ResumeLayout(false);
            this.m_GeneralPanel.PerformLayout();
            this.m_InfomationPnl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label m_MediaPlayerBtn;
        private System.Windows.Forms.Label m_SupportBtn;
        private System.Windows.Forms.Label m_SoftPhoneBtn;
        private System.Windows.Forms.Label m_LandlineBtn;
        private System.Windows.Forms.Label m_GeneralBtn;
        private System.Windows.Forms.Panel m_LandlinePanel;
        private System.Windows.Forms.Panel m_SoftPhonePanel;
        private System.Windows.Forms.Panel m_MediaPlayerPanel;
        private System.Windows.Forms.Panel m_SupportPanel;
        private System.Windows.Forms.Label m_DefaultModeLbl;
        private System.Windows.Forms.Label m_DefaultHeadsetLbl;
        private System.Windows.Forms.Label m_BatteryAlertLbl;
        private System.Windows.Forms.Label m_MutedAlertLbl;
        private System.Windows.Forms.Label m_DisplaylanguageLbl;
        private System.Windows.Forms.ComboBox m_DefaultModeCbo;
        private System.Windows.Forms.ComboBox m_promptSayCmd;
        private System.Windows.Forms.ComboBox m_BatteryAlertCbo;
        private System.Windows.Forms.ComboBox m_MutedAlertCbo;
        private System.Windows.Forms.Panel m_GeneralPanel;
        private System.Windows.Forms.ComboBox m_DisplayLanguageCbo;
        private VelvoNix.ButtonCtrl.VButton m_ApplyBtn;
        private VelvoNix.ButtonCtrl.VButton m_RestoreBtn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label m_SoftWareLbl;
        private System.Windows.Forms.LinkLabel m_LinkLbl;
        private System.Windows.Forms.Label m_FirmwareLbl;
        private VelvoNix.ButtonCtrl.VButton m_CheckNowBtn;
        private VelvoNix.ButtonCtrl.VButton m_UpdateBtn;
        private System.Windows.Forms.ComboBox m_allowAnswerByVR;
        private System.Windows.Forms.ComboBox m_RingerVolumeCbo;
        private System.Windows.Forms.ComboBox m_RingerToneCbo;
        private System.Windows.Forms.Label m_Landline_RingerToneLbl;
        private System.Windows.Forms.Label m_Landline_RingerVolumem_LandlineDialerLbl;
        private System.Windows.Forms.Label m_Landline_CallOnHoleAlertm_LandlineDialerLbl;
        private System.Windows.Forms.ComboBox m_secondInBoundCallAlert;
        private System.Windows.Forms.Label m_SoftPhone_Skype_CallAlertLbl;
        private System.Windows.Forms.Panel m_InfomationPnl;
        private System.Windows.Forms.ComboBox m_NoLineAlertDisplay;
        private System.Windows.Forms.ComboBox m_DialModeCbo;
        private System.Windows.Forms.TextBox m_HomeCodeTxt;
        private System.Windows.Forms.ComboBox m_Landline_CallerIdAnnounceCbo;
        private System.Windows.Forms.Label m_DTMFVoltageLevelLabel;
        private System.Windows.Forms.Label m_DialModeLabl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_Landline_CallIDAnnounceLbl;
        private System.Windows.Forms.ComboBox m_lyncIncompatibleCB;
        private System.Windows.Forms.ComboBox m_SoftPhone_Lync_VisualAlertCbo;
        private System.Windows.Forms.Label m_LyncLbl;
        private System.Windows.Forms.Label m_SoftPhone_Lync_CallIDLbl;
        private System.Windows.Forms.Label m_SoftPhone_Lync_VisualAlertLbl;
        private System.Windows.Forms.ComboBox m_skypeIncompatibleCB;
        private System.Windows.Forms.ComboBox m_SoftPhone_Skype_VisualAlertCbo;
        private System.Windows.Forms.Label m_SkypeLbl;
        private System.Windows.Forms.Label m_SoftPhone_Skype_CallIDLbl;
        private System.Windows.Forms.Label m_SoftPhone_Skype_VisualAlertLbl;
        private System.Windows.Forms.ProgressBar m_progressBar;
        private System.Windows.Forms.Label m_softVersionLabel;
        private System.Windows.Forms.Label m_frmVersion;
        private System.Windows.Forms.ComboBox m_RingerPlayedCbo;
        private System.Windows.Forms.Label m_Landline_RingerPlayedm_LandlineDialerLbl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox m_pcSpeakerList;
        private System.Windows.Forms.Label m_launchAudioPanel;
        private System.Windows.Forms.WebBrowser m_InformationRichTextBox;
        private System.Windows.Forms.RichTextBox m_UpdateVersionLbl;
        private VelvoNix.ButtonCtrl.VButton m_upgradeNow;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.ComboBox m_lyncAnnounceCallId;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox m_skypeAnnounceCallId;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button m_CancelBtn;
        private System.Windows.Forms.ComboBox m_iTunes_CallsEndCbo;
        private System.Windows.Forms.ComboBox m_iTunes_CallsBeginCbo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label m_iTunes_CallsBeginLbl;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label m_iTunes_CallsEndLbl;
        private System.Windows.Forms.ComboBox m_MediaPlayer_CallsEndCbo;
        private System.Windows.Forms.Label m_MediaPlayer;
        private System.Windows.Forms.Label m_MediaPlayer_CallsEndLbl;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox m_MediaPlayer_CallsBeginCbo;
        private System.Windows.Forms.Label m_MediaPlayer_CallsBeginLbl;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label m_Landline_LandlineDialerLbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox m_OperatingRangeCbo;
        private System.Windows.Forms.Label m_OperatingRangeLbl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Timer m_descriptionTimer;
    }
}
