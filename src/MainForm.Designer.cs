namespace VelvoNix
{
    using System;

    using System.Windows.Forms;

    using ButtonCtrl;

    using VRControl;

    partial class MainForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager cResources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            m_dialerPanel = new System.Windows.Forms.Panel();
            m_softwareLogo = new System.Windows.Forms.PictureBox();
            m_micVolume = new System.Windows.Forms.Label();
            m_speakerVolume = new System.Windows.Forms.Label();
            m_closeBtn = new ButtonCtrl.VButton();
            m_softphoneTabNameLabel = new System.Windows.Forms.Label();
            m_minimizeBtn = new ButtonCtrl.VButton();
            m_phoneBookTab = new System.Windows.Forms.Label();
            m_micBtn = new System.Windows.Forms.Label();
            m_flashBtn = new ButtonCtrl.VButton();
            m_dialBtn = new System.Windows.Forms.Button();
            m_speakerBtn = new System.Windows.Forms.Label();
            m_landlineLcdBoard = new System.Windows.Forms.Label();
            m_personName = new System.Windows.Forms.Label();
            m_activeHeadsetId = new System.Windows.Forms.Label();
            m_batteryImg = new System.Windows.Forms.PictureBox();
            m_hsImg = new System.Windows.Forms.PictureBox();
            m_titleLabel = new System.Windows.Forms.Label();
            m_dialerAddContactBtn = new ButtonCtrl.VButton();
            m_clearPredialLabel = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            m_holdBtn = new ButtonCtrl.VButton();
            m_keyPadPanel = new System.Windows.Forms.Panel();
            this.button31 = new ButtonCtrl.VButton();
            this.button33 = new ButtonCtrl.VButton();
            this.button34 = new ButtonCtrl.VButton();
            this.button35 = new ButtonCtrl.VButton();
            this.button36 = new ButtonCtrl.VButton();
            this.button37 = new ButtonCtrl.VButton();
            this.button38 = new ButtonCtrl.VButton();
            this.button39 = new ButtonCtrl.VButton();
            this.button40 = new ButtonCtrl.VButton();
            this.button41 = new ButtonCtrl.VButton();
            this.button42 = new ButtonCtrl.VButton();
            this.button43 = new ButtonCtrl.VButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            m_badgePic = new System.Windows.Forms.Label();
            m_MainVolumePanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            m_progressSpeaker = new System.Windows.Forms.PictureBox();
            m_progressMic = new System.Windows.Forms.PictureBox();
            m_increaseSpeaker = new System.Windows.Forms.Label();
            m_increaseMic = new System.Windows.Forms.Label();
            m_decrease = new System.Windows.Forms.Label();
            m_decreaseSpeaker = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            m_volumeLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            m_headsetStatus = new System.Windows.Forms.Label();
            m_clearBtn = new ButtonCtrl.VButton();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            m_formatNumberBtn = new ButtonCtrl.VButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            m_voiceControlTab = new System.Windows.Forms.Label();
            m_callLogTab = new System.Windows.Forms.Label();
            m_settingsBtn = new System.Windows.Forms.Label();
            m_landLineBtn = new System.Windows.Forms.Label();
            m_softPhoneBtn = new System.Windows.Forms.Label();
            m_recentCB = new System.Windows.Forms.ComboBox();
            m_currentModeLabel = new System.Windows.Forms.Label();
            m_phoneNumber = new System.Windows.Forms.Label();
            m_headSetStatusLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            m_modeName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            m_voiceControlPanel = new System.Windows.Forms.Panel();
            m_voiceCtrl_VR_Form = new VRControl.VR_Form();
            m_softPhonePanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            m_landlineShortCut = new System.Windows.Forms.PictureBox();
            m_lyncShortCut = new System.Windows.Forms.PictureBox();
            m_skypeShortCut = new System.Windows.Forms.PictureBox();
            m_PSTN_IMControl = new VelvoNix.ImControl.PSTN_IMControl();
            m_skypeIMControl = new VelvoNix.SkypeIMControl();
            m_lyncIMControl = new VelvoNix.ImControl.LyncIMControl();
            m_landlineLabel = new System.Windows.Forms.Label();
            m_lyncLabel = new System.Windows.Forms.Label();
            m_skypeLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            button44 = new VelvoNix.ButtonCtrl.VButton();
            m_settingTabPanel = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            m_settingTab = new SettingControl.SettingTab();
            m_phoneBookPanel = new System.Windows.Forms.Panel();
            m_phoneBookTreeView = new VelvoNix.PhoneBookTreeView();
            m_addContactBtn = new VelvoNix.ButtonCtrl.VButton();
            m_outlookImportBtn = new VelvoNix.ButtonCtrl.VButton();
            this.panel1 = new System.Windows.Forms.Panel();
            m_clearSearchTBLabel = new System.Windows.Forms.Label();
            m_SearchTB = new System.Windows.Forms.TextBox();
            m_phonebookSearchBtn = new System.Windows.Forms.PictureBox();
            m_callLogTabBG = new System.Windows.Forms.PictureBox();
            m_callLogPanel = new System.Windows.Forms.Panel();
            m_callLogTabPanel = new System.Windows.Forms.Panel();
            m_callLogMissedLabel = new System.Windows.Forms.Label();
            m_callLogOutLabel = new System.Windows.Forms.Label();
            m_callLogInLabel = new System.Windows.Forms.Label();
            m_callLogAllLabel = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            m_clearSearchlogLabel = new System.Windows.Forms.Label();
            m_searchLogTextBox = new System.Windows.Forms.TextBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            m_clearLogBtn = new VelvoNix.ButtonCtrl.VButton();
            m_emptyLogPanel = new System.Windows.Forms.Panel();
            m_emptyLogLabel = new System.Windows.Forms.Label();
            m_historyLogView = new VelvoNix.PhoneLogView(this.components);
            m_ringerMuted = new System.Windows.Forms.PictureBox();
            m_firmwarePanel = new System.Windows.Forms.Panel();
            m_firmwareUpdateOk = new ButtonCtrl.VButton();
            m_frmUpgradeProgressBar = new System.Windows.Forms.ProgressBar();
            m_firmwareUpgradeLabel = new System.Windows.Forms.Label();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            listBox1 = new System.Windows.Forms.ListBox();
            m_searchTimer = new System.Windows.Forms.Timer(this.components);
            m_durationCounter = new System.Windows.Forms.Timer(this.components);
            m_cleanerTimer = new System.Windows.Forms.Timer(this.components);
            m_searchLogTimer = new System.Windows.Forms.Timer(this.components);
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            m_endCalltimer = new System.Windows.Forms.Timer(this.components);
            m_ringTimer = new System.Windows.Forms.Timer(this.components);
            m_notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            m_showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            m_disappearTimer = new System.Windows.Forms.Timer(this.components);
            m_volumeTimer = new System.Windows.Forms.Timer(this.components);
            m_lyncProgramCheckingTimer = new System.Windows.Forms.Timer(this.components);
            m_vrClose = new System.Windows.Forms.Timer(this.components);
            m_incomingVRVATimer = new System.Windows.Forms.Timer(this.components);
            m_vrAction = new System.Windows.Forms.Timer(this.components);
            m_SayCallFromTimer = new System.Windows.Forms.Timer(this.components);
            m_incomingVR_Action = new System.Windows.Forms.Timer(this.components);
            m_usbHidHandle = new UsbLibrary.UsbHidPort(this.components);
            m_autoUnMuteHeadset = new System.Windows.Forms.Timer(this.components);
            m_imControl_Incoming_Reject_Timer = new System.Windows.Forms.Timer(this.components);
            m_PlayPcLineRingerTimer = new System.Windows.Forms.Timer(this.components);
            button46 = new ButtonCtrl.VButton();
            button32 = new ButtonCtrl.VButton();
            button48 = new ButtonCtrl.VButton();
            button45 = new ButtonCtrl.VButton();
            m_recentCBTimer = new System.Windows.Forms.Timer(this.components);
            m_dialerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_softwareLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_batteryImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_hsImg)).BeginInit();
            m_keyPadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            m_MainVolumePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_progressSpeaker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_progressMic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            m_voiceControlPanel.SuspendLayout();
            m_softPhonePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_landlineShortCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_lyncShortCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_skypeShortCut)).BeginInit();
            m_settingTabPanel.SuspendLayout();
            m_phoneBookPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_phonebookSearchBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_callLogTabBG)).BeginInit();
            m_callLogPanel.SuspendLayout();
            m_callLogTabPanel.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            m_emptyLogPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_ringerMuted)).BeginInit();
            m_firmwarePanel.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dialerPanel
            // 
            m_dialerPanel.BackColor = System.Drawing.Color.Transparent;
            m_dialerPanel.BackgroundImage = global::VelvoNix.Properties.Resources.New_LandlineBG;
            m_dialerPanel.BackgroundImageLayout = ImageLayout.None;
            m_dialerPanel.Controls.Add(m_softwareLogo);
            m_dialerPanel.Controls.Add(m_micVolume);
            m_dialerPanel.Controls.Add(m_speakerVolume);
            m_dialerPanel.Controls.Add(m_closeBtn);
            m_dialerPanel.Controls.Add(m_softphoneTabNameLabel);
            m_dialerPanel.Controls.Add(m_minimizeBtn);
            m_dialerPanel.Controls.Add(m_phoneBookTab);
            m_dialerPanel.Controls.Add(m_micBtn);
            m_dialerPanel.Controls.Add(m_flashBtn);
            m_dialerPanel.Controls.Add(m_dialBtn);
            m_dialerPanel.Controls.Add(m_speakerBtn);
            m_dialerPanel.Controls.Add(m_landlineLcdBoard);
            m_dialerPanel.Controls.Add(m_personName);
            m_dialerPanel.Controls.Add(m_activeHeadsetId);
            m_dialerPanel.Controls.Add(m_batteryImg);
            m_dialerPanel.Controls.Add(m_hsImg);
            m_dialerPanel.Controls.Add(m_titleLabel);
            m_dialerPanel.Controls.Add(m_dialerAddContactBtn);
            m_dialerPanel.Controls.Add(m_clearPredialLabel);
            m_dialerPanel.Controls.Add(this.panel6);
            m_dialerPanel.Controls.Add(m_holdBtn);
            m_dialerPanel.Controls.Add(m_keyPadPanel);
            m_dialerPanel.Controls.Add(this.pictureBox4);
            m_dialerPanel.Controls.Add(m_badgePic);
            m_dialerPanel.Controls.Add(m_MainVolumePanel);
            m_dialerPanel.Controls.Add(m_headsetStatus);
            m_dialerPanel.Controls.Add(m_clearBtn);
            m_dialerPanel.Controls.Add(this.pictureBox5);
            m_dialerPanel.Controls.Add(m_formatNumberBtn);
            m_dialerPanel.Controls.Add(this.pictureBox3);
            m_dialerPanel.Controls.Add(m_voiceControlTab);
            m_dialerPanel.Controls.Add(m_callLogTab);
            m_dialerPanel.Controls.Add(m_settingsBtn);
            m_dialerPanel.Controls.Add(m_landLineBtn);
            m_dialerPanel.Controls.Add(m_softPhoneBtn);
            m_dialerPanel.Controls.Add(m_recentCB);
            m_dialerPanel.Controls.Add(m_currentModeLabel);
            m_dialerPanel.Controls.Add(m_phoneNumber);
            m_dialerPanel.Controls.Add(m_headSetStatusLabel);
            m_dialerPanel.Controls.Add(this.panel2);
            m_dialerPanel.Controls.Add(this.panel4);
            m_dialerPanel.Controls.Add(m_modeName);
            m_dialerPanel.Controls.Add(this.panel3);
            m_dialerPanel.Controls.Add(m_voiceControlPanel);
            m_dialerPanel.Controls.Add(m_softPhonePanel);
            m_dialerPanel.Controls.Add(m_settingTabPanel);
            m_dialerPanel.Controls.Add(m_phoneBookPanel);
            m_dialerPanel.Controls.Add(m_callLogTabBG);
            m_dialerPanel.Controls.Add(m_callLogPanel);
            m_dialerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_dialerPanel.Location = new System.Drawing.Point(0, 0);
            m_dialerPanel.Margin = new System.Windows.Forms.Padding(0);
            m_dialerPanel.Name = "m_dialerPanel";
            m_dialerPanel.Size = new System.Drawing.Size(1234, 687);
            m_dialerPanel.TabIndex = 26;
            m_dialerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dialerPanel_MouseDown);
            // 
            // m_softwareLogo
            // 
            m_softwareLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            m_softwareLogo.Location = new System.Drawing.Point(404, 546);
            m_softwareLogo.Name = "m_softwareLogo";
            m_softwareLogo.Size = new System.Drawing.Size(90, 50);
            m_softwareLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            m_softwareLogo.TabIndex = 93;
            m_softwareLogo.TabStop = false;
            // 
            // m_micVolume
            // 
            m_micVolume.BackColor = System.Drawing.Color.Transparent;
            m_micVolume.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_micVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            m_micVolume.Location = new System.Drawing.Point(364, 558);
            m_micVolume.Margin = new System.Windows.Forms.Padding(0);
            m_micVolume.Name = "m_micVolume";
            m_micVolume.Size = new System.Drawing.Size(24, 26);
            m_micVolume.TabIndex = 92;
            m_micVolume.Text = "1";
            // 
            // m_speakerVolume
            // 
            m_speakerVolume.BackColor = System.Drawing.Color.Transparent;
            m_speakerVolume.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_speakerVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            m_speakerVolume.Location = new System.Drawing.Point(309, 558);
            m_speakerVolume.Margin = new System.Windows.Forms.Padding(0);
            m_speakerVolume.Name = "m_speakerVolume";
            m_speakerVolume.Size = new System.Drawing.Size(24, 26);
            m_speakerVolume.TabIndex = 91;
            m_speakerVolume.Text = "1";

            // 
            // m_closeBtn
            // 
            m_closeBtn.BackColor = System.Drawing.Color.Transparent;
            m_closeBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_Close_Off;
            m_closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_closeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_closeBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_closeBtn.FlatAppearance.BorderSize = 0;
            m_closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            m_closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            m_closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_closeBtn.Location = new System.Drawing.Point(468, 11);
            m_closeBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_Close_On;
            m_closeBtn.Name = "m_closeBtn";
            m_closeBtn.Size = new System.Drawing.Size(20, 20);
            m_closeBtn.TabIndex = 90;
            m_closeBtn.UseVisualStyleBackColor = false;
            m_closeBtn.Click += new System.EventHandler(this.m_closeBtn_Click);
            // 
            // m_softphoneTabNameLabel
            // 
            m_softphoneTabNameLabel.AutoSize = true;
            m_softphoneTabNameLabel.BackColor = System.Drawing.Color.Transparent;
            m_softphoneTabNameLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_softphoneTabNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            m_softphoneTabNameLabel.Location = new System.Drawing.Point(16, 94);
            m_softphoneTabNameLabel.Margin = new System.Windows.Forms.Padding(0);
            m_softphoneTabNameLabel.Name = "m_softphoneTabNameLabel";
            m_softphoneTabNameLabel.Size = new System.Drawing.Size(90, 22);
            m_softphoneTabNameLabel.TabIndex = 85;
            m_softphoneTabNameLabel.Text = "Landline";
            // 
            // m_minimizeBtn
            // 
            m_minimizeBtn.BackColor = System.Drawing.Color.Transparent;
            m_minimizeBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_Minimize_Off;
            m_minimizeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_minimizeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_minimizeBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_minimizeBtn.FlatAppearance.BorderSize = 0;
            m_minimizeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            m_minimizeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            m_minimizeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_minimizeBtn.Location = new System.Drawing.Point(439, 26);
            m_minimizeBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_MinimizeOn;
            m_minimizeBtn.Name = "m_minimizeBtn";
            m_minimizeBtn.Size = new System.Drawing.Size(21, 12);
            m_minimizeBtn.TabIndex = 89;
            m_minimizeBtn.UseVisualStyleBackColor = false;
            m_minimizeBtn.Click += new System.EventHandler(this.m_minimizeBtn_Click);
            // 
            // m_phoneBookTab
            // 
            m_phoneBookTab.BackColor = System.Drawing.Color.White;
            m_phoneBookTab.Cursor = Cursors.Hand;
            m_phoneBookTab.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_phoneBookTab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            m_phoneBookTab.Location = new System.Drawing.Point(208, 152);
            m_phoneBookTab.Name = "m_phoneBookTab";
            m_phoneBookTab.Size = new System.Drawing.Size(136, 26);
            m_phoneBookTab.TabIndex = 56;
            m_phoneBookTab.Text = "PHONEBOOK";
            m_phoneBookTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_phoneBookTab.UseCompatibleTextRendering = true;
            m_phoneBookTab.Click += new System.EventHandler(this.m_phoneBookTab_Click);
            // 
            // m_micBtn
            // 
            m_micBtn.BackColor = System.Drawing.Color.Transparent;
            m_micBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_micBtn.Image = global::VelvoNix.Properties.Resources.New_HS_Mic;
            m_micBtn.Location = new System.Drawing.Point(339, 555);
            m_micBtn.Name = "m_micBtn";
            m_micBtn.Size = new System.Drawing.Size(23, 34);
            m_micBtn.TabIndex = 67;
            m_micBtn.Tag = "0";
            m_micBtn.Click += new System.EventHandler(this.m_micBtn_Click);
            // 
            // m_flashBtn
            // 
            m_flashBtn.BackColor = System.Drawing.Color.Transparent;
            m_flashBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_ControlBtnOff;
            m_flashBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_flashBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_flashBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_flashBtn.FlatAppearance.BorderSize = 0;
            m_flashBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            m_flashBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            m_flashBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_flashBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_flashBtn.ForeColor = System.Drawing.Color.White;
            m_flashBtn.Location = new System.Drawing.Point(137, 262);
            m_flashBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_ControlBtnOn;
            m_flashBtn.Name = "m_flashBtn";
            m_flashBtn.Size = new System.Drawing.Size(58, 38);
            m_flashBtn.TabIndex = 15;
            m_flashBtn.Tag = "14";
            m_flashBtn.Text = "FLASH";
            m_flashBtn.UseVisualStyleBackColor = false;
            m_flashBtn.Click += new System.EventHandler(this.m_flashBtn_Click);
            // 
            // m_dialBtn
            // 
            m_dialBtn.BackColor = System.Drawing.Color.Transparent;
            m_dialBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_AnswerCall;
            m_dialBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_dialBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_dialBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_dialBtn.FlatAppearance.BorderSize = 0;
            m_dialBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            m_dialBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            m_dialBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_dialBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_dialBtn.ForeColor = System.Drawing.Color.White;
            m_dialBtn.Location = new System.Drawing.Point(9, 262);
            m_dialBtn.Name = "m_dialBtn";
            m_dialBtn.Size = new System.Drawing.Size(58, 38);
            m_dialBtn.TabIndex = 13;
            m_dialBtn.Tag = "12";
            m_dialBtn.UseVisualStyleBackColor = false;
            m_dialBtn.Click += new System.EventHandler(this.m_dialBtn_Click);
            // 
            // m_speakerBtn
            // 
            m_speakerBtn.BackColor = System.Drawing.Color.Transparent;
            m_speakerBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_speakerBtn.Image = global::VelvoNix.Properties.Resources.New_HS_Off;
            m_speakerBtn.Location = new System.Drawing.Point(271, 559);
            m_speakerBtn.Name = "m_speakerBtn";
            m_speakerBtn.Size = new System.Drawing.Size(34, 27);
            m_speakerBtn.TabIndex = 66;
            m_speakerBtn.Tag = "0";
            m_speakerBtn.Click += new System.EventHandler(this.m_speakerBtn_Click);
            // 
            // m_landlineLcdBoard
            // 
            m_landlineLcdBoard.BackColor = System.Drawing.Color.White;
            m_landlineLcdBoard.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_landlineLcdBoard.Location = new System.Drawing.Point(20, 145);
            m_landlineLcdBoard.Margin = new System.Windows.Forms.Padding(0);
            m_landlineLcdBoard.Name = "m_landlineLcdBoard";
            m_landlineLcdBoard.Size = new System.Drawing.Size(164, 71);
            m_landlineLcdBoard.TabIndex = 88;
            m_landlineLcdBoard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_landlineLcdBoard.UseCompatibleTextRendering = true;
            // 
            // m_personName
            // 
            m_personName.BackColor = System.Drawing.Color.White;
            m_personName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_personName.Location = new System.Drawing.Point(430, 645);
            m_personName.Name = "m_personName";
            m_personName.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            m_personName.Size = new System.Drawing.Size(164, 24);
            m_personName.TabIndex = 42;
            m_personName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_personName.UseCompatibleTextRendering = true;
            // 
            // m_activeHeadsetId
            // 
            m_activeHeadsetId.BackColor = System.Drawing.Color.Transparent;
            m_activeHeadsetId.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_activeHeadsetId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            m_activeHeadsetId.Location = new System.Drawing.Point(51, 558);
            m_activeHeadsetId.Margin = new System.Windows.Forms.Padding(0);
            m_activeHeadsetId.Name = "m_activeHeadsetId";
            m_activeHeadsetId.Size = new System.Drawing.Size(24, 26);
            m_activeHeadsetId.TabIndex = 86;
            // 
            // m_batteryImg
            // 
            m_batteryImg.BackColor = System.Drawing.Color.Transparent;
            m_batteryImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_batteryImg.ErrorImage = null;
            m_batteryImg.Location = new System.Drawing.Point(81, 555);
            m_batteryImg.Margin = new System.Windows.Forms.Padding(0);
            m_batteryImg.Name = "m_batteryImg";
            m_batteryImg.Size = new System.Drawing.Size(19, 34);
            m_batteryImg.TabIndex = 85;
            m_batteryImg.TabStop = false;
            // 
            // m_hsImg
            // 
            m_hsImg.BackColor = System.Drawing.Color.Transparent;
            m_hsImg.ErrorImage = null;
            m_hsImg.Image = global::VelvoNix.Properties.Resources.New_Headset_Off;
            m_hsImg.Location = new System.Drawing.Point(21, 555);
            m_hsImg.Margin = new System.Windows.Forms.Padding(0);
            m_hsImg.Name = "m_hsImg";
            m_hsImg.Size = new System.Drawing.Size(26, 34);
            m_hsImg.TabIndex = 84;
            m_hsImg.TabStop = false;
            // 
            // m_titleLabel
            // 
            m_titleLabel.AutoSize = true;
            m_titleLabel.BackColor = System.Drawing.Color.Transparent;
            m_titleLabel.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_titleLabel.ForeColor = System.Drawing.Color.Transparent;
            m_titleLabel.Location = new System.Drawing.Point(6, 6);
            m_titleLabel.Name = "m_titleLabel";
            m_titleLabel.Size = new System.Drawing.Size(270, 21);
            m_titleLabel.TabIndex = 81;
            m_titleLabel.Text = "AT&&T Softphone Call Manager";
            m_titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dialerPanel_MouseDown);
            // 
            // m_dialerAddContactBtn
            // 
            m_dialerAddContactBtn.BackColor = System.Drawing.Color.Gray;
            m_dialerAddContactBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_dialerAddContactBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            m_dialerAddContactBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            m_dialerAddContactBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_dialerAddContactBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_dialerAddContactBtn.ForeColor = System.Drawing.Color.White;
            m_dialerAddContactBtn.Location = new System.Drawing.Point(1061, 624);
            m_dialerAddContactBtn.MouseHoverImage = null;
            m_dialerAddContactBtn.Name = "m_dialerAddContactBtn";
            m_dialerAddContactBtn.Size = new System.Drawing.Size(62, 24);
            m_dialerAddContactBtn.TabIndex = 63;
            m_dialerAddContactBtn.Tag = "14";
            m_dialerAddContactBtn.Text = "ADD";
            m_dialerAddContactBtn.UseVisualStyleBackColor = false;
            m_dialerAddContactBtn.Visible = false;
            m_dialerAddContactBtn.Click += new System.EventHandler(this.m_dialerAddContactBtn_Click);
            // 
            // m_clearPredialLabel
            // 
            m_clearPredialLabel.BackColor = System.Drawing.Color.Gray;
            m_clearPredialLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            m_clearPredialLabel.ForeColor = System.Drawing.Color.White;
            m_clearPredialLabel.Location = new System.Drawing.Point(404, 648);
            m_clearPredialLabel.Name = "m_clearPredialLabel";
            m_clearPredialLabel.Size = new System.Drawing.Size(20, 20);
            m_clearPredialLabel.TabIndex = 80;
            m_clearPredialLabel.Text = "X";
            m_clearPredialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_clearPredialLabel.Visible = false;
            m_clearPredialLabel.Click += new System.EventHandler(this.m_clearPredialLabel_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Location = new System.Drawing.Point(246, 647);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(110, 35);
            this.panel6.TabIndex = 79;
            // 
            // m_holdBtn
            // 
            m_holdBtn.BackColor = System.Drawing.Color.Transparent;
            m_holdBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_ControlBtnOff;
            m_holdBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_holdBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_holdBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_holdBtn.FlatAppearance.BorderSize = 0;
            m_holdBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            m_holdBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            m_holdBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_holdBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_holdBtn.ForeColor = System.Drawing.Color.White;
            m_holdBtn.Location = new System.Drawing.Point(73, 262);
            m_holdBtn.Margin = new System.Windows.Forms.Padding(0);
            m_holdBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_ControlBtnOn;
            m_holdBtn.Name = "m_holdBtn";
            m_holdBtn.Size = new System.Drawing.Size(58, 38);
            m_holdBtn.TabIndex = 14;
            m_holdBtn.Tag = "0";
            m_holdBtn.Text = "PAUSE";
            m_holdBtn.UseVisualStyleBackColor = false;
            m_holdBtn.Click += new System.EventHandler(this.m_holdBtn_Click);
            // 
            // m_keyPadPanel
            // 
            m_keyPadPanel.BackColor = System.Drawing.Color.Transparent;
            m_keyPadPanel.Controls.Add(this.button31);
            m_keyPadPanel.Controls.Add(this.button33);
            m_keyPadPanel.Controls.Add(this.button34);
            m_keyPadPanel.Controls.Add(this.button35);
            m_keyPadPanel.Controls.Add(this.button36);
            m_keyPadPanel.Controls.Add(this.button37);
            m_keyPadPanel.Controls.Add(this.button38);
            m_keyPadPanel.Controls.Add(this.button39);
            m_keyPadPanel.Controls.Add(this.button40);
            m_keyPadPanel.Controls.Add(this.button41);
            m_keyPadPanel.Controls.Add(this.button42);
            m_keyPadPanel.Controls.Add(this.button43);
            m_keyPadPanel.Location = new System.Drawing.Point(8, 316);
            m_keyPadPanel.Name = "m_keyPadPanel";
            m_keyPadPanel.Size = new System.Drawing.Size(187, 220);
            m_keyPadPanel.TabIndex = 78;
            // 
            // button31
            // 
            this.button31.BackColor = System.Drawing.Color.Transparent;
            this.button31.BackgroundImage = global::VelvoNix.Properties.Resources._1_Off;
            this.button31.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button31.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button31.FlatAppearance.BorderSize = 0;
            this.button31.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button31.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button31.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button31.Location = new System.Drawing.Point(9, 5);
            this.button31.MouseHoverImage = global::VelvoNix.Properties.Resources._1_On;
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(51, 40);
            this.button31.TabIndex = 1;
            this.button31.Tag = "1";
            this.button31.UseVisualStyleBackColor = false;
            this.button31.Click += new System.EventHandler(this.button31_Click);
            // 
            // button33
            // 
            this.button33.BackColor = System.Drawing.Color.Transparent;
            this.button33.BackgroundImage = global::VelvoNix.Properties.Resources._2_Off;
            this.button33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button33.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button33.FlatAppearance.BorderSize = 0;
            this.button33.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button33.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button33.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button33.Location = new System.Drawing.Point(68, 5);
            this.button33.MouseHoverImage = global::VelvoNix.Properties.Resources._2_On;
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(51, 40);
            this.button33.TabIndex = 2;
            this.button33.Tag = "2";
            this.button33.UseVisualStyleBackColor = false;
            this.button33.Click += new System.EventHandler(this.button31_Click);
            // 
            // button34
            // 
            this.button34.BackColor = System.Drawing.Color.Transparent;
            this.button34.BackgroundImage = global::VelvoNix.Properties.Resources._3_Off;
            this.button34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button34.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button34.FlatAppearance.BorderSize = 0;
            this.button34.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button34.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button34.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button34.Location = new System.Drawing.Point(127, 5);
            this.button34.MouseHoverImage = global::VelvoNix.Properties.Resources._3_On;
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(51, 40);
            this.button34.TabIndex = 3;
            this.button34.Tag = "3";
            this.button34.UseVisualStyleBackColor = false;
            this.button34.Click += new System.EventHandler(this.button31_Click);
            // 
            // button35
            // 
            this.button35.BackColor = System.Drawing.Color.Transparent;
            this.button35.BackgroundImage = global::VelvoNix.Properties.Resources._4_Off;
            this.button35.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button35.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button35.FlatAppearance.BorderSize = 0;
            this.button35.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button35.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button35.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button35.Location = new System.Drawing.Point(9, 58);
            this.button35.MouseHoverImage = global::VelvoNix.Properties.Resources._4_On;
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(51, 41);
            this.button35.TabIndex = 4;
            this.button35.Tag = "4";
            this.button35.UseVisualStyleBackColor = false;
            this.button35.Click += new System.EventHandler(this.button31_Click);
            // 
            // button36
            // 
            this.button36.BackColor = System.Drawing.Color.Transparent;
            this.button36.BackgroundImage = global::VelvoNix.Properties.Resources._5_Off;
            this.button36.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button36.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button36.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button36.FlatAppearance.BorderSize = 0;
            this.button36.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button36.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button36.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button36.Location = new System.Drawing.Point(68, 58);
            this.button36.MouseHoverImage = global::VelvoNix.Properties.Resources._5_On;
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(51, 41);
            this.button36.TabIndex = 5;
            this.button36.Tag = "5";
            this.button36.UseVisualStyleBackColor = false;
            this.button36.Click += new System.EventHandler(this.button31_Click);
            // 
            // button37
            // 
            this.button37.BackColor = System.Drawing.Color.Transparent;
            this.button37.BackgroundImage = global::VelvoNix.Properties.Resources._6_Off;
            this.button37.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button37.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button37.FlatAppearance.BorderSize = 0;
            this.button37.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button37.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button37.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button37.Location = new System.Drawing.Point(127, 58);
            this.button37.MouseHoverImage = global::VelvoNix.Properties.Resources._6_On;
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(51, 41);
            this.button37.TabIndex = 6;
            this.button37.Tag = "6";
            this.button37.UseVisualStyleBackColor = false;
            this.button37.Click += new System.EventHandler(this.button31_Click);
            // 
            // button38
            // 
            this.button38.BackColor = System.Drawing.Color.Transparent;
            this.button38.BackgroundImage = global::VelvoNix.Properties.Resources._7_Off;
            this.button38.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button38.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button38.FlatAppearance.BorderSize = 0;
            this.button38.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button38.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button38.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button38.Location = new System.Drawing.Point(9, 111);
            this.button38.MouseHoverImage = global::VelvoNix.Properties.Resources._7_On;
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(51, 41);
            this.button38.TabIndex = 7;
            this.button38.Tag = "7";
            this.button38.UseVisualStyleBackColor = false;
            this.button38.Click += new System.EventHandler(this.button31_Click);
            // 
            // button39
            // 
            this.button39.BackColor = System.Drawing.Color.Transparent;
            this.button39.BackgroundImage = global::VelvoNix.Properties.Resources._8_Off;
            this.button39.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button39.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button39.FlatAppearance.BorderSize = 0;
            this.button39.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button39.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button39.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button39.Location = new System.Drawing.Point(68, 111);
            this.button39.MouseHoverImage = global::VelvoNix.Properties.Resources._8_On;
            this.button39.Name = "button39";
            this.button39.Size = new System.Drawing.Size(51, 41);
            this.button39.TabIndex = 8;
            this.button39.Tag = "8";
            this.button39.UseVisualStyleBackColor = false;
            this.button39.Click += new System.EventHandler(this.button31_Click);
            // 
            // button40
            // 
            this.button40.BackColor = System.Drawing.Color.Transparent;
            this.button40.BackgroundImage = global::VelvoNix.Properties.Resources._9_Off;
            this.button40.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button40.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button40.FlatAppearance.BorderSize = 0;
            this.button40.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button40.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button40.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button40.Location = new System.Drawing.Point(127, 111);
            this.button40.MouseHoverImage = global::VelvoNix.Properties.Resources._9_On;
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(51, 41);
            this.button40.TabIndex = 9;
            this.button40.Tag = "9";
            this.button40.UseVisualStyleBackColor = false;
            this.button40.Click += new System.EventHandler(this.button31_Click);
            // 
            // button41
            // 
            this.button41.BackColor = System.Drawing.Color.Transparent;
            this.button41.BackgroundImage = global::VelvoNix.Properties.Resources.start_Off;
            this.button41.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button41.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button41.FlatAppearance.BorderSize = 0;
            this.button41.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button41.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button41.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button41.Location = new System.Drawing.Point(9, 165);
            this.button41.MouseHoverImage = global::VelvoNix.Properties.Resources.start_On;
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(51, 40);
            this.button41.TabIndex = 10;
            this.button41.Tag = "10";
            this.button41.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button41.UseVisualStyleBackColor = false;
            this.button41.Click += new System.EventHandler(this.button31_Click);
            // 
            // button42
            // 
            this.button42.BackColor = System.Drawing.Color.Transparent;
            this.button42.BackgroundImage = global::VelvoNix.Properties.Resources._0_Off;
            this.button42.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button42.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button42.FlatAppearance.BorderSize = 0;
            this.button42.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button42.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button42.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button42.Location = new System.Drawing.Point(68, 165);
            this.button42.MouseHoverImage = global::VelvoNix.Properties.Resources._0_On;
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(51, 40);
            this.button42.TabIndex = 11;
            this.button42.Tag = "0";
            this.button42.UseVisualStyleBackColor = false;
            this.button42.Click += new System.EventHandler(this.button31_Click);
            // 
            // button43
            // 
            this.button43.BackColor = System.Drawing.Color.Transparent;
            this.button43.BackgroundImage = global::VelvoNix.Properties.Resources.__Off;
            this.button43.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button43.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button43.FlatAppearance.BorderSize = 0;
            this.button43.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button43.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button43.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button43.Location = new System.Drawing.Point(127, 165);
            this.button43.MouseHoverImage = global::VelvoNix.Properties.Resources.__On;
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(51, 40);
            this.button43.TabIndex = 12;
            this.button43.Tag = "11";
            this.button43.UseVisualStyleBackColor = false;
            this.button43.Click += new System.EventHandler(this.button31_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.White;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Image = global::VelvoNix.Properties.Resources.CallLog;
            this.pictureBox4.Location = new System.Drawing.Point(154, 663);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.TabIndex = 69;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Visible = false;
            this.pictureBox4.Click += new System.EventHandler(this.m_callLogTab_Click);
            // 
            // m_badgePic
            // 
            m_badgePic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            m_badgePic.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_badgePic.ForeColor = System.Drawing.Color.White;
            m_badgePic.Image = global::VelvoNix.Properties.Resources.circle;
            m_badgePic.Location = new System.Drawing.Point(460, 150);
            m_badgePic.Margin = new System.Windows.Forms.Padding(0);
            m_badgePic.Name = "m_badgePic";
            m_badgePic.Size = new System.Drawing.Size(27, 27);
            m_badgePic.TabIndex = 74;
            m_badgePic.Text = "99";
            m_badgePic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_badgePic.Visible = false;
            // 
            // m_MainVolumePanel
            // 
            m_MainVolumePanel.BackgroundImage = global::VelvoNix.Properties.Resources.VolumePanelBG;
            m_MainVolumePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_MainVolumePanel.Controls.Add(this.label1);
            m_MainVolumePanel.Controls.Add(m_progressSpeaker);
            m_MainVolumePanel.Controls.Add(m_progressMic);
            m_MainVolumePanel.Controls.Add(m_increaseSpeaker);
            m_MainVolumePanel.Controls.Add(m_increaseMic);
            m_MainVolumePanel.Controls.Add(m_decrease);
            m_MainVolumePanel.Controls.Add(m_decreaseSpeaker);
            m_MainVolumePanel.Controls.Add(this.label2);
            m_MainVolumePanel.Controls.Add(m_volumeLabel);
            m_MainVolumePanel.Controls.Add(this.pictureBox1);
            m_MainVolumePanel.Controls.Add(this.pictureBox2);
            m_MainVolumePanel.Location = new System.Drawing.Point(857, 624);
            m_MainVolumePanel.Margin = new System.Windows.Forms.Padding(0);
            m_MainVolumePanel.Name = "m_MainVolumePanel";
            m_MainVolumePanel.Size = new System.Drawing.Size(201, 48);
            m_MainVolumePanel.TabIndex = 75;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(139, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "SPEAKER";
            // 
            // m_progressSpeaker
            // 
            m_progressSpeaker.BackgroundImage = global::VelvoNix.Properties.Resources.SpeakerOnItem;
            m_progressSpeaker.Location = new System.Drawing.Point(50, 7);
            m_progressSpeaker.Margin = new System.Windows.Forms.Padding(0);
            m_progressSpeaker.Name = "m_progressSpeaker";
            m_progressSpeaker.Size = new System.Drawing.Size(12, 11);
            m_progressSpeaker.TabIndex = 36;
            m_progressSpeaker.TabStop = false;
            // 
            // m_progressMic
            // 
            m_progressMic.BackgroundImage = global::VelvoNix.Properties.Resources.MicOnItem;
            m_progressMic.Location = new System.Drawing.Point(50, 31);
            m_progressMic.Margin = new System.Windows.Forms.Padding(0);
            m_progressMic.Name = "m_progressMic";
            m_progressMic.Size = new System.Drawing.Size(24, 11);
            m_progressMic.TabIndex = 37;
            m_progressMic.TabStop = false;
            // 
            // m_increaseSpeaker
            // 
            m_increaseSpeaker.BackColor = System.Drawing.Color.Transparent;
            m_increaseSpeaker.Cursor = System.Windows.Forms.Cursors.Hand;
            m_increaseSpeaker.Location = new System.Drawing.Point(123, 4);
            m_increaseSpeaker.Name = "m_increaseSpeaker";
            m_increaseSpeaker.Size = new System.Drawing.Size(16, 16);
            m_increaseSpeaker.TabIndex = 38;
            m_increaseSpeaker.Click += new System.EventHandler(this.m_increaseSpeaker_Click);
            m_increaseSpeaker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_increaseSpeaker_MouseDown);
            m_increaseSpeaker.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_decrease_MouseUp);
            // 
            // m_increaseMic
            // 
            m_increaseMic.BackColor = System.Drawing.Color.Transparent;
            m_increaseMic.Cursor = System.Windows.Forms.Cursors.Hand;
            m_increaseMic.Location = new System.Drawing.Point(123, 29);
            m_increaseMic.Name = "m_increaseMic";
            m_increaseMic.Size = new System.Drawing.Size(16, 16);
            m_increaseMic.TabIndex = 39;
            m_increaseMic.Click += new System.EventHandler(this.m_increaseMic_Click);
            m_increaseMic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_increaseSpeaker_MouseDown);
            m_increaseMic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_decrease_MouseUp);
            // 
            // m_decrease
            // 
            m_decrease.BackColor = System.Drawing.Color.Transparent;
            m_decrease.Cursor = System.Windows.Forms.Cursors.Hand;
            m_decrease.Location = new System.Drawing.Point(33, 28);
            m_decrease.Name = "m_decrease";
            m_decrease.Size = new System.Drawing.Size(16, 16);
            m_decrease.TabIndex = 40;
            m_decrease.Click += new System.EventHandler(this.m_decrease_Click);
            m_decrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_decrease_MouseDown);
            m_decrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_decrease_MouseUp);
            // 
            // m_decreaseSpeaker
            // 
            m_decreaseSpeaker.BackColor = System.Drawing.Color.Transparent;
            m_decreaseSpeaker.Cursor = System.Windows.Forms.Cursors.Hand;
            m_decreaseSpeaker.Location = new System.Drawing.Point(33, 4);
            m_decreaseSpeaker.Name = "m_decreaseSpeaker";
            m_decreaseSpeaker.Size = new System.Drawing.Size(16, 16);
            m_decreaseSpeaker.TabIndex = 41;
            m_decreaseSpeaker.Click += new System.EventHandler(this.m_decreaseSpeaker_Click);
            m_decreaseSpeaker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_decrease_MouseDown);
            m_decreaseSpeaker.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_decrease_MouseUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.Location = new System.Drawing.Point(139, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 48;
            this.label2.Text = "MIC";
            // 
            // m_volumeLabel
            // 
            m_volumeLabel.AutoSize = true;
            m_volumeLabel.BackColor = System.Drawing.Color.White;
            m_volumeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            m_volumeLabel.Location = new System.Drawing.Point(59, 18);
            m_volumeLabel.Margin = new System.Windows.Forms.Padding(0);
            m_volumeLabel.Name = "m_volumeLabel";
            m_volumeLabel.Size = new System.Drawing.Size(46, 12);
            m_volumeLabel.TabIndex = 50;
            m_volumeLabel.Text = "VOLUME";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::VelvoNix.Properties.Resources.SpeakerBG;
            this.pictureBox1.Location = new System.Drawing.Point(50, 7);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(70, 11);
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::VelvoNix.Properties.Resources.MicBG;
            this.pictureBox2.Location = new System.Drawing.Point(50, 31);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(70, 11);
            this.pictureBox2.TabIndex = 35;
            this.pictureBox2.TabStop = false;
            // 
            // m_headsetStatus
            // 
            m_headsetStatus.BackColor = System.Drawing.Color.White;
            m_headsetStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_headsetStatus.ForeColor = System.Drawing.Color.Black;
            m_headsetStatus.Location = new System.Drawing.Point(767, 611);
            m_headsetStatus.Margin = new System.Windows.Forms.Padding(0);
            m_headsetStatus.Name = "m_headsetStatus";
            m_headsetStatus.Size = new System.Drawing.Size(88, 16);
            m_headsetStatus.TabIndex = 33;
            m_headsetStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_clearBtn
            // 
            m_clearBtn.BackColor = System.Drawing.Color.Gray;
            m_clearBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_clearBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            m_clearBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            m_clearBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_clearBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_clearBtn.ForeColor = System.Drawing.Color.White;
            m_clearBtn.Location = new System.Drawing.Point(1144, 624);
            m_clearBtn.MouseHoverImage = null;
            m_clearBtn.Name = "m_clearBtn";
            m_clearBtn.Size = new System.Drawing.Size(62, 24);
            m_clearBtn.TabIndex = 65;
            m_clearBtn.Tag = "14";
            m_clearBtn.Text = "CLEAR";
            m_clearBtn.UseVisualStyleBackColor = false;
            m_clearBtn.Visible = false;
            m_clearBtn.Click += new System.EventHandler(this.m_clearBtn_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.White;
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox5.Image = global::VelvoNix.Properties.Resources.Voice;
            this.pictureBox5.Location = new System.Drawing.Point(262, 663);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.TabIndex = 70;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Visible = false;
            this.pictureBox5.Click += new System.EventHandler(this.m_voiceControlTab_Click);
            // 
            // m_formatNumberBtn
            // 
            m_formatNumberBtn.BackColor = System.Drawing.Color.Gray;
            m_formatNumberBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_formatNumberBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            m_formatNumberBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            m_formatNumberBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_formatNumberBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_formatNumberBtn.ForeColor = System.Drawing.Color.White;
            m_formatNumberBtn.Location = new System.Drawing.Point(1144, 655);
            m_formatNumberBtn.MouseHoverImage = null;
            m_formatNumberBtn.Name = "m_formatNumberBtn";
            m_formatNumberBtn.Size = new System.Drawing.Size(62, 24);
            m_formatNumberBtn.TabIndex = 64;
            m_formatNumberBtn.Tag = "14";
            m_formatNumberBtn.Text = "FORMAT";
            m_formatNumberBtn.UseVisualStyleBackColor = false;
            m_formatNumberBtn.Visible = false;
            m_formatNumberBtn.Click += new System.EventHandler(this.m_formatNumberBtn_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Image = global::VelvoNix.Properties.Resources.Phonebook1;
            this.pictureBox3.Location = new System.Drawing.Point(51, 663);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(15, 20);
            this.pictureBox3.TabIndex = 68;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            this.pictureBox3.Click += new System.EventHandler(this.m_phoneBookTab_Click);
            // 
            // m_voiceControlTab
            // 
            m_voiceControlTab.BackColor = System.Drawing.Color.White;
            m_voiceControlTab.Cursor = System.Windows.Forms.Cursors.Hand;
            m_voiceControlTab.ForeColor = System.Drawing.Color.Gray;
            m_voiceControlTab.Location = new System.Drawing.Point(246, 650);
            m_voiceControlTab.Name = "m_voiceControlTab";
            m_voiceControlTab.Size = new System.Drawing.Size(98, 14);
            m_voiceControlTab.TabIndex = 58;
            m_voiceControlTab.Text = "VOICE CONTROL";
            m_voiceControlTab.Click += new System.EventHandler(this.m_voiceControlTab_Click);
            // 
            // m_callLogTab
            // 
            m_callLogTab.BackColor = System.Drawing.Color.Transparent;
            m_callLogTab.Cursor = System.Windows.Forms.Cursors.Hand;
            m_callLogTab.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_callLogTab.ForeColor = System.Drawing.Color.Gray;
            m_callLogTab.Image = global::VelvoNix.Properties.Resources.New_Softphone_Tab_BG_Color;
            m_callLogTab.Location = new System.Drawing.Point(355, 152);
            m_callLogTab.Name = "m_callLogTab";
            m_callLogTab.Size = new System.Drawing.Size(130, 28);
            m_callLogTab.TabIndex = 57;
            m_callLogTab.Text = "CALL LOG";
            m_callLogTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_callLogTab.UseCompatibleTextRendering = true;
            m_callLogTab.Click += new System.EventHandler(this.m_callLogTab_Click);
            // 
            // m_settingsBtn
            // 
            m_settingsBtn.BackColor = System.Drawing.Color.Transparent;
            m_settingsBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_settingsBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_settingsBtn.ForeColor = System.Drawing.Color.Transparent;
            m_settingsBtn.Image = global::VelvoNix.Properties.Resources.New_SettingTab_Off;
            m_settingsBtn.Location = new System.Drawing.Point(156, 39);
            m_settingsBtn.Name = "m_settingsBtn";
            m_settingsBtn.Size = new System.Drawing.Size(39, 39);
            m_settingsBtn.TabIndex = 55;
            m_settingsBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_settingsBtn.Click += new System.EventHandler(this.m_settingsBtn_Click);
            // 
            // m_landLineBtn
            // 
            m_landLineBtn.BackColor = System.Drawing.Color.Transparent;
            m_landLineBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_landLineBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_landLineBtn.ForeColor = System.Drawing.Color.Transparent;
            m_landLineBtn.Image = global::VelvoNix.Properties.Resources.New_LandlineTab_Off;
            m_landLineBtn.Location = new System.Drawing.Point(88, 39);
            m_landLineBtn.Name = "m_landLineBtn";
            m_landLineBtn.Size = new System.Drawing.Size(40, 39);
            m_landLineBtn.TabIndex = 54;
            m_landLineBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_landLineBtn.Click += new System.EventHandler(this.m_landLineBtn_Click);
            // 
            // m_softPhoneBtn
            // 
            m_softPhoneBtn.BackColor = System.Drawing.Color.Transparent;
            m_softPhoneBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_softPhoneBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_softPhoneBtn.ForeColor = System.Drawing.Color.Transparent;
            m_softPhoneBtn.Image = global::VelvoNix.Properties.Resources.New_SoftphoneTab_On;
            m_softPhoneBtn.Location = new System.Drawing.Point(16, 39);
            m_softPhoneBtn.Name = "m_softPhoneBtn";
            m_softPhoneBtn.Size = new System.Drawing.Size(43, 38);
            m_softPhoneBtn.TabIndex = 53;
            m_softPhoneBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_softPhoneBtn.Click += new System.EventHandler(this.m_softPhoneBtn_Click);
            // 
            // m_recentCB
            // 
            m_recentCB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(198)))), ((int)(((byte)(255)))));
            m_recentCB.DrawMode = DrawMode.OwnerDrawVariable;
            m_recentCB.DropDownWidth = 170;
            m_recentCB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_recentCB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_recentCB.FormattingEnabled = true;
            m_recentCB.Location = new System.Drawing.Point(17, 225);
            m_recentCB.Margin = new System.Windows.Forms.Padding(0);
            m_recentCB.MaxDropDownItems = 20;
            m_recentCB.Name = "m_recentCB";
            m_recentCB.Size = new System.Drawing.Size(170, 21);
            m_recentCB.TabIndex = 52;
            m_recentCB.Tag = "1";
            m_recentCB.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_recentCB_DrawItem);
            m_recentCB.Enter += new System.EventHandler(this.m_SearchTB_Enter);
            m_recentCB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_recentCB_KeyUp);
            m_recentCB.DropDown += new System.EventHandler(this.m_recentCB_DropDown);
            m_recentCB.TextChanged += new System.EventHandler(this.m_recentCB_TextChanged);
            // 
            // m_currentModeLabel
            // 
            m_currentModeLabel.BackColor = System.Drawing.Color.White;
            m_currentModeLabel.Location = new System.Drawing.Point(767, 660);
            m_currentModeLabel.Name = "m_currentModeLabel";
            m_currentModeLabel.Size = new System.Drawing.Size(74, 14);
            m_currentModeLabel.TabIndex = 51;
            m_currentModeLabel.Text = "Current mode";
            // 
            // m_phoneNumber
            // 
            m_phoneNumber.BackColor = System.Drawing.Color.White;
            m_phoneNumber.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_phoneNumber.Location = new System.Drawing.Point(600, 624);
            m_phoneNumber.Margin = new System.Windows.Forms.Padding(0);
            m_phoneNumber.Name = "m_phoneNumber";
            m_phoneNumber.Size = new System.Drawing.Size(164, 45);
            m_phoneNumber.TabIndex = 0;
            m_phoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_phoneNumber.UseCompatibleTextRendering = true;
            // 
            // m_headSetStatusLabel
            // 
            m_headSetStatusLabel.BackColor = System.Drawing.Color.White;
            m_headSetStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_headSetStatusLabel.Location = new System.Drawing.Point(782, 636);
            m_headSetStatusLabel.Name = "m_headSetStatusLabel";
            m_headSetStatusLabel.Size = new System.Drawing.Size(59, 21);
            m_headSetStatusLabel.TabIndex = 32;
            m_headSetStatusLabel.Text = "Headset ";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel2.Location = new System.Drawing.Point(31, 653);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(100, 30);
            this.panel2.TabIndex = 71;
            this.panel2.Click += new System.EventHandler(this.m_phoneBookTab_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel4.Location = new System.Drawing.Point(246, 651);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(100, 30);
            this.panel4.TabIndex = 73;
            this.panel4.Click += new System.EventHandler(this.m_voiceControlTab_Click);
            // 
            // m_modeName
            // 
            m_modeName.BackColor = System.Drawing.Color.Transparent;
            m_modeName.Cursor = System.Windows.Forms.Cursors.Default;
            m_modeName.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_modeName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            m_modeName.Location = new System.Drawing.Point(122, 560);
            m_modeName.Margin = new System.Windows.Forms.Padding(0);
            m_modeName.Name = "m_modeName";
            m_modeName.Size = new System.Drawing.Size(122, 21);
            m_modeName.TabIndex = 30;
            m_modeName.Tag = "0";
            m_modeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel3.Location = new System.Drawing.Point(140, 651);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(100, 30);
            this.panel3.TabIndex = 72;
            this.panel3.Click += new System.EventHandler(this.m_callLogTab_Click);
            // 
            // m_voiceControlPanel
            // 
            m_voiceControlPanel.BackColor = System.Drawing.Color.White;
            m_voiceControlPanel.Controls.Add(m_voiceCtrl_VR_Form);
            m_voiceControlPanel.Location = new System.Drawing.Point(1194, 536);
            m_voiceControlPanel.Margin = new System.Windows.Forms.Padding(0);
            m_voiceControlPanel.Name = "m_voiceControlPanel";
            m_voiceControlPanel.Size = new System.Drawing.Size(340, 295);
            m_voiceControlPanel.TabIndex = 61;
            // 
            // m_voiceCtrl_VR_Form
            // 
            m_voiceCtrl_VR_Form.BackColor = System.Drawing.SystemColors.Control;
            m_voiceCtrl_VR_Form.Location = new System.Drawing.Point(0, 28);
            m_voiceCtrl_VR_Form.Margin = new System.Windows.Forms.Padding(0);
            m_voiceCtrl_VR_Form.Name = "m_voiceCtrl_VR_Form";
            m_voiceCtrl_VR_Form.Size = new System.Drawing.Size(340, 267);
            m_voiceCtrl_VR_Form.TabIndex = 0;
            // 
            // m_softPhonePanel
            // 
            m_softPhonePanel.BackColor = System.Drawing.Color.Transparent;
            m_softPhonePanel.BackgroundImage = global::VelvoNix.Properties.Resources.New_SoftphoneBG;
            m_softPhonePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_softPhonePanel.Controls.Add(this.label6);
            m_softPhonePanel.Controls.Add(this.label5);
            m_softPhonePanel.Controls.Add(this.label4);
            m_softPhonePanel.Controls.Add(m_landlineShortCut);
            m_softPhonePanel.Controls.Add(m_lyncShortCut);
            m_softPhonePanel.Controls.Add(m_skypeShortCut);
            m_softPhonePanel.Controls.Add(m_PSTN_IMControl);
            m_softPhonePanel.Controls.Add(m_skypeIMControl);
            m_softPhonePanel.Controls.Add(m_lyncIMControl);
            m_softPhonePanel.Controls.Add(m_landlineLabel);
            m_softPhonePanel.Controls.Add(m_lyncLabel);
            m_softPhonePanel.Controls.Add(m_skypeLabel);
            m_softPhonePanel.Controls.Add(this.label3);
            m_softPhonePanel.Controls.Add(button44);
            m_softPhonePanel.Location = new System.Drawing.Point(622, 0);
            m_softPhonePanel.Margin = new System.Windows.Forms.Padding(0);
            m_softPhonePanel.Name = "m_softPhonePanel";
            m_softPhonePanel.Size = new System.Drawing.Size(501, 600);
            m_softPhonePanel.TabIndex = 76;
            m_softPhonePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dialerPanel_MouseDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(133)))), ((int)(((byte)(133)))));
            this.label6.Location = new System.Drawing.Point(52, 419);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 22);
            this.label6.TabIndex = 88;
            this.label6.Text = "Skype";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(133)))), ((int)(((byte)(133)))));
            this.label5.Location = new System.Drawing.Point(52, 284);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 22);
            this.label5.TabIndex = 87;
            this.label5.Text = "Lync";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(133)))), ((int)(((byte)(133)))));
            this.label4.Location = new System.Drawing.Point(52, 148);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 22);
            this.label4.TabIndex = 86;
            this.label4.Text = "Landline";
            // 
            // m_landlineShortCut
            // 
            m_landlineShortCut.BackColor = System.Drawing.Color.Transparent;
            m_landlineShortCut.Cursor = System.Windows.Forms.Cursors.Hand;
            m_landlineShortCut.ErrorImage = null;
            m_landlineShortCut.Image = global::VelvoNix.Properties.Resources.New_People_On;
            m_landlineShortCut.Location = new System.Drawing.Point(464, 144);
            m_landlineShortCut.Margin = new System.Windows.Forms.Padding(0);
            m_landlineShortCut.Name = "m_landlineShortCut";
            m_landlineShortCut.Size = new System.Drawing.Size(20, 26);
            m_landlineShortCut.TabIndex = 84;
            m_landlineShortCut.TabStop = false;
            m_landlineShortCut.Click += new System.EventHandler(this.m_landlineShortCut_Click);
            // 
            // m_lyncShortCut
            // 
            m_lyncShortCut.BackColor = System.Drawing.Color.Transparent;
            m_lyncShortCut.Cursor = System.Windows.Forms.Cursors.Hand;
            m_lyncShortCut.ErrorImage = null;
            m_lyncShortCut.Image = global::VelvoNix.Properties.Resources.New_People_Off;
            m_lyncShortCut.Location = new System.Drawing.Point(464, 280);
            m_lyncShortCut.Margin = new System.Windows.Forms.Padding(0);
            m_lyncShortCut.Name = "m_lyncShortCut";
            m_lyncShortCut.Size = new System.Drawing.Size(20, 26);
            m_lyncShortCut.TabIndex = 83;
            m_lyncShortCut.TabStop = false;
            m_lyncShortCut.Click += new System.EventHandler(this.m_lyncShortCut_Click);
            // 
            // m_skypeShortCut
            // 
            m_skypeShortCut.BackColor = System.Drawing.Color.Transparent;
            m_skypeShortCut.Cursor = System.Windows.Forms.Cursors.Hand;
            m_skypeShortCut.ErrorImage = null;
            m_skypeShortCut.Image = global::VelvoNix.Properties.Resources.New_People_Off;
            m_skypeShortCut.Location = new System.Drawing.Point(464, 416);
            m_skypeShortCut.Margin = new System.Windows.Forms.Padding(0);
            m_skypeShortCut.Name = "m_skypeShortCut";
            m_skypeShortCut.Size = new System.Drawing.Size(20, 26);
            m_skypeShortCut.TabIndex = 82;
            m_skypeShortCut.TabStop = false;
            m_skypeShortCut.Click += new System.EventHandler(this.m_skypeShortCut_Click);
            // 
            // m_PSTN_IMControl
            // 
            m_PSTN_IMControl.BackColor = System.Drawing.Color.White;
            m_PSTN_IMControl.BackgroundImage = (System.Drawing.Image)cResources.GetObject("m_PSTN_IMControl.BackgroundImage");
            m_PSTN_IMControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_PSTN_IMControl.CallerName = " ";
            m_PSTN_IMControl.CallNumber = " ";
            m_PSTN_IMControl.CanVisualAlert = false;
            m_PSTN_IMControl.Cursor = System.Windows.Forms.Cursors.Default;
            m_PSTN_IMControl.Location = new System.Drawing.Point(56, 178);
            m_PSTN_IMControl.Margin = new System.Windows.Forms.Padding(0);
            m_PSTN_IMControl.Name = "m_PSTN_IMControl";
            m_PSTN_IMControl.Size = new System.Drawing.Size(428, 76);
            m_PSTN_IMControl.TabIndex = 80;
            // 
            // m_skypeIMControl
            // 
            m_skypeIMControl.BackColor = System.Drawing.Color.White;
            m_skypeIMControl.BackgroundImage = (System.Drawing.Image)cResources.GetObject("m_skypeIMControl.BackgroundImage");
            m_skypeIMControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_skypeIMControl.CanVisualAlert = false;
            m_skypeIMControl.Cursor = System.Windows.Forms.Cursors.Default;
            m_skypeIMControl.Location = new System.Drawing.Point(56, 449);
            m_skypeIMControl.Margin = new System.Windows.Forms.Padding(0);
            m_skypeIMControl.Name = "m_skypeIMControl";
            m_skypeIMControl.Size = new System.Drawing.Size(428, 76);
            m_skypeIMControl.TabIndex = 79;
            // 
            // m_lyncIMControl
            // 
            m_lyncIMControl.BackColor = System.Drawing.Color.White;
            m_lyncIMControl.BackgroundImage = (System.Drawing.Image)cResources.GetObject("m_lyncIMControl.BackgroundImage");
            m_lyncIMControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_lyncIMControl.CanVisualAlert = false;
            m_lyncIMControl.Cursor = System.Windows.Forms.Cursors.Default;
            m_lyncIMControl.Location = new System.Drawing.Point(56, 314);
            m_lyncIMControl.Margin = new System.Windows.Forms.Padding(0);
            m_lyncIMControl.Name = "m_lyncIMControl";
            m_lyncIMControl.Size = new System.Drawing.Size(428, 76);
            m_lyncIMControl.TabIndex = 81;
            m_lyncIMControl.Tag = "";
            // 
            // m_landlineLabel
            // 
            m_landlineLabel.BackColor = System.Drawing.Color.Transparent;
            m_landlineLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            m_landlineLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_landlineLabel.ForeColor = System.Drawing.Color.Black;
            m_landlineLabel.Image = global::VelvoNix.Properties.Resources.New_HS_Off;
            m_landlineLabel.Location = new System.Drawing.Point(16, 144);
            m_landlineLabel.Margin = new System.Windows.Forms.Padding(0);
            m_landlineLabel.Name = "m_landlineLabel";
            m_landlineLabel.Size = new System.Drawing.Size(34, 27);
            m_landlineLabel.TabIndex = 78;
            m_landlineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_landlineLabel.Click += new System.EventHandler(this.m_landlineShortCut_Click);
            // 
            // m_lyncLabel
            // 
            m_lyncLabel.BackColor = System.Drawing.Color.Transparent;
            m_lyncLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            m_lyncLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_lyncLabel.ForeColor = System.Drawing.Color.Black;
            m_lyncLabel.Image = global::VelvoNix.Properties.Resources.New_HS_Off;
            m_lyncLabel.Location = new System.Drawing.Point(16, 282);
            m_lyncLabel.Margin = new System.Windows.Forms.Padding(0);
            m_lyncLabel.Name = "m_lyncLabel";
            m_lyncLabel.Size = new System.Drawing.Size(34, 27);
            m_lyncLabel.TabIndex = 78;
            m_lyncLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_lyncLabel.Click += new System.EventHandler(this.m_lyncShortCut_Click);
            // 
            // m_skypeLabel
            // 
            m_skypeLabel.BackColor = System.Drawing.Color.Transparent;
            m_skypeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            m_skypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_skypeLabel.ForeColor = System.Drawing.Color.Black;
            m_skypeLabel.Image = global::VelvoNix.Properties.Resources.New_HS_Off;
            m_skypeLabel.Location = new System.Drawing.Point(16, 415);
            m_skypeLabel.Margin = new System.Windows.Forms.Padding(0);
            m_skypeLabel.Name = "m_skypeLabel";
            m_skypeLabel.Size = new System.Drawing.Size(34, 27);
            m_skypeLabel.TabIndex = 58;
            m_skypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_skypeLabel.Click += new System.EventHandler(this.m_skypeShortCut_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            this.label3.Location = new System.Drawing.Point(16, 94);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(166, 22);
            this.label3.TabIndex = 87;
            this.label3.Text = "Call Connectivity";
            // 
            // button44
            // 
            button44.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            button44.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            button44.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            button44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            button44.Location = new System.Drawing.Point(310, 45);
            button44.MouseHoverImage = null;
            button44.Name = "button44";
            button44.Size = new System.Drawing.Size(188, 33);
            button44.TabIndex = 16;
            button44.Text = "Go to test mode";
            button44.UseVisualStyleBackColor = true;
            button44.Visible = false;
            button44.Click += new System.EventHandler(this.button44_Click);
            // 
            // m_settingTabPanel
            // 
            m_settingTabPanel.BackgroundImage = global::VelvoNix.Properties.Resources.New_SettingBG;
            m_settingTabPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_settingTabPanel.Controls.Add(this.label7);
            m_settingTabPanel.Controls.Add(m_settingTab);
            m_settingTabPanel.Location = new System.Drawing.Point(622, 0);
            m_settingTabPanel.Margin = new System.Windows.Forms.Padding(0);
            m_settingTabPanel.Name = "m_settingTabPanel";
            m_settingTabPanel.Size = new System.Drawing.Size(501, 600);
            m_settingTabPanel.TabIndex = 77;
            m_settingTabPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dialerPanel_MouseDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            this.label7.Location = new System.Drawing.Point(16, 94);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 22);
            this.label7.TabIndex = 86;
            this.label7.Text = "Settings";
            // 
            // m_settingTab
            // 
            m_settingTab.BackColor = System.Drawing.Color.White;
            m_settingTab.Location = new System.Drawing.Point(0, 134);
            m_settingTab.Margin = new System.Windows.Forms.Padding(0);
            m_settingTab.Name = "m_settingTab";
            m_settingTab.Size = new System.Drawing.Size(501, 403);
            m_settingTab.TabIndex = 0;
            m_settingTab.OnCloseToUpgrade += new System.EventHandler(this.m_settingTab_OnCloseToUpgrade);
            m_settingTab.OnSettingsChanged += new System.EventHandler(this.m_settingTab_OnSettingsChanged);
            // 
            // m_phoneBookPanel
            // 
            m_phoneBookPanel.BackColor = System.Drawing.Color.White;
            m_phoneBookPanel.Controls.Add(m_phoneBookTreeView);
            m_phoneBookPanel.Controls.Add(m_addContactBtn);
            m_phoneBookPanel.Controls.Add(m_outlookImportBtn);
            m_phoneBookPanel.Controls.Add(this.panel1);
            m_phoneBookPanel.Location = new System.Drawing.Point(210, 194);
            m_phoneBookPanel.Margin = new System.Windows.Forms.Padding(0);
            m_phoneBookPanel.Name = "m_phoneBookPanel";
            m_phoneBookPanel.Size = new System.Drawing.Size(280, 335);
            m_phoneBookPanel.TabIndex = 59;
            // 
            // m_phoneBookTreeView
            // 
            m_phoneBookTreeView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            m_phoneBookTreeView.Location = new System.Drawing.Point(1, 30);
            m_phoneBookTreeView.Name = "m_phoneBookTreeView";
            m_phoneBookTreeView.Size = new System.Drawing.Size(277, 300);
            m_phoneBookTreeView.TabIndex = 62;
            // 
            // m_addContactBtn
            // 
            m_addContactBtn.BackColor = System.Drawing.Color.Transparent;
            m_addContactBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_PhoneBookAdd_Off;
            m_addContactBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            m_addContactBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_addContactBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_addContactBtn.FlatAppearance.BorderSize = 0;
            m_addContactBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            m_addContactBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            m_addContactBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_addContactBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_addContactBtn.ForeColor = System.Drawing.Color.White;
            m_addContactBtn.Location = new System.Drawing.Point(65, 6);
            m_addContactBtn.Margin = new System.Windows.Forms.Padding(0);
            m_addContactBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_PhoneBookAdd_On;
            m_addContactBtn.Name = "m_addContactBtn";
            m_addContactBtn.Size = new System.Drawing.Size(38, 20);
            m_addContactBtn.TabIndex = 61;
            m_addContactBtn.Tag = "12";
            m_addContactBtn.Text = "ADD";
            m_addContactBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            m_addContactBtn.UseVisualStyleBackColor = false;
            m_addContactBtn.Click += new System.EventHandler(this.m_addContactBtn_Click);
            // 
            // m_outlookImportBtn
            // 
            m_outlookImportBtn.BackColor = System.Drawing.Color.Transparent;
            m_outlookImportBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_PhoneBookImpt_Off;
            m_outlookImportBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            m_outlookImportBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_outlookImportBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_outlookImportBtn.FlatAppearance.BorderSize = 0;
            m_outlookImportBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            m_outlookImportBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            m_outlookImportBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_outlookImportBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_outlookImportBtn.ForeColor = System.Drawing.Color.White;
            m_outlookImportBtn.Location = new System.Drawing.Point(1, 6);
            m_outlookImportBtn.Margin = new System.Windows.Forms.Padding(0);
            m_outlookImportBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_PhoneBookImpt_On;
            m_outlookImportBtn.Name = "m_outlookImportBtn";
            m_outlookImportBtn.Size = new System.Drawing.Size(60, 20);
            m_outlookImportBtn.TabIndex = 60;
            m_outlookImportBtn.Tag = "12";
            m_outlookImportBtn.Text = "IMPORT";
            m_outlookImportBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            m_outlookImportBtn.UseVisualStyleBackColor = false;
            m_outlookImportBtn.Click += new System.EventHandler(this.m_outlookImportBtn_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = global::VelvoNix.Properties.Resources.New_SearchBox;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Controls.Add(m_clearSearchTBLabel);
            this.panel1.Controls.Add(m_SearchTB);
            this.panel1.Controls.Add(m_phonebookSearchBtn);
            this.panel1.Location = new System.Drawing.Point(106, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(177, 24);
            this.panel1.TabIndex = 4;
            // 
            // m_clearSearchTBLabel
            // 
            m_clearSearchTBLabel.BackColor = System.Drawing.Color.Gray;
            m_clearSearchTBLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            m_clearSearchTBLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_clearSearchTBLabel.ForeColor = System.Drawing.Color.White;
            m_clearSearchTBLabel.Location = new System.Drawing.Point(151, 4);
            m_clearSearchTBLabel.Margin = new System.Windows.Forms.Padding(0);
            m_clearSearchTBLabel.Name = "m_clearSearchTBLabel";
            m_clearSearchTBLabel.Size = new System.Drawing.Size(16, 16);
            m_clearSearchTBLabel.TabIndex = 63;
            m_clearSearchTBLabel.Text = "X";
            m_clearSearchTBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            m_clearSearchTBLabel.Visible = false;
            m_clearSearchTBLabel.Click += new System.EventHandler(this.m_clearSearchTBLabel_Click);
            // 
            // m_SearchTB
            // 
            m_SearchTB.BackColor = System.Drawing.Color.White;
            m_SearchTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            m_SearchTB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_SearchTB.Location = new System.Drawing.Point(23, 5);
            m_SearchTB.Margin = new System.Windows.Forms.Padding(0);
            m_SearchTB.MaxLength = 50;
            m_SearchTB.Name = "m_SearchTB";
            m_SearchTB.Size = new System.Drawing.Size(125, 13);
            m_SearchTB.TabIndex = 2;
            m_SearchTB.Tag = "1";
            m_SearchTB.TextChanged += new System.EventHandler(this.m_SearchTB_TextChanged);
            m_SearchTB.Enter += new System.EventHandler(this.m_SearchTB_Enter);
            // 
            // m_phonebookSearchBtn
            // 
            m_phonebookSearchBtn.BackColor = System.Drawing.Color.Transparent;
            m_phonebookSearchBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_phonebookSearchBtn.Location = new System.Drawing.Point(3, 4);
            m_phonebookSearchBtn.Name = "m_phonebookSearchBtn";
            m_phonebookSearchBtn.Size = new System.Drawing.Size(16, 16);
            m_phonebookSearchBtn.TabIndex = 3;
            m_phonebookSearchBtn.TabStop = false;
            // 
            // m_callLogTabBG
            // 
            m_callLogTabBG.BackColor = System.Drawing.Color.Transparent;
            m_callLogTabBG.BackgroundImage = (System.Drawing.Image)cResources.GetObject("m_callLogTabBG.BackgroundImage");
            m_callLogTabBG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_callLogTabBG.ErrorImage = null;
            m_callLogTabBG.Location = new System.Drawing.Point(203, 134);
            m_callLogTabBG.Margin = new System.Windows.Forms.Padding(0);
            m_callLogTabBG.Name = "m_callLogTabBG";
            m_callLogTabBG.Size = new System.Drawing.Size(294, 404);
            m_callLogTabBG.TabIndex = 62;
            m_callLogTabBG.TabStop = false;
            // 
            // m_callLogPanel
            // 
            m_callLogPanel.BackColor = System.Drawing.Color.White;
            m_callLogPanel.Controls.Add(m_callLogTabPanel);
            m_callLogPanel.Controls.Add(this.panel5);
            m_callLogPanel.Controls.Add(m_clearLogBtn);
            m_callLogPanel.Controls.Add(m_emptyLogPanel);
            m_callLogPanel.Controls.Add(m_historyLogView);
            m_callLogPanel.Location = new System.Drawing.Point(210, 194);
            m_callLogPanel.Margin = new System.Windows.Forms.Padding(0);
            m_callLogPanel.Name = "m_callLogPanel";
            m_callLogPanel.Size = new System.Drawing.Size(280, 335);
            m_callLogPanel.TabIndex = 60;
            // 
            // m_callLogTabPanel
            // 
            m_callLogTabPanel.BackgroundImage = global::VelvoNix.Properties.Resources.New_CallLog_Tab1;
            m_callLogTabPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            m_callLogTabPanel.Controls.Add(m_callLogMissedLabel);
            m_callLogTabPanel.Controls.Add(m_callLogOutLabel);
            m_callLogTabPanel.Controls.Add(m_callLogInLabel);
            m_callLogTabPanel.Controls.Add(m_callLogAllLabel);
            m_callLogTabPanel.Location = new System.Drawing.Point(1, 33);
            m_callLogTabPanel.Margin = new System.Windows.Forms.Padding(0);
            m_callLogTabPanel.Name = "m_callLogTabPanel";
            m_callLogTabPanel.Size = new System.Drawing.Size(277, 42);
            m_callLogTabPanel.TabIndex = 81;
            // 
            // m_callLogMissedLabel
            // 
            m_callLogMissedLabel.BackColor = System.Drawing.Color.Transparent;
            m_callLogMissedLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            m_callLogMissedLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_callLogMissedLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            m_callLogMissedLabel.Location = new System.Drawing.Point(209, 12);
            m_callLogMissedLabel.Name = "m_callLogMissedLabel";
            m_callLogMissedLabel.Size = new System.Drawing.Size(66, 27);
            m_callLogMissedLabel.TabIndex = 3;
            m_callLogMissedLabel.Tag = "0";
            m_callLogMissedLabel.Text = "MISSED";
            m_callLogMissedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_callLogMissedLabel.Click += new System.EventHandler(this.m_callLogMissed_Click);
            // 
            // m_callLogOutLabel
            // 
            m_callLogOutLabel.BackColor = System.Drawing.Color.Transparent;
            m_callLogOutLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            m_callLogOutLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_callLogOutLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            m_callLogOutLabel.Location = new System.Drawing.Point(142, 12);
            m_callLogOutLabel.Name = "m_callLogOutLabel";
            m_callLogOutLabel.Size = new System.Drawing.Size(62, 27);
            m_callLogOutLabel.TabIndex = 2;
            m_callLogOutLabel.Tag = "0";
            m_callLogOutLabel.Text = "OUT";
            m_callLogOutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_callLogOutLabel.Click += new System.EventHandler(this.m_callLogOut_Click);
            // 
            // m_callLogInLabel
            // 
            m_callLogInLabel.BackColor = System.Drawing.Color.Transparent;
            m_callLogInLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            m_callLogInLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_callLogInLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            m_callLogInLabel.Location = new System.Drawing.Point(73, 12);
            m_callLogInLabel.Name = "m_callLogInLabel";
            m_callLogInLabel.Size = new System.Drawing.Size(62, 27);
            m_callLogInLabel.TabIndex = 1;
            m_callLogInLabel.Tag = "0";
            m_callLogInLabel.Text = "IN";
            m_callLogInLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_callLogInLabel.Click += new System.EventHandler(this.m_callLogIn_Click);
            // 
            // m_callLogAllLabel
            // 
            m_callLogAllLabel.BackColor = System.Drawing.Color.Transparent;
            m_callLogAllLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            m_callLogAllLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_callLogAllLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(122)))), ((int)(((byte)(180)))));
            m_callLogAllLabel.Location = new System.Drawing.Point(4, 12);
            m_callLogAllLabel.Name = "m_callLogAllLabel";
            m_callLogAllLabel.Size = new System.Drawing.Size(62, 27);
            m_callLogAllLabel.TabIndex = 0;
            m_callLogAllLabel.Tag = "0";
            m_callLogAllLabel.Text = "ALL";
            m_callLogAllLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_callLogAllLabel.Click += new System.EventHandler(this.m_callLogAll_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BackgroundImage = global::VelvoNix.Properties.Resources.New_SearchBox;
            this.panel5.Controls.Add(m_clearSearchlogLabel);
            this.panel5.Controls.Add(m_searchLogTextBox);
            this.panel5.Controls.Add(this.pictureBox6);
            this.panel5.Location = new System.Drawing.Point(106, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(177, 24);
            this.panel5.TabIndex = 66;
            // 
            // m_clearSearchlogLabel
            // 
            m_clearSearchlogLabel.BackColor = System.Drawing.Color.Gray;
            m_clearSearchlogLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            m_clearSearchlogLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_clearSearchlogLabel.ForeColor = System.Drawing.Color.White;
            m_clearSearchlogLabel.Location = new System.Drawing.Point(151, 4);
            m_clearSearchlogLabel.Margin = new System.Windows.Forms.Padding(0);
            m_clearSearchlogLabel.Name = "m_clearSearchlogLabel";
            m_clearSearchlogLabel.Size = new System.Drawing.Size(16, 16);
            m_clearSearchlogLabel.TabIndex = 64;
            m_clearSearchlogLabel.Text = "X";
            m_clearSearchlogLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            m_clearSearchlogLabel.Visible = false;
            m_clearSearchlogLabel.Click += new System.EventHandler(this.m_clearSearchlogLabel_Click);
            // 
            // m_searchLogTextBox
            // 
            m_searchLogTextBox.BackColor = System.Drawing.Color.White;
            m_searchLogTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            m_searchLogTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_searchLogTextBox.Location = new System.Drawing.Point(23, 5);
            m_searchLogTextBox.Margin = new System.Windows.Forms.Padding(0);
            m_searchLogTextBox.MaxLength = 50;
            m_searchLogTextBox.Name = "m_searchLogTextBox";
            m_searchLogTextBox.Size = new System.Drawing.Size(125, 13);
            m_searchLogTextBox.TabIndex = 2;
            m_searchLogTextBox.TextChanged += new System.EventHandler(this.m_searchLogTextBox_TextChanged);
            m_searchLogTextBox.Enter += new System.EventHandler(this.m_SearchTB_Enter);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox6.Location = new System.Drawing.Point(3, 3);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(16, 16);
            this.pictureBox6.TabIndex = 3;
            this.pictureBox6.TabStop = false;
            // 
            // m_clearLogBtn
            // 
            m_clearLogBtn.BackColor = System.Drawing.Color.Transparent;
            m_clearLogBtn.BackgroundImage = global::VelvoNix.Properties.Resources.New_CallLogClear_Off;
            m_clearLogBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            m_clearLogBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            m_clearLogBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_clearLogBtn.FlatAppearance.BorderSize = 0;
            m_clearLogBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            m_clearLogBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            m_clearLogBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_clearLogBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_clearLogBtn.ForeColor = System.Drawing.Color.White;
            m_clearLogBtn.Location = new System.Drawing.Point(1, 6);
            m_clearLogBtn.Margin = new System.Windows.Forms.Padding(0);
            m_clearLogBtn.MouseHoverImage = global::VelvoNix.Properties.Resources.New_CallLogClear_On;
            m_clearLogBtn.Name = "m_clearLogBtn";
            m_clearLogBtn.Size = new System.Drawing.Size(100, 22);
            m_clearLogBtn.TabIndex = 67;
            m_clearLogBtn.Tag = "12";
            m_clearLogBtn.Text = "CLEAR HISTORY";
            m_clearLogBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            m_clearLogBtn.UseVisualStyleBackColor = false;
            m_clearLogBtn.Click += new System.EventHandler(this.m_clearLogBtn_Click);
            // 
            // m_emptyLogPanel
            // 
            m_emptyLogPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_emptyLogPanel.Controls.Add(m_emptyLogLabel);
            m_emptyLogPanel.Location = new System.Drawing.Point(1, 73);
            m_emptyLogPanel.Margin = new System.Windows.Forms.Padding(0);
            m_emptyLogPanel.Name = "m_emptyLogPanel";
            m_emptyLogPanel.Size = new System.Drawing.Size(277, 258);
            m_emptyLogPanel.TabIndex = 80;
            m_emptyLogPanel.Visible = false;
            // 
            // m_emptyLogLabel
            // 
            m_emptyLogLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_emptyLogLabel.Location = new System.Drawing.Point(12, 71);
            m_emptyLogLabel.Name = "m_emptyLogLabel";
            m_emptyLogLabel.Size = new System.Drawing.Size(254, 97);
            m_emptyLogLabel.TabIndex = 0;
            m_emptyLogLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_historyLogView
            // 
            m_historyLogView.DrawMode = DrawMode.OwnerDrawVariable; 
            m_historyLogView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_historyLogView.FormattingEnabled = true;
            m_historyLogView.Location = new System.Drawing.Point(1, 73);
            m_historyLogView.Margin = new System.Windows.Forms.Padding(0);
            m_historyLogView.Name = "m_historyLogView";
            m_historyLogView.RowHeight = 45;
            m_historyLogView.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            m_historyLogView.Size = new System.Drawing.Size(277, 258);
            m_historyLogView.TabIndex = 49;
            m_historyLogView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_historyLogView_MouseDoubleClick);
            // 
            // m_ringerMuted
            // 
            m_ringerMuted.Image = global::VelvoNix.Properties.Resources.RingerMuted;
            m_ringerMuted.Location = new System.Drawing.Point(173, 117);
            m_ringerMuted.Margin = new System.Windows.Forms.Padding(0);
            m_ringerMuted.Name = "m_ringerMuted";
            m_ringerMuted.Size = new System.Drawing.Size(30, 29);
            m_ringerMuted.TabIndex = 79;
            m_ringerMuted.TabStop = false;
            m_ringerMuted.Visible = false;
            // 
            // m_firmwarePanel
            // 
            m_firmwarePanel.BackColor = System.Drawing.Color.White;
            m_firmwarePanel.Controls.Add(m_firmwareUpdateOk);
            m_firmwarePanel.Controls.Add(m_frmUpgradeProgressBar);
            m_firmwarePanel.Controls.Add(m_firmwareUpgradeLabel);
            m_firmwarePanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            m_firmwarePanel.Location = new System.Drawing.Point(691, 150);
            m_firmwarePanel.Name = "m_firmwarePanel";
            m_firmwarePanel.Size = new System.Drawing.Size(480, 120);
            m_firmwarePanel.TabIndex = 44;
            m_firmwarePanel.Visible = false;
            // 
            // m_firmwareUpdateOk
            // 
            m_firmwareUpdateOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            m_firmwareUpdateOk.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_firmwareUpdateOk.Location = new System.Drawing.Point(202, 85);
            m_firmwareUpdateOk.MouseHoverImage = null;
            m_firmwareUpdateOk.Name = "m_firmwareUpdateOk";
            m_firmwareUpdateOk.Size = new System.Drawing.Size(75, 23);
            m_firmwareUpdateOk.TabIndex = 2;
            m_firmwareUpdateOk.Text = "&OK";
            m_firmwareUpdateOk.UseVisualStyleBackColor = true;
            m_firmwareUpdateOk.Visible = false;
            m_firmwareUpdateOk.Click += new System.EventHandler(this.m_firmwareUpdateOk_Click);
            // 
            // m_frmUpgradeProgressBar
            // 
            m_frmUpgradeProgressBar.Location = new System.Drawing.Point(26, 44);
            m_frmUpgradeProgressBar.Name = "m_frmUpgradeProgressBar";
            m_frmUpgradeProgressBar.Size = new System.Drawing.Size(427, 23);
            m_frmUpgradeProgressBar.Step = 1;
            m_frmUpgradeProgressBar.TabIndex = 1;
            // 
            // m_firmwareUpgradeLabel
            // 
            m_firmwareUpgradeLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_firmwareUpgradeLabel.Location = new System.Drawing.Point(28, 13);
            m_firmwareUpgradeLabel.Name = "m_firmwareUpgradeLabel";
            m_firmwareUpgradeLabel.Size = new System.Drawing.Size(425, 28);
            m_firmwareUpgradeLabel.TabIndex = 0;
            m_firmwareUpgradeLabel.Text = "Firmware is upgrading ......";
            m_firmwareUpgradeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.Filter = "*.txt|*.txt";
            // 
            // listBox1
            // 
            listBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            listBox1.FormattingEnabled = true;
            listBox1.HorizontalScrollbar = true;
            listBox1.Location = new System.Drawing.Point(7, 38);
            listBox1.Name = "listBox1";
            listBox1.Size = new System.Drawing.Size(1215, 641);
            listBox1.TabIndex = 9;
            // 
            // searchTimer
            // 
            m_searchTimer.Interval = 800;
            m_searchTimer.Tick += new System.EventHandler(this.m_searchTimer_Tick);
            // 
            // m_durationCounter
            // 
            m_durationCounter.Interval = 1000;
            m_durationCounter.Tag = "";
            m_durationCounter.Tick += new System.EventHandler(this.m_durationCounter_Tick);
            // 
            // m_cleanerTimer
            // 
            m_cleanerTimer.Interval = 5000;
            m_cleanerTimer.Tick += new System.EventHandler(this.m_cleanerTimer_Tick);
            // 
            // searchLogTimer
            // 
            m_searchLogTimer.Interval = 500;
            m_searchLogTimer.Tick += new System.EventHandler(this.m_searchLogTimer_Tick);
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";

            //
            // endCallTimer
            //
            m_endCalltimer.Interval = 15 * 60 * 1000;
            m_endCalltimer.Tick += new System.EventHandler(this.m_endCalltimer_Tick);

            //
            // ringTimer
            // 
            m_ringTimer.Interval = 2000;
            m_ringTimer.Tick += new System.EventHandler(this.m_ringTimer_Tick);
            // 
            // notifyIcon1
            // 
            m_notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            m_notifyIcon.BalloonTipText = "Program minimized to system tray, click to open !";
            m_notifyIcon.ContextMenuStrip = contextMenuStrip1;
            m_notifyIcon.Icon = (System.Drawing.Icon)(cResources.GetObject("m_notifyIcon.Icon"));
            m_notifyIcon.Text = "AT&&&T Softphone Call Manager";
            m_notifyIcon.Visible = true;
            m_notifyIcon.MouseClick += new MouseEventHandler(m_notifyIcon_MouseClick);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Font = new System.Drawing.Font("Arial", 9F);
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            m_showToolStripMenuItem,
            m_quitToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(105, 48);
            // 
            // m_showToolStripMenuItem
            // 
            m_showToolStripMenuItem.Name = "m_showToolStripMenuItem";
            m_showToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            m_showToolStripMenuItem.Text = "Open";
            m_showToolStripMenuItem.Click += new System.EventHandler(this.m_showToolStripMenuItem_Click);
            // 
            // m_quitToolStripMenuItem
            // 
            m_quitToolStripMenuItem.Name = "m_quitToolStripMenuItem";
            m_quitToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            m_quitToolStripMenuItem.Text = "Exit";
            m_quitToolStripMenuItem.Click += new System.EventHandler(this.m_quitToolStripMenuItem_Click);
            // 
            // m_disappearTimer
            // 
            m_disappearTimer.Interval = 2000;
            m_disappearTimer.Tick += new System.EventHandler(this.m_disappearTimer_Tick);
            // 
            // m_volumeTimer
            // 
            m_volumeTimer.Interval = 500;
            m_volumeTimer.Tick += new System.EventHandler(this.m_volumeTimer_Tick);
            // 
            // m_lyncProgramCheckingTimer
            // 
            m_lyncProgramCheckingTimer.Interval = 3000;
            m_lyncProgramCheckingTimer.Tag = "";
            m_lyncProgramCheckingTimer.Tick += new System.EventHandler(this.m_lyncProgramCheckingTimer_Tick);
            // 
            // m_vrClose
            // 
            m_vrClose.Interval = 1000;
            m_vrClose.Tick += new System.EventHandler(this.m_vrClose_Tick);
            // 
            // m_incomingVRVATimer
            // 
            m_incomingVRVATimer.Interval = 2000;
            m_incomingVRVATimer.Tick += new System.EventHandler(this.m_incomingVRVATimer_Tick);
            // 
            // m_vrAction
            // 
            m_vrAction.Interval = 500;
            m_vrAction.Tick += new System.EventHandler(this.m_vrAction_Tick);
            // 
            // m_SayCallFromTimer
            // 
            m_SayCallFromTimer.Interval = 3000;
            m_SayCallFromTimer.Tick += new System.EventHandler(this.m_SayCallFromTimer_Tick);
            // 
            // m_incomingVR_Action
            // 
            m_incomingVR_Action.Interval = 500;
            m_incomingVR_Action.Tick += new System.EventHandler(this.m_incomingVR_Action_Tick);
            // 
            // m_usbHidHandle
            // 
            m_usbHidHandle.ProductId = 0;
            m_usbHidHandle.VendorId = 0;
            m_usbHidHandle.OnSpecifiedDeviceRemoved += new System.EventHandler(this.m_usbHidHandle_OnSpecifiedDeviceRemoved);
            m_usbHidHandle.OnDeviceArrived += new System.EventHandler(this.m_usbHidHandle_OnDeviceArrived);
            m_usbHidHandle.OnDeviceRemoved += new System.EventHandler(this.m_usbHidHandle_OnDeviceRemoved);
            m_usbHidHandle.OnDataRecieved += new UsbLibrary.DataRecievedEventHandler(this.m_usbHidHandle_OnDataRecieved);
            m_usbHidHandle.OnSpecifiedDeviceArrived += new System.EventHandler(this.m_usbHidHandle_OnSpecifiedDeviceArrived);
            m_usbHidHandle.OnDataSend += new System.EventHandler(this.m_usbHidHandle_OnDataSend);
            // 
            // m_autoUnMuteHeadset
            // 
            m_autoUnMuteHeadset.Tick += new System.EventHandler(this.m_autoUnMuteHeadset_Tick);
            // 
            // m_imControl_Incoming_Reject_Timer
            // 
            m_imControl_Incoming_Reject_Timer.Interval = 1381;
            m_imControl_Incoming_Reject_Timer.Tick += new System.EventHandler(this.m_imControl_Incoming_Reject_Timer_Tick);
            // 
            // m_PlayPcLineRingerTimer
            // 
            m_PlayPcLineRingerTimer.Interval = 1500;
            m_PlayPcLineRingerTimer.Tick += new System.EventHandler(this.m_PlayPcLineRingerTimer_Tick);
            // 
            // button46
            // 
            button46.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            button46.Location = new System.Drawing.Point(534, 9);
            button46.MouseHoverImage = null;
            button46.Name = "button46";
            button46.Size = new System.Drawing.Size(131, 23);
            button46.TabIndex = 29;
            button46.Text = "Save log";
            button46.UseVisualStyleBackColor = true;
            button46.Click += new System.EventHandler(this.button46_Click);
            // 
            // button32
            // 
            button32.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            button32.Location = new System.Drawing.Point(671, 9);
            button32.MouseHoverImage = null;
            button32.Name = "button32";
            button32.Size = new System.Drawing.Size(144, 23);
            button32.TabIndex = 45;
            button32.Text = "Download Patch";
            button32.UseVisualStyleBackColor = true;
            button32.Click += new System.EventHandler(this.button32_Click);
            // 
            // button48
            // 
            button48.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            button48.Location = new System.Drawing.Point(397, 9);
            button48.MouseHoverImage = null;
            button48.Name = "button48";
            button48.Size = new System.Drawing.Size(131, 23);
            button48.TabIndex = 28;
            button48.Text = "Clear Log";
            button48.UseVisualStyleBackColor = true;
            button48.Click += new System.EventHandler(this.button48_Click);
            // 
            // button45
            // 
            button45.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            button45.Location = new System.Drawing.Point(260, 9);
            button45.MouseHoverImage = null;
            button45.Name = "button45";
            button45.Size = new System.Drawing.Size(131, 23);
            button45.TabIndex = 27;
            button45.Text = "Go back to dialer";
            button45.UseVisualStyleBackColor = true;
            button45.Click += new System.EventHandler(this.button45_Click_1);
            // 
            // m_recentCBTimer
            // 
            m_recentCBTimer.Interval = 1000;
            m_recentCBTimer.Tick += new System.EventHandler(this.m_recentCBTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ClientSize = new System.Drawing.Size(1234, 687);
            this.Controls.Add(m_dialerPanel);
            this.Controls.Add(m_ringerMuted);
            this.Controls.Add(button46);
            this.Controls.Add(button32);
            this.Controls.Add(m_firmwarePanel);
            this.Controls.Add(button48);
            this.Controls.Add(button45);
            this.Controls.Add(listBox1);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (System.Drawing.Icon)(cResources.GetObject("$this.Icon"));
            MaximizeBox = false;
            this.Name = "MainForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "VALDARIX Softphone Call Manager";
            TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            Load += new System.EventHandler(this.Form1_Load);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            m_dialerPanel.ResumeLayout(false);
            m_dialerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_softwareLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_batteryImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_hsImg)).EndInit();
            m_keyPadPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            m_MainVolumePanel.ResumeLayout(false);
            m_MainVolumePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_progressSpeaker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_progressMic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            m_voiceControlPanel.ResumeLayout(false);
            m_softPhonePanel.ResumeLayout(false);
            m_softPhonePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_landlineShortCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_lyncShortCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_skypeShortCut)).EndInit();
            m_settingTabPanel.ResumeLayout(false);
            m_settingTabPanel.PerformLayout();
            m_phoneBookPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_phonebookSearchBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_callLogTabBG)).EndInit();
            m_callLogPanel.ResumeLayout(false);
            m_callLogTabPanel.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            m_emptyLogPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(m_ringerMuted)).EndInit();
            m_firmwarePanel.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
