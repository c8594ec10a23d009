using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;

namespace BranoRo
{
    /// <summary>
    /// Program-wide values: the work folder and the files deployed into it, the update links and
    /// the mapping between phone-book names and the names the recogniser hears.
    /// </summary>
    public static class ConstVariable
    {
        #region Work folder
        private const string WorkFolderName = "WELRELIX";

        /// <summary>
        /// The folder the earlier versions used, in the roaming profile. It is not created, so
        /// Program can tell whether there is anything to move.
        /// </summary>
        public static string GetOldWorkFolderWithoutCreate()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), WorkFolderName);
        }

        /// <summary>
        /// The work folder lives in the local profile because the speech engine's files are too
        /// large to roam. It is not created here: Directory.Move needs the target to be absent.
        /// </summary>
        public static string GetWorkFolderWithoutCreate()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), WorkFolderName);
        }

        /// <summary>
        /// The work folder, created if absent, so every path below can be written at once.
        /// </summary>
        public static string GetWorkFolder()
        {
            string folder = GetWorkFolderWithoutCreate();
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string GetWorkFilePath(string fileName)
        {
            return Path.Combine(GetWorkFolder(), fileName);
        }
        #endregion

        #region Deployed files
        public static string GetDatabasePath() { return GetWorkFilePath("PhoneBook.mdb"); }
        public static string GetSettingPath() { return GetWorkFilePath("Setting.xml"); }
        public static string GetRingerFilePath() { return GetWorkFilePath("Ringer.wav"); }

        // The engine's programs are found by these exact names.
        public static string GetTTSExeFilePath() { return GetWorkFilePath("tts.exe"); }
        public static string GetVRExeFilePath() { return GetWorkFilePath("RecogPipe_vc9.exe"); }
        public static string GetVR_BuildList_ExeFilePath() { return GetWorkFilePath("BuildList_vc9.exe"); }

        public static string Get_sfsAllTTS() { return GetWorkFilePath("sfsAllTTS.dat"); }
        public static string Get_tts_en_us_cid_adela() { return GetWorkFilePath("tts_en_us_cid_adela_v1_0.dat"); }
        public static string Get_sfsVerify_FilePath() { return GetWorkFilePath("sfsVerify.dat"); }
        public static string Get_sfsAll_FilePath() { return GetWorkFilePath("sfsAll.dat"); }
        public static string Get_sfsAllNoFS_FilePath() { return GetWorkFilePath("sfsAllNoFS.dat"); }
        public static string Get_sfsRecog_FilePath() { return GetWorkFilePath("sfsRecog.dat"); }
        public static string Get_sfsRecogNoFS_FilePath() { return GetWorkFilePath("sfsRecogNoFS.dat"); }
        public static string Get_lts_en_us_9_3_FilePath() { return GetWorkFilePath("lts_en_us_9_3.dat"); }
        public static string Get_nn_en_us_mfcc_8k_15_big_250_v4_7_FilePath() { return GetWorkFilePath("nn_en_us_mfcc_8k_15_big_250_v4_7.dat"); }

        // Word lists the recogniser reads; the phone-book one is built at run time by BuildList.
        public static string GetItemChoiceDictionary() { return GetWorkFilePath("ItemChoice.txt"); }
        public static string GetIncomingCmdDictionary() { return GetWorkFilePath("Incoming.txt"); }
        public static string GetPhoneBookTypeChoiceDictionary() { return GetWorkFilePath("PhoneChoice.txt"); }
        public static string GetPhoneBookDictionary() { return GetWorkFilePath("PhoneBookDictionary.txt"); }
        #endregion

        #region Software update
        /// <summary>
        /// The version of the running program, compared with the Version of version.xml.
        /// </summary>
        public static string SoftwareVersion
        {
            get { return typeof(ConstVariable).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// A release shows its version without the build number.
        /// </summary>
        public static readonly bool IsOfficial = true;

        /// <summary>
        /// Where version.xml is read from; the configuration file names it so that a run can point
        /// it at another server. It is read once into this field, which a test can point as well
        /// (Mono hands out a new read-only copy of the appSettings at each read).
        /// </summary>
        public static string UpdateLink = ConfigurationManager.AppSettings["UpdateLink"];

        // Both are taken from the Url and CheckSum of the last version.xml read.
        public static string SetupLink;
        public static string UpdateFileCheckSum;

        /// <summary>
        /// The installer while it downloads; it stays between attempts so a download can resume.
        /// </summary>
        public static string UpdateTempFilePath
        {
            get { return GetWorkFilePath("Setup.exe.part"); }
        }

        /// <summary>
        /// The checked installer, run when the program closes to upgrade.
        /// </summary>
        public static string SoftwareUpdateFilePath
        {
            get { return GetWorkFilePath("Setup.exe"); }
        }
        #endregion

        #region Display names
        /// <summary>
        /// Dashes a plain digit string of a length with a known layout ("4155551234" shows as
        /// "415-555-1234", "14155551234" as "1-415-555-1234"); anything else is shown as given.
        /// </summary>
        public static string FormatNumber(string number)
        {
            foreach (char c in number)
            {
                if (c < '0' || c > '9')
                    return number;
            }
            switch (number.Length)
            {
                case 7:
                    return number.Substring(0, 3) + "-" + number.Substring(3);
                case 10:
                    return number.Substring(0, 3) + "-" + FormatNumber(number.Substring(3));
                case 8:
                case 11:
                    // A leading 1 is the long-distance prefix of a 7 or 10 digit number.
                    if (number.StartsWith("1"))
                        return "1-" + FormatNumber(number.Substring(1));
                    break;
            }
            return number;
        }

        /// <summary>
        /// Names a headset field for the protocol log: a headset id, or 3 for both.
        /// </summary>
        public static string GetHeadSetName(byte headset)
        {
            switch (headset)
            {
                case 0: return "NONE";
                case 1: return "HEADSET1";
                case 2: return "HEADSET2";
                case 3: return "BOTH";
                default: return "UNKNOWN(" + headset + ")";
            }
        }

        /// <summary>
        /// Names a line id for the protocol log.
        /// </summary>
        public static string GetLineName(byte lineId)
        {
            switch (lineId)
            {
                case 0: return "PSTN";
                case 1: return "PC";
                case 2: return "VOICE_ANNOUNCE";
                case 3: return "VOICE_RECOG";
                default: return "UNKNOWN(" + lineId + ")";
            }
        }
        #endregion

        #region Voice recognition names
        /// <summary>
        /// "call " + ToVRName(name) for each phone-book name, at the index of that name in
        /// PhoneBookList, so a recognised phrase maps back to the contact.
        /// </summary>
        public static List<string> VRNameList = new List<string>();
        public static List<string> PhoneBookList = new List<string>();

        /// <summary>
        /// The name as the recogniser hears it: lower case words of letters and digits only, so
        /// "John O'Neil" becomes "john o neil".
        /// </summary>
        public static string ToVRName(string name)
        {
            StringBuilder builder = new StringBuilder();
            foreach (char c in name.ToLowerInvariant())
            {
                char kept = char.IsLetterOrDigit(c) ? c : ' ';
                if (kept != ' ' || (builder.Length > 0 && builder[builder.Length - 1] != ' '))
                    builder.Append(kept);
            }
            return builder.ToString().TrimEnd();
        }

        /// <summary>
        /// Adds the recogniser phrase for a phone-book name, once per name, and returns it.
        /// </summary>
        public static string ConstructStringForVR(string name)
        {
            string vrName = "call " + ToVRName(name);
            if (!PhoneBookList.Contains(name))
            {
                VRNameList.Add(vrName);
                PhoneBookList.Add(name);
            }
            return vrName;
        }
        #endregion
    }
}
