/*
 * Starts the desktop application: it answers a -version argument, defers to a copy that is already
 * running, moves an old work folder to its new place, writes any missing bundled resource files,
 * upgrades an existing phone book database, and then runs the main form. Every resource write goes
 * through DeployFile, which only writes a file that doesn't exist yet, so later starts leave
 * earlier files untouched. Two integer arguments act as a window position and also let a second
 * copy start. Any other arguments switch the form to test mode.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace VelvoNix
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            #region 顯示版本號
            // Only the first argument is checked, and case is ignored, so "-VERSION" also shows
            // the version and exits before anything is deployed.
            if (args.Length > 0 && args[0].Equals("-version", StringComparison.InvariantCultureIgnoreCase))
            {
                MessageBox.Show(BranoRo.ConstVariable.SoftwareVersion);
                return;
            }
            #endregion

            #region 若程式已在執行中，則另提一顯示
            // int.TryParse overwrites these -1 defaults and sets 0 when it fails. With "abc 5" the
            // first parse fails and && skips the second, so left becomes 0, top stays -1 and
            // argsDefined is false.
            int left = -1;
            int top = -1;
            bool argsDefined = false;
            if (args.Length.Equals(2))
            {
                argsDefined = int.TryParse(args[0], out left) && int.TryParse(args[1], out top);
            }
            // A valid position pair skips this check, so a second copy can be opened at the given
            // coordinates. Otherwise, more than one process with this name means another copy is
            // already running.
            if (!argsDefined && Process.GetProcessesByName("WELRELIX").Length > 1)
            {
                IMControl.ShowWelrelix();
                return;
            }
            #endregion

            #region 轉移檔案到新路徑
            if (Directory.Exists(BranoRo.ConstVariable.GetOldWorkFolderWithoutCreate()))
                try
                {
                    // If the move throws, for example because the new folder already exists,
                    // startup goes on and the old folder stays where it is.
                    Directory.Move(BranoRo.ConstVariable.GetOldWorkFolderWithoutCreate(), BranoRo.ConstVariable.GetWorkFolderWithoutCreate());
                }
                catch { }
            #endregion

            string bookPath = BranoRo.ConstVariable.GetDatabasePath();
            string settingPath = BranoRo.ConstVariable.GetSettingPath();
            string ringerFilePath = BranoRo.ConstVariable.GetRingerFilePath();

            #region 資源檔內容佈署
            // A failed deploy leaves no partial file, so a later start deploys it again.
            if (!File.Exists(ringerFilePath))
            {
                DeployFile(ringerFilePath, Properties.Resources.Ringer);
            }

            if (!File.Exists(settingPath))
            {
                StreamWriter vWriter = new StreamWriter(settingPath);
                try
                {
                    // Writing an empty Content root means later readers get well-formed XML even
                    // before any setting is saved.
                    vWriter.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><Content></Content>");
                }
                finally
                {
                    if (vWriter != null)
                        vWriter.Dispose();
                }
            }
            if (!File.Exists(bookPath))
            {
                DeployFile(bookPath, Properties.Resources.PhoneBook);
            }
            else
            {
                #region 資料庫更新
                // This stays false when VersionInfo has no row, so such a database is never
                // upgraded.
                bool updateDataSet = false;
                using (OleDbConnection dbConn = WidgetDBConnection.CreateDBConnection())
                {
                    using (OleDbCommand cmVersionInfo = new OleDbCommand("select Version from VersionInfo", dbConn))
                    {
                        using (OleDbDataReader reader = cmVersionInfo.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                updateDataSet = !((string)reader[0]).Equals("1.0.0.4", StringComparison.InvariantCultureIgnoreCase);
                            }
                        }
                    }
                    if (updateDataSet)
                    {
                        try
                        {
                            // The version is written only after the table is created. If CREATE
                            // TABLE throws, the version keeps its old value and the upgrade is
                            // tried again on the next start.
                            using (OleDbCommand cmCreateDB = new OleDbCommand("CREATE TABLE ContactRank (ContactId INTEGER PRIMARY KEY,Rank INTEGER)", dbConn))
                            {
                                cmCreateDB.ExecuteNonQuery();
                            }
                            using (OleDbCommand cmSetVer = new OleDbCommand("update VersionInfo set Version='1.0.0.4'", dbConn))
                            {
                                cmSetVer.ExecuteNonQuery();
                            }
                        }
                        catch { }
                    }
                }
                #endregion
            }
            // These deploys ignore the result.
            DeployFile(BranoRo.ConstVariable.GetTTSExeFilePath(), Properties.Resources.tts);
            // Each file is written only when it is missing, so a changed resource doesn't replace
            // a file already on disk.
            DeployFile(BranoRo.ConstVariable.Get_sfsAllTTS(), Properties.Resources.sfsAllTTS);
            DeployFile(BranoRo.ConstVariable.Get_tts_en_us_cid_adela(), Properties.Resources.tts_en_us_cid_adela_v1_0);
            DeployFile(BranoRo.ConstVariable.GetVR_BuildList_ExeFilePath(), Properties.Resources.BuildList_vc9);
            DeployFile(BranoRo.ConstVariable.GetVRExeFilePath(), Properties.Resources.RecogPipe_vc9);
            DeployFile(BranoRo.ConstVariable.Get_sfsVerify_FilePath(), Properties.Resources.sfsVerify);
            DeployFile(BranoRo.ConstVariable.Get_sfsAll_FilePath(), Properties.Resources.sfsAll);
            DeployFile(BranoRo.ConstVariable.Get_sfsAllNoFS_FilePath(), Properties.Resources.sfsAllNoFS);
            DeployFile(BranoRo.ConstVariable.Get_sfsRecog_FilePath(), Properties.Resources.sfsRecog);
            DeployFile(BranoRo.ConstVariable.Get_sfsRecogNoFS_FilePath(), Properties.Resources.sfsRecogNoFS);
            DeployFile(BranoRo.ConstVariable.Get_lts_en_us_9_3_FilePath(), Properties.Resources.lts_en_us_9_3);
            DeployFile(BranoRo.ConstVariable.Get_nn_en_us_mfcc_8k_15_big_250_v4_7_FilePath(), Properties.Resources.nn_en_us_mfcc_8k_15_big_250_v4_7);
            DeployFile(BranoRo.ConstVariable.GetItemChoiceDictionary(), Properties.Resources.ItemChoice);
            DeployFile(BranoRo.ConstVariable.GetIncomingCmdDictionary(), Properties.Resources.Incoming);
            DeployFile(BranoRo.ConstVariable.GetPhoneBookTypeChoiceDictionary(), Properties.Resources.PhoneChoice);
            #endregion

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainForm newWelrelixForm = new MainForm();
            // Any arguments other than a parsed position pair, such as a single "-test", turn on
            // test mode; "-version" never reaches this point.
            if (args.Length > 0 && !argsDefined)
                newWelrelixForm.SetToTestMode();
            if (argsDefined)
            {
                newWelrelixForm.DefinedLeft = left;
                newWelrelixForm.DefinedTop = top;
            }
            Application.Run(newWelrelixForm);
        }

        /// <summary>
        /// Returns true when the file already exists or was written in full, and false when writing
        /// failed. An existing file is never overwritten, whatever its content.
        /// </summary>
        private static bool DeployFile(string fullFilePath, byte[] data)
        {
            if (File.Exists(fullFilePath))
            {
                return true;
            }
            try
            {
                using (FileStream fs = new FileStream(fullFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    fs.Write(data, 0, data.Length);
                }
            }
            catch
            {
                // A partial file would pass the File.Exists check on every later start.
                if (File.Exists(fullFilePath))
                    File.Delete(fullFilePath);
                return false;
            }
            return true;
        }
    }
}
