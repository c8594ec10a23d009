/*
 * A settings user control that mirrors a set of combo boxes and one text box into an XML settings
 * document whose root is Content, keyed by each control's Name, and exposes the chosen indices to
 * the host as typed properties. LoadSettings fills the controls from the settings file at
 * construction. Any edit enables the Apply button through the change handlers, Apply writes every
 * value back and raises OnSettingsChanged, and RestoreUnSubmittedValues rolls unsaved edits back
 * from the in-memory document. A second path checks for software updates on worker threads:
 * UpdateProgram fetches a version document, GetResourceInfo stores its version, description,
 * installer link and checksum, and the parameterless DownloadFile fetches the installer with
 * resume and an MD5 check before OnCloseToUpgrade can be raised. Worker threads touch controls
 * only through Invoke and only while Parent is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using VelvoNix.Properties;
using System.IO;
using System.Net;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using Microsoft.DirectX.DirectSound;
using BranoRo;

namespace VelvoNix.SettingControl
{
    public partial class SettingTab : UserControl
    {
        // Define the event handlers.
        public event EventHandler OnSettingsChanged;
        /// <summary>
        /// Raised only by the Upgrade Now button, which becomes visible once a downloaded installer
        /// is in place; the host decides what closing for the upgrade means.
        /// </summary>
        public event EventHandler OnCloseToUpgrade;

        /// <summary>
        /// Local copy of the last downloaded version document. If it exists at load time,
        /// SettingTab_Load restores the update area from it without going online.
        /// </summary>
        string versionPath =
            Path.Combine(ConstVariable.GetWorkFolder(),
                                        "version.xml");

        /// <summary>
        /// In-memory copy of the settings file, shared by load, apply, reset and UpdateDefaultMode.
        /// Every setting lives at Content/&lt;control Name&gt;, and ResetFromXml rolls back to this
        /// copy, not to the file on disk.
        /// </summary>
        XmlDocument m_doc;

        /// <summary>
        /// Written by GetResourceInfo, often on a worker thread, and read on the UI thread; an
        /// empty version means the version document could not be read.
        /// </summary>
        string m_resourcesVersion;
        string m_resourcesDescription;
        /// <summary>
        /// Runs parallel to m_pcSpeakerList.Items: entry i is the driver GUID of the device shown
        /// at item i, so both lists must be filled and cleared together.
        /// </summary>
        List<Guid> m_deviceGuidList;
        /// <summary>
        /// Help text waiting for m_descriptionTimer to push it into the browser.
        /// </summary>
        string m_InformationRichTextBox_Value;
        /// <summary>
        /// Default mode index as last loaded or applied, not the live selection, so
        /// IsDefaultLandlineTab ignores unsaved edits.
        /// </summary>
        int defaultModeIndex;
        bool m_brandableMode = false;
        /// <summary>
        /// Builds the controls and loads saved values, then lists playback devices and selects the
        /// saved one.
        /// </summary>
        public SettingTab()
        {
            InitializeComponent();
            m_doc = new XmlDocument();
            LoadSettings();
            // Disabled after LoadSettings because each SelectedIndex it assigns raises
            // SelectedIndexChanged, which enables Apply.
            m_ApplyBtn.Enabled = false;
            m_deviceGuidList = new List<Guid>();
            LoadPlayBackDevices();

            // With no playback devices, the ringer-location choice is forced to index 0, which
            // PlayRingerOnPc reads as false, and the speaker list stays empty.
            if (m_deviceGuidList.Count <= 0)
            {
                m_RingerPlayedCbo.SelectedIndex = 0;
                m_RingerPlayedCbo.Enabled = false;
                return;
            }

            Guid currentGuid = Guid.Empty;

            try
            {
                // Tag holds the GUID text LoadSettings read. A missing tag or unparsable text
                // throws, the catch leaves currentGuid unchanged, and an unmatched GUID falls back
                // to the first device below.
                currentGuid = new Guid(m_pcSpeakerList.Tag.ToString());
            }
            catch { }
            
            int index = m_deviceGuidList.IndexOf(currentGuid);

            index = index < 0 ? 0 : index;

            // This raises m_pcSpeakerList_SelectedIndexChanged, which rewrites Tag in brace form
            // and enables Apply; SettingTab_Load disables Apply again.
            m_pcSpeakerList.SelectedIndex = index;  
        }

        /// <summary>
        /// Write-only switch read by PanelBringToFront and the update status messages; text already
        /// on screen is not redone when it changes.
        /// </summary>
        public bool BrandableMode
        {
            set { m_brandableMode = value; }
        }
              
        /// <summary>
        /// Maps the speaker selection to its GUID through the parallel list, and returns Guid.Empty
        /// when no device was listed.
        /// </summary>
        public Guid PlayBackDeviceGuid 
        {
            get
            {
                if (m_deviceGuidList.Count <= 0)
                {
                    return Guid.Empty;
                }

                return m_deviceGuidList[m_pcSpeakerList.SelectedIndex];
            }
        }

        /// <summary>
        /// Index 0 of the ringer-location list means not on the PC. Any other index, including no
        /// selection, counts as on the PC.
        /// </summary>
        public bool PlayRingerOnPc
        {
            get
            {
                return (m_RingerPlayedCbo.SelectedIndex != 0);
            }
        }

        /// <summary>
        /// Always true; no control feeds it.
        /// </summary>
        public bool PlayRingerOnHeadset
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Each Allow/Disallow pair reads one combo: index 0 allows and index 1 disallows, so both
        /// are false only when nothing is selected.
        /// </summary>
        public bool AllowAnnounceSkypeCallerId
        {
            get
            {
                return (m_skypeAnnounceCallId.SelectedIndex == 0);
            }
        }

        public bool AllowAnnounceLyncCallerId
        {
            get
            {
                return (m_lyncAnnounceCallId.SelectedIndex == 0);
            }
        }

        public bool DisallowAnnounceSkypeCallerId
        {
            get
            {
                return (m_skypeAnnounceCallId.SelectedIndex == 1);
            }
        }

        public bool DisallowAnnounceLyncCallerId
        {
            get
            {
                return (m_lyncAnnounceCallId.SelectedIndex == 1);
            }
        }

        public bool DisallowAnnouncePstnCallerId
        {
            get
            {
                return (m_Landline_CallerIdAnnounceCbo.SelectedIndex == 1);
            }
        }

        public bool AllowAnnouncePstnCallerId
        {
            get
            {
                return (m_Landline_CallerIdAnnounceCbo.SelectedIndex == 0);
            }
        }
                

        /// <summary>
        /// For these yes/no lists, index 0 means enabled.
        /// </summary>
        public bool AllowAnswerCallByVR
        {
            get
            {
                return (m_allowAnswerByVR.SelectedIndex == 0);
            }
        }

        public bool AllowPopupVRMessageForm
        {
            get
            {
                return (m_promptSayCmd.SelectedIndex == 0);
            }
        }


        /// <summary>
        /// Index 0 maps to CMW_TRUE, and any other index or no selection maps to CMW_FALSE.
        /// Mute_Alert below follows the same rule with the test inverted.
        /// </summary>
        public BranoRo.BOOL LowBatteryAlert
        {
            get {
                if (m_BatteryAlertCbo.SelectedIndex == 0)
                {
                    return BranoRo.BOOL.CMW_TRUE;
                }

                return BranoRo.BOOL.CMW_FALSE;
            }
          
        }

        public BranoRo.BOOL Mute_Alert
        {
            get {

                if (m_MutedAlertCbo.SelectedIndex != 0)
                {
                    return BranoRo.BOOL.CMW_FALSE;
                }
                return BranoRo.BOOL.CMW_TRUE;
            }
        }

        /// <summary>
        /// The list order is reversed for the device: index 0 gives 2, 1 gives 1, and 2 gives 0.
        /// </summary>
        public byte Range
        {
            get { return (byte)(2 - m_OperatingRangeCbo.SelectedIndex); }
        }

        /// <summary>
        /// The index is sent as is; the designer gives ten tones (0 to 9) and seven volume steps (0
        /// to 6).
        /// </summary>
        public byte RingerTone
        {
            get { return (byte)(m_RingerToneCbo.SelectedIndex); }
        }
        
        public byte RingerVolume
        {
            get { return (byte)(m_RingerVolumeCbo.SelectedIndex); }
        }
                
        /// <summary>
        /// Index 0 is tone dialing; index 1, or anything else, is pulse.
        /// </summary>
        public BranoRo.DIAL_TYPE DialType
        {
            get {



                if (m_DialModeCbo.SelectedIndex == 0)
                {
                    return BranoRo.DIAL_TYPE.TONE;
                }

                return BranoRo.DIAL_TYPE.PULSE;
            }
        }

        /// <summary>
        /// Index 0 is continuous, 1 is once, and 2 or no selection disables the alert. Restore and
        /// the load default both pick 1.
        /// </summary>
        public BranoRo.SECOND_CALL_ALERT_TYPE
            SecondCallAlertType
        {
            get
            {
                if (m_secondInBoundCallAlert.SelectedIndex == 0)
                {
                    return SECOND_CALL_ALERT_TYPE.CONTINUOUS;
                }
                if (m_secondInBoundCallAlert.SelectedIndex == 1)
                {
                    return SECOND_CALL_ALERT_TYPE.ONCE;
                }

                return SECOND_CALL_ALERT_TYPE.DISABLE;
            }
        }

        /// <summary>
        /// Holds digits only, because m_HomeCodeTxt_TextChanged_1 strips everything else as text is
        /// typed or loaded.
        /// </summary>
        public string HomeCode
        {
            get
            {
                return m_HomeCodeTxt.Text;
            }
        }


        public bool IsDefaultLandlineTab
        {
            get
            {
                return defaultModeIndex == 1;
            }
        }

        public bool IsStopWindowMediaPlayer
        {
            get
            {
                return m_MediaPlayer_CallsBeginCbo.SelectedIndex == 0;
            }
        }

        public bool IsStopiTune
        {
            get
            {
                return m_MediaPlayer_CallsBeginCbo.SelectedIndex == 0;
            }
        }

        /// <summary>
        /// The visual-alert flags are on at index 0 of their lists.
        /// </summary>
        public bool IsLandVisualAlert
        {
            get
            {
                return m_NoLineAlertDisplay.SelectedIndex == 0;
            }
        }

        public bool IsSkypeVisualAlert
        {
            get
            {
                return this.m_SoftPhone_Skype_VisualAlertCbo.SelectedIndex == 0;
            }
        }

        public bool IsLyncVisualAlert
        {
            get
            {
                return m_SoftPhone_Lync_VisualAlertCbo.SelectedIndex == 0;
            }
        }

        /// <summary>
        /// Moves the default-mode list to match a mode reported from outside and saves it at once,
        /// without waiting for Apply.
        /// </summary>
        public void UpdateDefaultMode(BranoRo.MODE mode)
        {
            bool isChangeDefaultMode = false;

            // PSTN selects index 1 and USB_PSTN index 0; any other mode leaves the list alone.
            if (mode == BranoRo.MODE.PSTN)
            {
                isChangeDefaultMode = m_DefaultModeCbo.SelectedIndex != 1;

                m_DefaultModeCbo.SelectedIndex = 1;
            }
            else if (mode == BranoRo.MODE.USB_PSTN)
            {
                isChangeDefaultMode = m_DefaultModeCbo.SelectedIndex != 0;

                m_DefaultModeCbo.SelectedIndex = 0;
            }

            // Only the default-mode node is written, so other unsaved edits in the controls stay
            // out of the file. defaultModeIndex is left as it was.
            if (isChangeDefaultMode)
            {
                SetValueToXml(m_doc, m_DefaultModeCbo);

                m_doc.Save(ConstVariable.GetSettingPath());
            }
        }


        /// <summary>
        /// Formats a firmware string for display. For example, version "01.23.456" with patch "07"
        /// is cut to "01.23", loses the leading zero to give "1.23", has its dots turned into v to
        /// give "1v23", and the patch parses to 7, producing "1v23p7".
        /// </summary>
        public void SetFirmwareVersion(string version, string patch)
        {
            if (string.IsNullOrEmpty(version) && string.IsNullOrEmpty(patch))
            {
                m_frmVersion.Text = string.Empty;
            }
            else
            {
                if (version.Length > 5)
                {
                    version = version.Substring(0, 5);
                }

                // Only one leading zero is dropped, so "00.12" becomes "0.12".
                if (version.StartsWith("0"))
                {
                    version = version.Substring(1, version.Length - 1);
                }

                version = version.Replace(".", "v");

                int patchValue = 0;

                // A patch that is not a whole number leaves patchValue at 0, shown as p0.
                int.TryParse(patch, out patchValue);
 
                m_frmVersion.Text = version + "p" + patchValue.ToString();
            }                                      
        }

        /// <summary>
        /// Clears the unsaved-changes state, since filling controls raises change events that
        /// enable Apply.
        /// </summary>
        public void Ready()
        {
            m_ApplyBtn.Enabled = false;
        }

        /// <summary>
        /// Reads the settings file, if present, into m_doc and the controls.
        /// </summary>
        private void LoadSettings()
        {
            string settingPath = ConstVariable.GetSettingPath();            

            if (File.Exists(settingPath))
            {
                m_doc.Load(settingPath);
                GetValueFromXml(m_doc, m_DefaultModeCbo);
                GetValueFromXml(m_doc, m_promptSayCmd);
                GetValueFromXml(m_doc, m_OperatingRangeCbo);
                GetValueFromXml(m_doc, m_BatteryAlertCbo);
                GetValueFromXml(m_doc, m_MutedAlertCbo);
                GetValueFromXml(m_doc, m_DisplayLanguageCbo);
                GetValueFromXml(m_doc, m_RingerToneCbo);
                // Ringer volume, ringer location and the second-call alert default to index 1 when
                // their node is missing; the rest default to 0.
                GetValueFromXml(m_doc, m_RingerVolumeCbo, 1);
                GetValueFromXml(m_doc, m_RingerPlayedCbo, 1);
                GetValueFromXml(m_doc, m_allowAnswerByVR);
                GetValueFromXml(m_doc, m_Landline_CallerIdAnnounceCbo);
                GetValueFromXml(m_doc, m_HomeCodeTxt);
                GetValueFromXml(m_doc, m_DialModeCbo);
                GetValueFromXml(m_doc, m_NoLineAlertDisplay);
                GetValueFromXml(m_doc, this.m_MediaPlayer_CallsBeginCbo);
                GetValueFromXml(m_doc, this.m_iTunes_CallsBeginCbo);
                GetValueFromXml(m_doc, this.m_secondInBoundCallAlert,1);
                GetValueFromXml(m_doc, m_SoftPhone_Skype_VisualAlertCbo);
                GetValueFromXml(m_doc, m_skypeAnnounceCallId);
                GetValueFromXml(m_doc, m_lyncAnnounceCallId);
                GetValueFromXml(m_doc, m_skypeIncompatibleCB);
                GetValueFromXml(m_doc, m_SoftPhone_Lync_VisualAlertCbo);
                GetValueFromXml(m_doc, m_lyncIncompatibleCB);

                // The speaker device is stored as GUID text rather than an index, and the
                // constructor turns it back into a list position once the device list is built.
                m_pcSpeakerList.Tag = GetValueFromXml(m_doc, m_pcSpeakerList.Name);

                defaultModeIndex = m_DefaultModeCbo.SelectedIndex;
               
            }
            else
            {
                // Apply adds each setting under this root.
                m_doc.AppendChild(m_doc.CreateElement("Content"));
            }
        }

        /// <summary>
        /// Rolls the controls back to m_doc, which holds the values last loaded or applied. Unlike
        /// LoadSettings, it also reselects the speaker device, because the constructor's lookup
        /// runs only once.
        /// </summary>
        private void ResetFromXml()
        {            
            GetValueFromXml(m_doc, m_DefaultModeCbo);
            GetValueFromXml(m_doc, m_promptSayCmd);
            GetValueFromXml(m_doc, m_OperatingRangeCbo);
            GetValueFromXml(m_doc, m_BatteryAlertCbo);
            GetValueFromXml(m_doc, m_MutedAlertCbo);
            GetValueFromXml(m_doc, m_DisplayLanguageCbo);
            GetValueFromXml(m_doc, m_RingerToneCbo);
            GetValueFromXml(m_doc, m_RingerVolumeCbo, 1);
            GetValueFromXml(m_doc, m_RingerPlayedCbo, 1);
            GetValueFromXml(m_doc, m_allowAnswerByVR);
            GetValueFromXml(m_doc, m_Landline_CallerIdAnnounceCbo);
            GetValueFromXml(m_doc, m_HomeCodeTxt);
            GetValueFromXml(m_doc, m_DialModeCbo);
            GetValueFromXml(m_doc, m_NoLineAlertDisplay);
            GetValueFromXml(m_doc, this.m_MediaPlayer_CallsBeginCbo);
            GetValueFromXml(m_doc, this.m_iTunes_CallsBeginCbo);
            GetValueFromXml(m_doc, this.m_secondInBoundCallAlert,1);
            GetValueFromXml(m_doc,this.m_SoftPhone_Skype_VisualAlertCbo );
            GetValueFromXml(m_doc, m_skypeAnnounceCallId);
            GetValueFromXml(m_doc, m_lyncAnnounceCallId);
            GetValueFromXml(m_doc, m_skypeIncompatibleCB);
            GetValueFromXml(m_doc, m_SoftPhone_Lync_VisualAlertCbo);
            GetValueFromXml(m_doc, m_lyncIncompatibleCB);

            m_pcSpeakerList.Tag = GetValueFromXml(m_doc, m_pcSpeakerList.Name);
            // PlayBackDeviceGuid reads the selection, so it goes back to the saved device too.
            if (m_deviceGuidList.Count > 0)
            {
                m_pcSpeakerList.SelectedIndex = Math.Max(0, m_deviceGuidList.FindIndex(g => g.ToString("B").Equals(m_pcSpeakerList.Tag)));
            }

            defaultModeIndex = m_DefaultModeCbo.SelectedIndex;
        }

        public void RestoreUnSubmittedValues()
        {
            if (m_ApplyBtn.Enabled)
            {
                ResetFromXml();

                // ResetFromXml's assignments raise SelectedIndexChanged and re-enable Apply, so
                // Apply must be disabled after it.
                m_ApplyBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the text of Content/&lt;name&gt;, or an empty string when the node is missing.
        /// </summary>
        private string GetValueFromXml(XmlDocument doc, string name)
        {
            XmlNode xn = doc.SelectSingleNode("Content/" + name);

            return xn != null ? xn.InnerText : String.Empty;
        }

        /// <summary>
        /// Loads one control from Content/&lt;Name&gt;. Only ComboBox and TextBox are handled;
        /// other types are ignored.
        /// </summary>
        private void GetValueFromXml(XmlDocument doc, Control control, params int[] defaultValue)
        {

            ComboBox cb = control as ComboBox;
            if (cb != null)
            {
                // defaultValue is an optional single index, used when the node is missing.
                int value = defaultValue.Length > 0 ? defaultValue[0] : 0;
                XmlNode xn = doc.SelectSingleNode("Content/" + control.Name);

                if (xn != null)
                {                    
                    // TryParse writes 0 on failure, so a node with non-numeric text selects index
                    // 0, not the given default.
                    int.TryParse(xn.InnerText, out value);
                }

                // An index outside the list throws, and the catch picks the last item: a saved 9
                // on the seven-step volume list selects index 6. A saved -1 is accepted and clears
                // the selection.
                try
                {
                    cb.SelectedIndex = value;
                }
                catch
                {
                    cb.SelectedIndex = cb.Items.Count - 1;
                }
                
            }
            else
            {
                TextBox tb = control as TextBox;
                if (tb != null)
                {
                    XmlNode xn = doc.SelectSingleNode("Content/" + control.Name);

                    if (xn != null)
                    {
                        // Setting Text raises m_HomeCodeTxt_TextChanged_1, which strips non-digits
                        // and enables Apply. A missing node keeps whatever text the box already
                        // has.
                        tb.Text = xn.InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a raw string under Content, creating the element on first use. The Content root
        /// must already exist; LoadSettings creates it when there is no settings file.
        /// </summary>
        private void SetValueToXml(XmlDocument doc, string name, string value)
        {
            XmlNode content = doc.SelectSingleNode("Content");
            XmlNode node = doc.SelectSingleNode("Content/" + name);

            if (node == null)
            {
                node = doc.CreateNode(XmlNodeType.Element, name, string.Empty);
                content.AppendChild(node);
            }

            node.InnerText = value;
        }

        /// <summary>
        /// Saves a combo's SelectedIndex as decimal text, or a text box's Text, under
        /// Content/&lt;Name&gt;, creating the node on first use. Other control types write nothing.
        /// </summary>
        private void SetValueToXml(XmlDocument doc, Control control)
        {
            XmlNode content = doc.SelectSingleNode("Content");

            ComboBox cb = control as ComboBox;
            if (cb != null)
            {
                XmlNode node = doc.SelectSingleNode("Content/" + control.Name);

                if (node == null)
                {
                    node = doc.CreateNode(XmlNodeType.Element, control.Name, string.Empty);
                    content.AppendChild(node);
                }

                node.InnerText = cb.SelectedIndex.ToString();
            }
            else
            {
                TextBox tb = control as TextBox;
                if (tb != null)
                {
                    XmlNode node = doc.SelectSingleNode("Content/" + control.Name);

                    if (node == null)
                    {
                        node = doc.CreateNode(XmlNodeType.Element, control.Name, string.Empty);
                        content.AppendChild(node);
                    }

                    node.InnerText = tb.Text;
                }
            }

        }

        /// <summary>
        /// Greys every tab label before the clicked one is highlighted; m_MediaPlayerBtn is not
        /// among them.
        /// </summary>
        private void ResetSettingTabFontColor()
        {
            m_GeneralBtn.ForeColor = Color.FromArgb(128, 128, 128);
            m_LandlineBtn.ForeColor = Color.FromArgb(128, 128, 128);
            m_SoftPhoneBtn.ForeColor = Color.FromArgb(128, 128, 128);
            m_SupportBtn.ForeColor = Color.FromArgb(128, 128, 128);
                      
            m_GeneralBtn.BackColor = Color.FromArgb(190, 192, 194);
            m_LandlineBtn.BackColor = Color.FromArgb(190, 192, 194);
            m_SoftPhoneBtn.BackColor = Color.FromArgb(190, 192, 194);
            m_SupportBtn.BackColor = Color.FromArgb(190, 192, 194);
        }

        /// <summary>
        /// Shows only the panel named by a tab label's Tag and picks its help text. A name with no
        /// case, such as MediaPlayer, hides all four panels and keeps the previous help text.
        /// </summary>
        private void PanelBringToFront(string panel)
        {
            m_GeneralPanel.Visible = false;
            m_LandlinePanel.Visible = false;
            m_SoftPhonePanel.Visible = false;
            m_SupportPanel.Visible = false;

            switch (panel)
            {
                case "General":
                    m_GeneralPanel.Visible = true;
                    m_InformationRichTextBox_Value = Resources.TextGeneralInformation;
                    break;
                case "Landline":
                    m_LandlinePanel.Visible = true;
                    m_InformationRichTextBox_Value = Resources.TextLandlineAndSoftPhoneInformation;
                    break;
                case "SoftPhone":
                    m_SoftPhonePanel.Visible = true;
                    m_InformationRichTextBox_Value = Resources.TextAdjustInformation;
                    break;
                case "Support":
                    m_SupportPanel.Visible = true;

                    if (m_brandableMode)
                    {
                        // In brandable mode, a fixed brand prefix and its trailing space are
                        // removed from the support text.
                        m_InformationRichTextBox_Value = Resources.TextSupportInformation.Replace("VALDARIX ", string.Empty);
                    }
                    else
                    {
                        m_InformationRichTextBox_Value = Resources.TextSupportInformation;
                    }
                    break;
                default:
                    break;
            }

            // The browser is blanked now and refilled by m_descriptionTimer_Tick after one
            // interval, 250 ms as set in the designer.
            this.m_InformationRichTextBox.DocumentText = string.Empty;
            this.m_descriptionTimer.Enabled = true;		
        }

        private void InitComboBoxSelectIndex()
        {
            m_DefaultModeCbo.SelectedIndex = 0;
            m_promptSayCmd.SelectedIndex = 0;
            m_OperatingRangeCbo.SelectedIndex = 0;
            m_BatteryAlertCbo.SelectedIndex = 0;
            m_MutedAlertCbo.SelectedIndex = 0;
            m_DisplayLanguageCbo.SelectedIndex = 0;
            m_RingerToneCbo.SelectedIndex = 0;
            m_RingerVolumeCbo.SelectedIndex = 1;
            m_RingerPlayedCbo.SelectedIndex = 1;
            m_allowAnswerByVR.SelectedIndex = 0;
            m_Landline_CallerIdAnnounceCbo.SelectedIndex = 0;
            m_DialModeCbo.SelectedIndex = 0;
            m_NoLineAlertDisplay.SelectedIndex = 0;
            this.m_secondInBoundCallAlert.SelectedIndex = 1;
            this.m_SoftPhone_Skype_VisualAlertCbo.SelectedIndex = 0;
            this.m_skypeAnnounceCallId.SelectedIndex = 0;
            this.m_lyncAnnounceCallId.SelectedIndex = 0;
            this.m_skypeIncompatibleCB.SelectedIndex = 0;
            this.m_SoftPhone_Lync_VisualAlertCbo.SelectedIndex = 0;
            this.m_lyncIncompatibleCB.SelectedIndex = 0;
            this.m_MediaPlayer_CallsBeginCbo.SelectedIndex = 0;
            this.m_MediaPlayer_CallsEndCbo.SelectedIndex = 0;
            this.m_iTunes_CallsBeginCbo.SelectedIndex = 0;
            this.m_iTunes_CallsEndCbo.SelectedIndex = 0;
        }

        /// <summary>
        /// Shared click handler for the tab labels: it resets all labels, switches panel by Tag,
        /// then highlights the sender. A label without a Tag is highlighted without switching.
        /// </summary>
        private void m_settingTabBtn_Click(object sender, EventArgs e)
        {
            if (sender is Label)
            { 
                Label label = sender as Label;
                ResetSettingTabFontColor();

                if (label.Tag != null)
                {
                    PanelBringToFront(label.Tag.ToString());
                }
                               
                label.ForeColor = Color.FromArgb(6, 122, 180);
                label.BackColor = Color.White;              
            }
        }

        /// <summary>
        /// Shows the running version, then uses a version document kept from an earlier check to
        /// restore the update area without going online.
        /// </summary>
        private void SettingTab_Load(object sender, EventArgs e)
        {
            this.m_softVersionLabel.Text =
                DisplayVersionNumber(ConstVariable.SoftwareVersion);            
            this.m_progressBar.Visible = false;
            this.m_upgradeNow.Visible = false;
            this.m_UpdateBtn.Visible = false;

            if (File.Exists(versionPath))
            {
                XmlDocument doc = GetDataResources(versionPath);
                GetResourceInfo(doc);

                // Equal versions mean the update is already installed, so the installer and the
                // cached document are deleted; any failure is ignored.
                if (m_resourcesVersion.Equals(ConstVariable.SoftwareVersion,
                                              StringComparison.InvariantCultureIgnoreCase))
                {
                    try
                    {                        
                        File.Delete(ConstVariable.SoftwareUpdateFilePath);
                        File.Delete(versionPath);
                        this.m_UpdateBtn.Visible = false;
                    }
                    catch { }                    
                }
                else if (IsGreaterThan(m_resourcesVersion,
                                       ConstVariable.SoftwareVersion))
                {
                    // A newer version shows its description. If the installer was already
                    // downloaded, the page goes straight to the Upgrade Now state.
                    this.m_UpdateVersionLbl.Text = string.Format(Resources.LBLVersionDescription,
                                                                 DisplayVersionNumber(m_resourcesVersion),
                                                                 m_resourcesDescription);

                    if (File.Exists(ConstVariable.SoftwareUpdateFilePath))
                    {
                        this.m_UpdateVersionLbl.Text = string.Format(Resources.SoftwareUpdateSuccessfully,
                                                                     DisplayVersionNumber(m_resourcesVersion));
                        this.m_upgradeNow.Visible = true;
                        this.m_CheckNowBtn.Visible = false;
                        this.m_UpdateBtn.Visible = false;
                        this.m_progressBar.Visible = false;
                    }
                    else
                    {
                        this.m_UpdateBtn.Visible = true;
                    }
                }
                else
                {
                    // An older version, or an unreadable one, is discarded along with its
                    // installer. An unreadable document leaves m_resourcesVersion empty, so
                    // IsGreaterThan returns false and lands here.
                    try
                    {                        
                        File.Delete(ConstVariable.SoftwareUpdateFilePath);
                        File.Delete(versionPath);
                        this.m_UpdateBtn.Visible = false;
                    }
                    catch
                    { }                     
                }
            }

			// Raises the information panel, tab labels and buttons above the overlapping setting
			// panels.
			m_InfomationPnl.BringToFront();
            m_GeneralBtn.BringToFront();
            m_LandlineBtn.BringToFront();
            m_SoftPhoneBtn.BringToFront();
            m_SupportBtn.BringToFront();
            m_RestoreBtn.BringToFront();
            m_CancelBtn.BringToFront();
            m_ApplyBtn.BringToFront();          

            PanelBringToFront("General");

            // Clears any Apply enabling left behind by selections made in the constructor.
            m_ApplyBtn.Enabled = false;
        }       

        /// <summary>
        /// Opens the address stored in the clicked link label's Tag by passing it as the argument
        /// to a browser executable; only tagged LinkLabels are wired to this handler.
        /// </summary>
        private void ManualLink_Click(object sender, EventArgs e)
        {
            LinkLabel ll = sender as LinkLabel;
            Process p = new Process();
            p.StartInfo.FileName = "IEXPLORE.EXE";
            p.StartInfo.Arguments = ll.Tag.ToString();
            p.Start();
        }     
        
        /// <summary>
        /// Writes every mirrored control into m_doc and saves the file. It then clears the unsaved
        /// state and raises OnSettingsChanged, so listeners can read the new values from the
        /// properties.
        /// </summary>
        private void m_ApplyBtn_Click(object sender, EventArgs e)
        {
            // Updated before the event is raised, so IsDefaultLandlineTab already reports the
            // applied mode to OnSettingsChanged listeners.
            defaultModeIndex = m_DefaultModeCbo.SelectedIndex;

            SetValueToXml(m_doc, m_DefaultModeCbo);
            SetValueToXml(m_doc, m_promptSayCmd);
            SetValueToXml(m_doc, m_OperatingRangeCbo);
            SetValueToXml(m_doc, m_BatteryAlertCbo);
            SetValueToXml(m_doc, m_MutedAlertCbo);
            SetValueToXml(m_doc, m_DisplayLanguageCbo);
            SetValueToXml(m_doc, m_RingerToneCbo);
            SetValueToXml(m_doc, m_RingerVolumeCbo);
            SetValueToXml(m_doc, m_RingerPlayedCbo);
            SetValueToXml(m_doc, m_allowAnswerByVR);
            SetValueToXml(m_doc, m_Landline_CallerIdAnnounceCbo);
            SetValueToXml(m_doc, m_HomeCodeTxt);
            SetValueToXml(m_doc, m_DialModeCbo);
            SetValueToXml(m_doc, m_NoLineAlertDisplay);
            SetValueToXml(m_doc, m_MediaPlayer_CallsBeginCbo);
            SetValueToXml(m_doc, m_iTunes_CallsBeginCbo);
            SetValueToXml(m_doc, m_secondInBoundCallAlert);
            SetValueToXml(m_doc, this.m_SoftPhone_Skype_VisualAlertCbo);
            SetValueToXml(m_doc, this.m_skypeAnnounceCallId);
            SetValueToXml(m_doc, this.m_lyncAnnounceCallId);
            SetValueToXml(m_doc, this.m_skypeIncompatibleCB);
            SetValueToXml(m_doc, this.m_SoftPhone_Lync_VisualAlertCbo);
            SetValueToXml(m_doc, this.m_lyncIncompatibleCB);
            
            // The speaker is saved from Tag, the brace-form GUID text, not from the list index.
            SetValueToXml(m_doc, m_pcSpeakerList.Name, m_pcSpeakerList.Tag.ToString());

            m_doc.Save(ConstVariable.GetSettingPath());
            this.m_ApplyBtn.Enabled = false;

            // Raise an event.
            if (OnSettingsChanged != null)
                OnSettingsChanged(this, EventArgs.Empty);
           
        }

        /// <summary>
        /// Puts the controls back to defaults on screen only. Each change enables Apply through the
        /// change handlers, and nothing is saved until Apply. Display language, home code and the
        /// two calls-end lists are left as they are.
        /// </summary>
        private void m_RestoreBtn_Click(object sender, EventArgs e)
        {
            this.m_secondInBoundCallAlert.SelectedIndex = 1;
            this.m_DefaultModeCbo.SelectedIndex = 0;
            this.m_promptSayCmd.SelectedIndex = 0;
            this.m_OperatingRangeCbo.SelectedIndex = 0;
            this.m_BatteryAlertCbo.SelectedIndex = 0;
            this.m_MutedAlertCbo.SelectedIndex = 0;
            this.m_RingerToneCbo.SelectedIndex = 0;
            this.m_RingerVolumeCbo.SelectedIndex = 1;
            this.m_RingerPlayedCbo.SelectedIndex = 1;
            this.m_allowAnswerByVR.SelectedIndex = 0;
            this.m_DialModeCbo.SelectedIndex = 0;
            this.m_NoLineAlertDisplay.SelectedIndex = 0;
            this.m_MediaPlayer_CallsBeginCbo.SelectedIndex = 0;
            this.m_iTunes_CallsBeginCbo.SelectedIndex = 0;
            this.m_SoftPhone_Skype_VisualAlertCbo.SelectedIndex = 0;
            this.m_skypeAnnounceCallId.SelectedIndex = 0;
            this.m_lyncAnnounceCallId.SelectedIndex = 0;
            this.m_skypeIncompatibleCB.SelectedIndex = 0;
            this.m_SoftPhone_Lync_VisualAlertCbo.SelectedIndex = 0;
            this.m_lyncIncompatibleCB.SelectedIndex = 0;

            // Selecting the first device runs m_pcSpeakerList_SelectedIndexChanged, which updates
            // Tag to that device's GUID.
            if (m_pcSpeakerList.Items.Count > 0)
            {
                m_pcSpeakerList.SelectedIndex = 0;
            }

            this.m_Landline_CallerIdAnnounceCbo.SelectedIndex = 0;
        }

     

        /// <summary>
        /// Shared handler for every setting combo: any change marks the page as having unsaved
        /// edits.
        /// </summary>
        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ApplyBtn.Enabled = true;
        }

        private void m_HomeCodeTxt_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Keeps only the digits 0 to 9, so typing "12a-3" leaves "123". The caret is moved to the
        /// end because replacing Text resets it.
        /// </summary>
        private void m_HomeCodeTxt_TextChanged_1(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < m_HomeCodeTxt.Text.Length; ++i)
            {
                if (m_HomeCodeTxt.Text[i] >= '0' && m_HomeCodeTxt.Text[i] <= '9')
                {
                    sb.Append(m_HomeCodeTxt.Text[i]);
                }
            }

            m_HomeCodeTxt.Text = sb.ToString();
            m_HomeCodeTxt.SelectionStart = m_HomeCodeTxt.Text.Length;

            m_ApplyBtn.Enabled = true;
        }

        private void m_CancelBtn_Click(object sender, EventArgs e)
        {
            LoadSettings();
            m_ApplyBtn.Enabled = false;
        }

        /// <summary>
        /// Deletes the partial installer download; a file still held open is left in place.
        /// </summary>
        private void RemoveTempDownloadedFile()
        {
            string filePath = ConstVariable.UpdateTempFilePath;

            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch
                {
                    // The file task is used.
                }
            }
        }

        /// <summary>
        /// Clears any partial download, so a later installer download starts from zero. It then
        /// checks for updates on a new thread so the network request does not block the UI thread.
        /// </summary>
        private void m_CheckNowBtn_Click(object sender, EventArgs e)
        {
            RemoveTempDownloadedFile();
            
            this.m_UpdateVersionLbl.Text = Resources.SoftwareChecking;
            this.m_UpdateBtn.Visible = false;
            Thread checkingThread = new Thread(UpdateProgram);
            checkingThread.Start();
        }

        /// <summary>
        /// Runs on a worker thread: fetches the version document, reads it, and reports newer, up
        /// to date or failed. Every control change goes through Invoke and is skipped once the
        /// control has no parent.
        /// </summary>
        private void UpdateProgram()
        {
            m_resourcesVersion = string.Empty;
            m_resourcesDescription = string.Empty;
            string softwareVersion = ConstVariable.SoftwareVersion;

          

            if (this.Parent != null)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    m_CheckNowBtn.Enabled = false;
                }));
            }

            // On a network failure, DownloadFile leaves any earlier copy in place, so
            // GetDataResources may read a stale document. With no copy at all, it tries the
            // download again.
            DownloadFile(ConstVariable.UpdateLink,
                          versionPath);

            XmlDocument doc = GetDataResources(versionPath);
            GetResourceInfo(doc);

            // An empty version is GetResourceInfo's signal that the document could not be read.
            if (!string.IsNullOrEmpty(m_resourcesVersion))
            {
                if (this.Parent != null)
                {
                    if (IsGreaterThan(m_resourcesVersion, softwareVersion))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.m_UpdateVersionLbl.Text = string.Format(Resources.LBLVersionDescription,
                                                                         DisplayVersionNumber(m_resourcesVersion),
                                                                         m_resourcesDescription);

                            m_CheckNowBtn.Enabled = false;
                            this.m_UpdateBtn.Visible = true;
                            this.m_UpdateBtn.Enabled = true;
                        }));
                    }
                    else
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.m_UpdateVersionLbl.Text = Resources.SoftwareUpToDate;
                        }));
                    }
                }
            }
            else
            {
                if (this.Parent != null)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.m_UpdateVersionLbl.Text = Resources.SoftwareCheckFailure;

                        if (m_brandableMode)
                        {
                            this.m_UpdateVersionLbl.Text = this.m_UpdateVersionLbl.Text.Replace("VALDARIX ", string.Empty);
                        }
                        
                    }));
                }
            }

            // This runs on every path, so Check is enabled again even after a newer version was
            // found.
            if (this.Parent != null)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    m_CheckNowBtn.Enabled = true;
                }));
            }           
        }

        /// <summary>
        /// Loads an XML file, downloading it first when it is missing. Any failure yields an empty
        /// document, which GetResourceInfo turns into an empty version.
        /// </summary>
        private XmlDocument GetDataResources(string resourcesPath)
        {
            XmlDocument doc = new XmlDocument();
            // With a null resolver, external DTDs and entities are not fetched while loading.
            doc.XmlResolver = null;
            try
            {
                if (File.Exists(resourcesPath))
                {
                    doc.Load(resourcesPath);
                }
                else
                {
                    DownloadFile(ConstVariable.UpdateLink, resourcesPath);
                    doc.Load(resourcesPath);
                }
            }
            catch (Exception)
            {
            }
            return doc;

        }

        /// <summary>
        /// Returns the file's MD5 as 32 lowercase hex digits, for comparison with the CheckSum from
        /// the version document; the file must exist.
        /// </summary>
        private string GetMD5HashFromFile(string fileName)
        {
            StringBuilder sb = new StringBuilder();
            using (FileStream file = new FileStream(fileName, FileMode.Open))
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }                
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reads Version, Description, Url and CheckSum from the Root element's children. The last
        /// two go to shared BranoRo.ConstVariable fields that the installer download uses.
        /// </summary>
        private void GetResourceInfo(XmlDocument xmlDoc)
        {
            try
            {
                // Cleared first, so a document without CheckSum cannot leave the previous checksum
                // in force.
                BranoRo.ConstVariable.UpdateFileCheckSum = string.Empty;

                XmlNode xnode = xmlDoc.SelectSingleNode("Root");
                m_resourcesVersion = "0.0.0.0";
                m_resourcesDescription = string.Empty;
                // A non-element child, such as an XML comment, fails the cast and lands in the
                // catch, which clears the version.
                foreach (XmlElement xe in xnode.ChildNodes)
                {
                    if (string.Compare(xe.Name, "Version") == 0)
                    {
                        m_resourcesVersion = xe.InnerText;
                    }
                    else if (string.Compare(xe.Name, "Description") == 0)
                    {
                        m_resourcesDescription = xe.InnerText;
                    }
                    else if (string.Compare(xe.Name, "Url") == 0)
                    {
                        BranoRo.ConstVariable.SetupLink = xe.InnerText;
                    }
                    else if (string.Compare(xe.Name, "CheckSum") == 0)
                    {
                        BranoRo.ConstVariable.UpdateFileCheckSum = xe.InnerText;
                    }
                }
            }
            catch (Exception)
            {
                // No Root: version.xml could not be read, which the callers tell by an empty version.
                m_resourcesVersion = string.Empty;
            }
        }

        /// <summary>
        /// is x greater than y ?
        /// </summary>
        private bool IsGreaterThan(string firstVersion, string secondVersion)
        {
            bool returnVal = false;
            string[] split = { "." };
            string[] firstArr = firstVersion.Split(split, StringSplitOptions.RemoveEmptyEntries);
            string[] secondArr = secondVersion.Split(split, StringSplitOptions.RemoveEmptyEntries);
            
            // Versions with different part counts are never compared and give false, as with "1.2"
            // against "1.2.0".
            returnVal = firstArr.Length.Equals(secondArr.Length);
            
            if(returnVal)
            {
            
                returnVal = false;
                string firstStr = string.Empty;
                string secondStr = string.Empty;

                // Each pair of parts is left-padded to equal width so that concatenation keeps the
                // positions aligned. For example, 1.10.2 against 1.9.12 becomes 1,10,02 and
                // 1,09,12, so 11002 beats 10912 and the result is true.
                for (int i = 0; i < firstArr.Length; i++)
                {
                    AddZero(ref firstArr[i],
                            ref secondArr[i]);
                }
                
                foreach (string str in firstArr)
                    firstStr += str;
                foreach (string str in secondArr)
                    secondStr += str;

                long firstVal = 0;
                long secondVal = 0;

                // Non-numeric parts, or a concatenation too large for Int64, fail to parse and
                // give false.
                returnVal = Int64.TryParse(firstStr, out firstVal);
                returnVal = returnVal && Int64.TryParse(secondStr, out secondVal);
                if (returnVal)
                {
                    returnVal = firstVal > secondVal;
                }
            }           
            return returnVal;
        }

        /// <summary>
        /// Left-pads the shorter string with zeros until both lengths match, so "7" and "123"
        /// become "007" and "123".
        /// </summary>
        private void AddZero(ref string a1, ref string a2)
        {
            while (a1.Length > a2.Length)
            {
                a2 = "0" + a2;
            }

            while (a2.Length > a1.Length)
            {
                a1 = "0" + a1;
            }
        }
 
        /// <summary>
        /// Downloads a document and saves it only if it parses as XML, so a failed or non-XML
        /// response leaves any earlier file at newFilePath untouched.
        /// </summary>
        private void DownloadFile(string downloadUrl, string newFilePath)
        {
            try
            {
                HttpWebRequest re =
                       (HttpWebRequest)WebRequest.Create(
                       downloadUrl);
                
                using (Stream myStream = re.GetResponse().
                                  GetResponseStream())
                {
                    XmlDocument source = new XmlDocument();
                    source.XmlResolver = null;
                    source.Load(myStream);
                    source.Save(newFilePath);
                }
            }
            catch (ThreadAbortException)
            {
                // An aborted thread removes the cached version document whatever path was passed;
                // the runtime rethrows the abort when this block ends.
                if (File.Exists(versionPath))
                {
                    try
                    {
                        File.Delete(versionPath);
                    }
                    catch
                    { }
                }
                
                if (this.Parent != null)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        m_CheckNowBtn.Enabled = true;
                    }));
                }
            }
            catch (Exception) // Probably, we have no internet
            {
                // Other errors only re-enable Check; the caller then sees an unreadable or stale
                // document.
                if (this.Parent != null)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        m_CheckNowBtn.Enabled = true;
                    }));
                }
            }
        }

        /// <summary>
        /// Disables both buttons while a worker thread runs the parameterless DownloadFile, which
        /// restores them when it fails.
        /// </summary>
        private void m_UpdateBtn_Click(object sender, EventArgs e)
        {
            m_CheckNowBtn.Enabled = false;
            m_UpdateBtn.Enabled = false;
            ThreadStart newThread = new ThreadStart(DownloadFile);
            Thread downloadThread = new Thread(newThread);
            downloadThread.Start();
        }

        /// <summary>
        /// Downloads the installer named by the version document. It re-checks the version, resumes
        /// or starts the temporary file, streams it in 10 KB chunks with progress, verifies the
        /// MD5, then moves the file to the installer path.
        /// </summary>
        public void DownloadFile()
        {
            string oldResourcesVersion = m_resourcesVersion;

            // Re-reads the version document first, so SetupLink and the checksum are current.
            UpdateProgram();

            if (!oldResourcesVersion.Equals(m_resourcesVersion) &&
                !string.IsNullOrEmpty(m_resourcesVersion))
            {
                if (this.Parent != null)
                {                    
                    this.Invoke
                        (new MethodInvoker(() =>
                            {
                                m_UpdateBtn.Enabled = true;
                                m_progressBar.Visible = false;
                                m_CheckNowBtn.Enabled = true;
                            }));
                }

                this.RemoveTempDownloadedFile();
                return;
            }  

            if (string.IsNullOrEmpty(m_resourcesVersion))
            {
                
                if (this.Parent != null)
                {
                    this.Invoke(
                        (new MethodInvoker(() =>
                            {                               
                                this.m_UpdateVersionLbl.Text = Resources.SoftwareUpdateFailure;

                                if (m_brandableMode)
                                {
                                    this.m_UpdateVersionLbl.Text = this.m_UpdateVersionLbl.Text.Replace("VALDARIX ", string.Empty);
                                }

                                m_UpdateBtn.Enabled = true;
                                m_progressBar.Visible = false;
                                m_CheckNowBtn.Enabled = true;
                            })));                        
                }
                return;
            }

            if (this.Parent != null)
            {

                this.Invoke
                    ((MethodInvoker)delegate
                    {
                        m_CheckNowBtn.Enabled = false;
                        m_UpdateBtn.Enabled = false;
                        m_UpdateVersionLbl.Text = string.Format(Resources.SoftwareDownloading,
                                                                DisplayVersionNumber(m_resourcesVersion));
                        m_progressBar.Value = 0;
                        m_progressBar.Visible = true;
                        this.panel2.ScrollControlIntoView(m_progressBar);
                        
                    });
            }
            
            bool isCancelDownload = false;
            long lStartPos = 0;
            FileStream fs = null;

		    try
            {
                //Create target file in disk
                if (File.Exists(ConstVariable.UpdateTempFilePath))
                {
                    // An existing temporary file is a partial download: writing continues at its
                    // end, and the request asks the server for the rest through a Range header.
                    fs = File.OpenWrite(ConstVariable.UpdateTempFilePath);
                    lStartPos = fs.Length;
                    // seek to the end of file
                    fs.Seek(lStartPos, SeekOrigin.Current);
                }
                else
                {
                    fs = new FileStream(ConstVariable.UpdateTempFilePath, FileMode.Create);
                    lStartPos = 0;
                }

                //Create a request to upgrade file
                HttpWebRequest request = WebRequest.Create(ConstVariable.SetupLink) as HttpWebRequest;
                // Set starting position for upgrade file reading
                if (lStartPos > 0)
                    request.AddRange((int)lStartPos);
                // The 15-second timeout bounds getting the response, not the whole transfer.
                request.Timeout = 15000;
                using (Stream ns = request.GetResponse().GetResponseStream())
                {
                   
                    // Used only to size the progress bar; the transfer itself ends when a read
                    // returns 0 bytes.
                    long ConLength = 0x1E04650;
                    try
                    {
                        // Without a length header it is -1, and the default above stands.
                        long length = request.GetResponse().ContentLength;
                        if (length >= 0)
                            ConLength = length;
                    }
                    catch
                    {
                        // The downloaded file is invalid.
                        fs.Close();
                        
                        // Delete downloaded file
                        fs = new FileStream(ConstVariable.UpdateTempFilePath, FileMode.Truncate);
                        lStartPos = 0;
                    }
                    if (this.Parent != null)
                    {
                        this.Invoke(
                            (MethodInvoker)delegate
                            {
                                // The bar spans the bytes already on disk plus the remaining
                                // length: 4,000 saved and 6,000 remaining give a maximum of
                                // 10,000, starting at 4,000.
                                m_progressBar.Maximum = (int)ConLength + (int)lStartPos;
                                m_progressBar.Value = (int)lStartPos;
                            });

                        byte[] nbytes = new byte[10 * 1024];
                        int nReadSize = 0;
                        nReadSize = ns.Read(nbytes, 0, 10 * 1024);
                        lStartPos += nReadSize;


                        // The loop stops when a read returns 0, or as soon as the control loses
                        // its parent, which marks the download as cancelled.
                        while (nReadSize > 0)
                        {
                            fs.Write(nbytes, 0, nReadSize);
                            nReadSize = ns.Read(nbytes, 0, 10 * 1024);
                            lStartPos += nReadSize;
                            if (this.Parent != null)
                            {
                                this.Invoke
                                    ((MethodInvoker)delegate
                                        {
                                            m_progressBar.Value = m_progressBar.Value + nReadSize;
                                        });
                            }
                            else
                            {
                                isCancelDownload = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        isCancelDownload = true;
                    }
                    

                    
                }
                // Closed and nulled before hashing, so a checksum mismatch reaching the catch
                // below skips the generic failure text and keeps the checksum message.
                fs.Close();
                fs = null;

                string md5 = GetMD5HashFromFile(ConstVariable.UpdateTempFilePath);

                // On a mismatch the file is deleted, and the thrown exception routes to the shared
                // recovery in the catch.
                if (!ConstVariable.UpdateFileCheckSum.Equals(md5, StringComparison.InvariantCultureIgnoreCase))
                {
                    this.RemoveTempDownloadedFile();
                    
                    if (this.Parent != null)
                    {
                        this.Invoke(
                            (MethodInvoker)delegate
                            {
                                this.m_UpdateVersionLbl.Text = Resources.SoftwareCheckSumFail;
                            });
                    }
                    
                    throw new ApplicationException();
                }

                if (!isCancelDownload)
                {
                    // SettingTab_Load checks for the file at the installer path on the next load
                    // and offers Upgrade Now straight away.
                    System.IO.File.Move(ConstVariable.UpdateTempFilePath,
                                        ConstVariable.SoftwareUpdateFilePath);

                    if (this.Parent != null)
                    {
                        
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.m_upgradeNow.Visible = true;
                            this.m_CheckNowBtn.Visible = false;
                            this.m_UpdateBtn.Visible = false;
                            this.m_progressBar.Visible = false;
                            this.m_UpdateVersionLbl.Text = string.Format(Resources.SoftwareUpdateSuccessfully,
                                                                         DisplayVersionNumber(m_resourcesVersion));
                        });
                    }
                }
            }
            catch (Exception)
            {
                // fs is non-null only when the failure came before the file was closed. The
                // partial file is kept, so the next attempt resumes from its length unless Check
                // clears it first.
                if (fs != null)
                {
                    if (this.Parent != null)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.m_UpdateVersionLbl.Text = Resources.SoftwareUpdateFailure;

                            if (m_brandableMode)
                            {
                                this.m_UpdateVersionLbl.Text = this.m_UpdateVersionLbl.Text.Replace("VALDARIX ", string.Empty);
                            }
                        });
                    }
                    fs.Close();
                }

                if (this.Parent != null)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        m_UpdateBtn.Enabled = true;
                        m_progressBar.Visible = false;
                        m_CheckNowBtn.Enabled = true;
                    });
                }
            }
        }
               
        /// <summary>
        /// Upgrade Now button: asks the host, through OnCloseToUpgrade, to close for the installer.
        /// </summary>
        private void m_YesBtn_Click(object sender, EventArgs e)
        {
            if (this.OnCloseToUpgrade != null)
            {
                this.OnCloseToUpgrade(this, EventArgs.Empty);
            }
        }

        private void m_OkBtn_Click(object sender, EventArgs e)
        {
            m_UpdateBtn.Enabled = true;
            m_progressBar.Visible = false;
        }

        /// <summary>
        /// Fills the speaker list and the parallel GUID list from DirectSound's device enumeration.
        /// </summary>
        private void LoadPlayBackDevices()
        {
            m_pcSpeakerList.Items.Clear();
            m_deviceGuidList.Clear();
	        
            DevicesCollection dc = new DevicesCollection();
            
            // Starts at 1, so the first enumerated entry is never listed.
            for(int i = 1; i < dc.Count; ++i)
            {
                DeviceInformation device = dc[i];
                // Devices whose description contains a fixed headset name, in any letter case, are
                // left out.
                if (device.Description.IndexOf("VALDARIX DECT Headset", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    continue;
                }
                else
                {
                    m_pcSpeakerList.Items.Add(device.Description);
                    m_deviceGuidList.Add(device.DriverGuid);
                }
            }
        }

        /// <summary>
        /// Stores the chosen device as brace-form GUID text in Tag, the form that Apply saves and
        /// ResetFromXml matches.
        /// </summary>
        private void m_pcSpeakerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ApplyBtn.Enabled = true;
            m_pcSpeakerList.Tag = m_deviceGuidList[m_pcSpeakerList.SelectedIndex].ToString("B");          
        }

        /// <summary>
        /// Opens the system sound settings through RunDLL32, picking the start page by Windows
        /// version.
        /// </summary>
        private void m_launchAudioPanel_Click(object sender, EventArgs e)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                string version = Environment.OSVersion.Version.ToString();
                // Cuts at the first dot found from index 2 to get the short version: "6.1.7601.0"
                // gives "6.1", while "10.0.19045.0" gives "10", which takes the default case.
                version = version.Substring(0, version.IndexOf(".", 2));

                string arguments = string.Empty;

                // Versions 5.0 and 5.1 open a specific tab through the trailing page number; every
                // other version opens the default page.
                switch (version)
                {
                    case "5.0":                       
                        arguments = "shell32.dll,Control_RunDLL mmsys.cpl,,1";
                        break;
                    case "5.1":
                        arguments = "shell32.dll,Control_RunDLL mmsys.cpl,,2";
                        break;
                    case "6.0":
                    case "6.1":
                    default:
                        arguments = "shell32.dll,Control_RunDLL mmsys.cpl";
                        break;
                }

                // Launch failures are ignored.
                try
                {
                    Process.Start("RunDLL32.exe", arguments);
                }
                catch
                {
                }
            }
        }

        private string DisplayVersionNumber(string number)
        {
            if (ConstVariable.IsOfficial)
            {
                string formattedNumber = number;
                int index = number.LastIndexOf(".");

                if (index > 0)
                {
                    formattedNumber = number.Substring(0, index);
                }

                return formattedNumber;
            }
            else
            {
                return number;
            }
        }

        /// <summary>
        /// One-shot: stops itself, then shows the help text that PanelBringToFront chose.
        /// </summary>
        private void m_descriptionTimer_Tick(object sender, EventArgs e)
        {
            this.m_descriptionTimer.Enabled = false;
            this.m_InformationRichTextBox.DocumentText = m_InformationRichTextBox_Value; 
        }       
    }
}
