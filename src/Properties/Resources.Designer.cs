namespace VelvoNix.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Resources.resx: the texts, images and deployed files the program uses.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("VelvoNix.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        #region Texts

        internal static string CALL_ENDED
        {
            get { return ResourceManager.GetString("CALL_ENDED"); }
        }

        internal static string CallingNumber
        {
            get { return ResourceManager.GetString("CallingNumber"); }
        }

        internal static string CallLogEmpty
        {
            get { return ResourceManager.GetString("CallLogEmpty"); }
        }

        internal static string CHARGING
        {
            get { return ResourceManager.GetString("CHARGING"); }
        }

        internal static string ClearHistoryComfirmMessage
        {
            get { return ResourceManager.GetString("ClearHistoryComfirmMessage"); }
        }

        internal static string DescriptionToFlashButton
        {
            get { return ResourceManager.GetString("DescriptionToFlashButton"); }
        }

        internal static string DialBufferTooltip
        {
            get { return ResourceManager.GetString("DialBufferTooltip"); }
        }

        internal static string FULL_CHARGING
        {
            get { return ResourceManager.GetString("FULL_CHARGING"); }
        }

        internal static string Headset_Unhooked1
        {
            get { return ResourceManager.GetString("Headset_Unhooked1"); }
        }

        internal static string Headset_Unhooked2
        {
            get { return ResourceManager.GetString("Headset_Unhooked2"); }
        }

        internal static string Headset_Unhooked3
        {
            get { return ResourceManager.GetString("Headset_Unhooked3"); }
        }

        internal static string Headset_Unhooked4
        {
            get { return ResourceManager.GetString("Headset_Unhooked4"); }
        }

        internal static string HeadSetIdle
        {
            get { return ResourceManager.GetString("HeadSetIdle"); }
        }

        internal static string HeadSetInUse
        {
            get { return ResourceManager.GetString("HeadSetInUse"); }
        }

        internal static string HeadsetNotRegistered
        {
            get { return ResourceManager.GetString("HeadsetNotRegistered"); }
        }

        internal static string HeadsetPairing
        {
            get { return ResourceManager.GetString("HeadsetPairing"); }
        }

        internal static string IDLE
        {
            get { return ResourceManager.GetString("IDLE"); }
        }

        internal static string IncomingCall
        {
            get { return ResourceManager.GetString("IncomingCall"); }
        }

        internal static string LBLVersionDescription
        {
            get { return ResourceManager.GetString("LBLVersionDescription"); }
        }

        internal static string LifterModeCaption1
        {
            get { return ResourceManager.GetString("LifterModeCaption1"); }
        }

        internal static string LifterModeCaption2
        {
            get { return ResourceManager.GetString("LifterModeCaption2"); }
        }

        internal static string LifterModeDescription
        {
            get { return ResourceManager.GetString("LifterModeDescription"); }
        }

        internal static string LOW_BATTERY
        {
            get { return ResourceManager.GetString("LOW_BATTERY"); }
        }

        internal static string MsgDeleteFinish
        {
            get { return ResourceManager.GetString("MsgDeleteFinish"); }
        }

        internal static string MsgImportError
        {
            get { return ResourceManager.GetString("MsgImportError"); }
        }

        internal static string MsgImportFinish
        {
            get { return ResourceManager.GetString("MsgImportFinish"); }
        }

        internal static string MsgImportFromOutlook
        {
            get { return ResourceManager.GetString("MsgImportFromOutlook"); }
        }

        internal static string MsgImportingOutlook
        {
            get { return ResourceManager.GetString("MsgImportingOutlook"); }
        }

        internal static string MsgOutlookNoContact
        {
            get { return ResourceManager.GetString("MsgOutlookNoContact"); }
        }

        internal static string MsgOutlookNotExist
        {
            get { return ResourceManager.GetString("MsgOutlookNotExist"); }
        }

        internal static string MsgPhoneBookEmpty
        {
            get { return ResourceManager.GetString("MsgPhoneBookEmpty"); }
        }

        internal static string MsgSearchEmpty
        {
            get { return ResourceManager.GetString("MsgSearchEmpty"); }
        }

        internal static string NumberOfMissedCalls
        {
            get { return ResourceManager.GetString("NumberOfMissedCalls"); }
        }

        internal static string OneMissedCalls
        {
            get { return ResourceManager.GetString("OneMissedCalls"); }
        }

        internal static string PauseBtn
        {
            get { return ResourceManager.GetString("PauseBtn"); }
        }

        internal static string PCMODE
        {
            get { return ResourceManager.GetString("PCMODE"); }
        }

        internal static string PhoneNodeHome
        {
            get { return ResourceManager.GetString("PhoneNodeHome"); }
        }

        internal static string PhoneNodeMobile
        {
            get { return ResourceManager.GetString("PhoneNodeMobile"); }
        }

        internal static string PhoneNodeOffice
        {
            get { return ResourceManager.GetString("PhoneNodeOffice"); }
        }

        internal static string PhoneNodeOther
        {
            get { return ResourceManager.GetString("PhoneNodeOther"); }
        }

        internal static string PhoneNodeWork
        {
            get { return ResourceManager.GetString("PhoneNodeWork"); }
        }

        internal static string PSTN_HOLD_BTN
        {
            get { return ResourceManager.GetString("PSTN_HOLD_BTN"); }
        }

        internal static string PSTN_LINE_NOT_PLUGIN
        {
            get { return ResourceManager.GetString("PSTN_LINE_NOT_PLUGIN"); }
        }

        internal static string PSTN_MUTE_BTN
        {
            get { return ResourceManager.GetString("PSTN_MUTE_BTN"); }
        }

        internal static string PSTNMODE
        {
            get { return ResourceManager.GetString("PSTNMODE"); }
        }

        internal static string ResumeBtn
        {
            get { return ResourceManager.GetString("ResumeBtn"); }
        }

        internal static string SearchTooltip
        {
            get { return ResourceManager.GetString("SearchTooltip"); }
        }

        internal static string SoftPhoneButtonHold
        {
            get { return ResourceManager.GetString("SoftPhoneButtonHold"); }
        }

        internal static string SoftPhoneButtonResume
        {
            get { return ResourceManager.GetString("SoftPhoneButtonResume"); }
        }

        internal static string SoftPhoneCall
        {
            get { return ResourceManager.GetString("SoftPhoneCall"); }
        }

        internal static string SoftPhoneCallEnded
        {
            get { return ResourceManager.GetString("SoftPhoneCallEnded"); }
        }

        internal static string SoftPhoneConferenceCall
        {
            get { return ResourceManager.GetString("SoftPhoneConferenceCall"); }
        }

        internal static string SoftPhoneConferenceCallSingle
        {
            get { return ResourceManager.GetString("SoftPhoneConferenceCallSingle"); }
        }

        internal static string SoftPhoneIncomingCall
        {
            get { return ResourceManager.GetString("SoftPhoneIncomingCall"); }
        }

        internal static string SoftPhoneLoggedIn
        {
            get { return ResourceManager.GetString("SoftPhoneLoggedIn"); }
        }

        internal static string SoftPhoneLoggedOut
        {
            get { return ResourceManager.GetString("SoftPhoneLoggedOut"); }
        }

        internal static string SoftPhoneNotInstalled
        {
            get { return ResourceManager.GetString("SoftPhoneNotInstalled"); }
        }

        internal static string SoftPhoneOnCall
        {
            get { return ResourceManager.GetString("SoftPhoneOnCall"); }
        }

        internal static string SoftPhoneOnCallWith
        {
            get { return ResourceManager.GetString("SoftPhoneOnCallWith"); }
        }

        internal static string SoftPhoneOnCallWith2
        {
            get { return ResourceManager.GetString("SoftPhoneOnCallWith2"); }
        }

        internal static string SoftPhoneOnHold
        {
            get { return ResourceManager.GetString("SoftPhoneOnHold"); }
        }

        internal static string SoftwareCheckFailure
        {
            get { return ResourceManager.GetString("SoftwareCheckFailure"); }
        }

        internal static string SoftwareChecking
        {
            get { return ResourceManager.GetString("SoftwareChecking"); }
        }

        internal static string SoftwareCheckSumFail
        {
            get { return ResourceManager.GetString("SoftwareCheckSumFail"); }
        }

        internal static string SoftwareDownloading
        {
            get { return ResourceManager.GetString("SoftwareDownloading"); }
        }

        internal static string SoftwareUpdateFailure
        {
            get { return ResourceManager.GetString("SoftwareUpdateFailure"); }
        }

        internal static string SoftwareUpdateSuccessfully
        {
            get { return ResourceManager.GetString("SoftwareUpdateSuccessfully"); }
        }

        internal static string SoftwareUpToDate
        {
            get { return ResourceManager.GetString("SoftwareUpToDate"); }
        }

        internal static string TextAdjustInformation
        {
            get { return ResourceManager.GetString("TextAdjustInformation"); }
        }

        internal static string TextGeneralInformation
        {
            get { return ResourceManager.GetString("TextGeneralInformation"); }
        }

        internal static string TextLandlineAndSoftPhoneInformation
        {
            get { return ResourceManager.GetString("TextLandlineAndSoftPhoneInformation"); }
        }

        internal static string TextSupportInformation
        {
            get { return ResourceManager.GetString("TextSupportInformation"); }
        }

        internal static string UnknownUserName
        {
            get { return ResourceManager.GetString("UnknownUserName"); }
        }

        internal static string VR_Message_Form_Initial_Message
        {
            get { return ResourceManager.GetString("VR_Message_Form_Initial_Message"); }
        }

        internal static string VRPopupFormMessage1
        {
            get { return ResourceManager.GetString("VRPopupFormMessage1"); }
        }

        internal static string VRPopupFormMessage2
        {
            get { return ResourceManager.GetString("VRPopupFormMessage2"); }
        }

        #endregion

        #region Images

        internal static Bitmap CallLog
        {
            get { return (Bitmap)ResourceManager.GetObject("CallLog"); }
        }

        internal static Bitmap MicBG
        {
            get { return (Bitmap)ResourceManager.GetObject("MicBG"); }
        }

        internal static Bitmap MicOnItem
        {
            get { return (Bitmap)ResourceManager.GetObject("MicOnItem"); }
        }

        internal static Bitmap New_AnswerCall
        {
            get { return (Bitmap)ResourceManager.GetObject("New_AnswerCall"); }
        }

        internal static Bitmap New_CallLogBtnOff
        {
            get { return (Bitmap)ResourceManager.GetObject("New_CallLogBtnOff"); }
        }

        internal static Bitmap New_CallLogBtnOn
        {
            get { return (Bitmap)ResourceManager.GetObject("New_CallLogBtnOn"); }
        }

        internal static Bitmap New_CallLogClear_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_CallLogClear_Off"); }
        }

        internal static Bitmap New_CallLogClear_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_CallLogClear_On"); }
        }

        internal static Bitmap New_CallLog_Tab1
        {
            get { return (Bitmap)ResourceManager.GetObject("New_CallLog_Tab1"); }
        }

        internal static Bitmap New_CallLog_Tab2
        {
            get { return (Bitmap)ResourceManager.GetObject("New_CallLog_Tab2"); }
        }

        internal static Bitmap New_CallLog_Tab3
        {
            get { return (Bitmap)ResourceManager.GetObject("New_CallLog_Tab3"); }
        }

        internal static Bitmap New_CallLog_Tab4
        {
            get { return (Bitmap)ResourceManager.GetObject("New_CallLog_Tab4"); }
        }

        internal static Bitmap New_ChargingBattery
        {
            get { return (Bitmap)ResourceManager.GetObject("New_ChargingBattery"); }
        }

        internal static Bitmap New_Close_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Close_Off"); }
        }

        internal static Bitmap New_Close_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Close_On"); }
        }

        internal static Bitmap New_ControlBtnOff
        {
            get { return (Bitmap)ResourceManager.GetObject("New_ControlBtnOff"); }
        }

        internal static Bitmap New_ControlBtnOn
        {
            get { return (Bitmap)ResourceManager.GetObject("New_ControlBtnOn"); }
        }

        internal static Bitmap New_Down_Arrow_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Down_Arrow_On"); }
        }

        internal static Bitmap New_DropLine
        {
            get { return (Bitmap)ResourceManager.GetObject("New_DropLine"); }
        }

        internal static Bitmap New_EmptyBattery
        {
            get { return (Bitmap)ResourceManager.GetObject("New_EmptyBattery"); }
        }

        internal static Bitmap New_FullBattery
        {
            get { return (Bitmap)ResourceManager.GetObject("New_FullBattery"); }
        }

        internal static Bitmap New_HS_MIC_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_HS_MIC_On"); }
        }

        internal static Bitmap New_HS_Mic
        {
            get { return (Bitmap)ResourceManager.GetObject("New_HS_Mic"); }
        }

        internal static Bitmap New_HS_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_HS_Off"); }
        }

        internal static Bitmap New_HS_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_HS_On"); }
        }

        internal static Bitmap New_Headset_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Headset_Off"); }
        }

        internal static Bitmap New_Headset_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Headset_On"); }
        }

        internal static Bitmap New_IM_Tab
        {
            get { return (Bitmap)ResourceManager.GetObject("New_IM_Tab"); }
        }

        internal static Bitmap New_LandlineBG
        {
            get { return (Bitmap)ResourceManager.GetObject("New_LandlineBG"); }
        }

        internal static Bitmap New_LandlineTab_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_LandlineTab_Off"); }
        }

        internal static Bitmap New_LandlineTab_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_LandlineTab_On"); }
        }

        internal static Bitmap New_MinimizeOn
        {
            get { return (Bitmap)ResourceManager.GetObject("New_MinimizeOn"); }
        }

        internal static Bitmap New_Minimize_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Minimize_Off"); }
        }

        internal static Bitmap New_People_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_People_Off"); }
        }

        internal static Bitmap New_People_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_People_On"); }
        }

        internal static Bitmap New_PhoneBookAdd_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_PhoneBookAdd_Off"); }
        }

        internal static Bitmap New_PhoneBookAdd_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_PhoneBookAdd_On"); }
        }

        internal static Bitmap New_PhoneBookImpt_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_PhoneBookImpt_Off"); }
        }

        internal static Bitmap New_PhoneBookImpt_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_PhoneBookImpt_On"); }
        }

        internal static Bitmap New_SearchBox
        {
            get { return (Bitmap)ResourceManager.GetObject("New_SearchBox"); }
        }

        internal static Bitmap New_SettingBG
        {
            get { return (Bitmap)ResourceManager.GetObject("New_SettingBG"); }
        }

        internal static Bitmap New_SettingTab_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_SettingTab_Off"); }
        }

        internal static Bitmap New_SettingTab_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_SettingTab_On"); }
        }

        internal static Bitmap New_Setting_About
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Setting_About"); }
        }

        internal static Bitmap New_Setting_Btn_BG_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Setting_Btn_BG_Off"); }
        }

        internal static Bitmap New_Setting_Btn_BG_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Setting_Btn_BG_On"); }
        }

        internal static Bitmap New_Setting_General
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Setting_General"); }
        }

        internal static Bitmap New_Setting_Landline
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Setting_Landline"); }
        }

        internal static Bitmap New_Setting_Softphone
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Setting_Softphone"); }
        }

        internal static Bitmap New_SoftphoneBG
        {
            get { return (Bitmap)ResourceManager.GetObject("New_SoftphoneBG"); }
        }

        internal static Bitmap New_SoftphoneTab_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("New_SoftphoneTab_Off"); }
        }

        internal static Bitmap New_SoftphoneTab_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_SoftphoneTab_On"); }
        }

        internal static Bitmap New_Softphone_Book_BG
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Softphone_Book_BG"); }
        }

        internal static Bitmap New_Softphone_CallLog_BG
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Softphone_CallLog_BG"); }
        }

        internal static Bitmap New_Softphone_Tab_BG_Color
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Softphone_Tab_BG_Color"); }
        }

        internal static Bitmap New_Up_Arrow_On
        {
            get { return (Bitmap)ResourceManager.GetObject("New_Up_Arrow_On"); }
        }

        internal static Bitmap Phonebook1
        {
            get { return (Bitmap)ResourceManager.GetObject("Phonebook1"); }
        }

        internal static Bitmap RingerMuted
        {
            get { return (Bitmap)ResourceManager.GetObject("RingerMuted"); }
        }

        internal static Bitmap Setting_MediaPlayer
        {
            get { return (Bitmap)ResourceManager.GetObject("Setting_MediaPlayer"); }
        }

        internal static Bitmap SpeakerBG
        {
            get { return (Bitmap)ResourceManager.GetObject("SpeakerBG"); }
        }

        internal static Bitmap SpeakerOnItem
        {
            get { return (Bitmap)ResourceManager.GetObject("SpeakerOnItem"); }
        }

        internal static Bitmap VR_Message_Form_BG1
        {
            get { return (Bitmap)ResourceManager.GetObject("VR_Message_Form_BG1"); }
        }

        internal static Bitmap VR_Message_Form_BG2
        {
            get { return (Bitmap)ResourceManager.GetObject("VR_Message_Form_BG2"); }
        }

        internal static Bitmap VR_Message_Form_BG3
        {
            get { return (Bitmap)ResourceManager.GetObject("VR_Message_Form_BG3"); }
        }

        internal static Bitmap VR_Message_Form_BG4
        {
            get { return (Bitmap)ResourceManager.GetObject("VR_Message_Form_BG4"); }
        }

        internal static Bitmap Voice
        {
            get { return (Bitmap)ResourceManager.GetObject("Voice"); }
        }

        internal static Bitmap VolumePanelBG
        {
            get { return (Bitmap)ResourceManager.GetObject("VolumePanelBG"); }
        }

        internal static Bitmap _0_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("_0_Off"); }
        }

        internal static Bitmap _0_On
        {
            get { return (Bitmap)ResourceManager.GetObject("_0_On"); }
        }

        internal static Bitmap _1_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("_1_Off"); }
        }

        internal static Bitmap _1_On
        {
            get { return (Bitmap)ResourceManager.GetObject("_1_On"); }
        }

        internal static Bitmap _2_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("_2_Off"); }
        }

        internal static Bitmap _2_On
        {
            get { return (Bitmap)ResourceManager.GetObject("_2_On"); }
        }

        internal static Bitmap _3_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("_3_Off"); }
        }

        internal static Bitmap _3_On
        {
            get { return (Bitmap)ResourceManager.GetObject("_3_On"); }
        }

        internal static Bitmap _4_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("_4_Off"); }
        }

        internal static Bitmap _4_On
        {
            get { return (Bitmap)ResourceManager.GetObject("_4_On"); }
        }

        internal static Bitmap _5_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("_5_Off"); }
        }

        internal static Bitmap _5_On
        {
            get { return (Bitmap)ResourceManager.GetObject("_5_On"); }
        }

        internal static Bitmap _6_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("_6_Off"); }
        }

        internal static Bitmap _6_On
        {
            get { return (Bitmap)ResourceManager.GetObject("_6_On"); }
        }

        internal static Bitmap _7_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("_7_Off"); }
        }

        internal static Bitmap _7_On
        {
            get { return (Bitmap)ResourceManager.GetObject("_7_On"); }
        }

        internal static Bitmap _8_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("_8_Off"); }
        }

        internal static Bitmap _8_On
        {
            get { return (Bitmap)ResourceManager.GetObject("_8_On"); }
        }

        internal static Bitmap _9_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("_9_Off"); }
        }

        internal static Bitmap _9_On
        {
            get { return (Bitmap)ResourceManager.GetObject("_9_On"); }
        }

        internal static Bitmap __Off
        {
            get { return (Bitmap)ResourceManager.GetObject("__Off"); }
        }

        internal static Bitmap __On
        {
            get { return (Bitmap)ResourceManager.GetObject("__On"); }
        }

        internal static Bitmap circle
        {
            get { return (Bitmap)ResourceManager.GetObject("circle"); }
        }

        internal static Bitmap leftArrow
        {
            get { return (Bitmap)ResourceManager.GetObject("leftArrow"); }
        }

        internal static Bitmap rightArrow
        {
            get { return (Bitmap)ResourceManager.GetObject("rightArrow"); }
        }

        internal static Bitmap start_Off
        {
            get { return (Bitmap)ResourceManager.GetObject("start_Off"); }
        }

        internal static Bitmap start_On
        {
            get { return (Bitmap)ResourceManager.GetObject("start_On"); }
        }

        #endregion

        #region Files deployed to the work folder

        internal static byte[] BuildList_vc9
        {
            get { return (byte[])ResourceManager.GetObject("BuildList_vc9"); }
        }

        internal static byte[] Incoming
        {
            get { return (byte[])ResourceManager.GetObject("Incoming"); }
        }

        internal static byte[] ItemChoice
        {
            get { return (byte[])ResourceManager.GetObject("ItemChoice"); }
        }

        internal static byte[] lts_en_us_9_3
        {
            get { return (byte[])ResourceManager.GetObject("lts_en_us_9_3"); }
        }

        internal static byte[] nn_en_us_mfcc_8k_15_big_250_v4_7
        {
            get { return (byte[])ResourceManager.GetObject("nn_en_us_mfcc_8k_15_big_250_v4_7"); }
        }

        internal static byte[] PhoneBook
        {
            get { return (byte[])ResourceManager.GetObject("PhoneBook"); }
        }

        internal static byte[] PhoneChoice
        {
            get { return (byte[])ResourceManager.GetObject("PhoneChoice"); }
        }

        internal static byte[] RecogPipe_vc9
        {
            get { return (byte[])ResourceManager.GetObject("RecogPipe_vc9"); }
        }

        internal static byte[] Ringer
        {
            get { return (byte[])ResourceManager.GetObject("Ringer"); }
        }

        internal static byte[] sfsAll
        {
            get { return (byte[])ResourceManager.GetObject("sfsAll"); }
        }

        internal static byte[] sfsAllNoFS
        {
            get { return (byte[])ResourceManager.GetObject("sfsAllNoFS"); }
        }

        internal static byte[] sfsAllTTS
        {
            get { return (byte[])ResourceManager.GetObject("sfsAllTTS"); }
        }

        internal static byte[] sfsRecog
        {
            get { return (byte[])ResourceManager.GetObject("sfsRecog"); }
        }

        internal static byte[] sfsRecogNoFS
        {
            get { return (byte[])ResourceManager.GetObject("sfsRecogNoFS"); }
        }

        internal static byte[] sfsVerify
        {
            get { return (byte[])ResourceManager.GetObject("sfsVerify"); }
        }

        internal static byte[] tts
        {
            get { return (byte[])ResourceManager.GetObject("tts"); }
        }

        internal static byte[] tts_en_us_cid_adela_v1_0
        {
            get { return (byte[])ResourceManager.GetObject("tts_en_us_cid_adela_v1_0"); }
        }

        #endregion
    }
}
