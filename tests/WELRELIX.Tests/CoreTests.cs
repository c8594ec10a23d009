/*
 * Checks ConstVariable's static paths and helpers. Moving the old work folder, as start-up does,
 * must leave every deployed file directly in the new work folder. Phone numbers must be dashed
 * only when they have a known length. A recogniser phrase must lead back to its phone-book name.
 */
using System;
using System.IO;
using System.Linq;
using BranoRo;
using VelvoNix.VRControl;
using Xunit;

public class CoreTests
{
    // Under Mono, ApplicationData (the old work folder's parent) follows XDG_CONFIG_HOME and
    // LocalApplicationData (the new one's) follows XDG_DATA_HOME, read at every call.
    [Fact]
    public void OldFolderMovesIntoTheWorkFolderThatHoldsEveryDeployedFile()
    {
        string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        string oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        try
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "data"));
            // Directory.Move needs the destination's parent to exist, so the data folder is made
            // first.
            Directory.CreateDirectory(Path.Combine(root, "data"));
            Directory.CreateDirectory(ConstVariable.GetOldWorkFolderWithoutCreate());
            File.WriteAllText(Path.Combine(ConstVariable.GetOldWorkFolderWithoutCreate(), "PhoneBook.mdb"), "old");

            // As Program.Main does before it reads any path.
            Assert.False(Directory.Exists(ConstVariable.GetWorkFolderWithoutCreate()));
            // Directory.Move throws if the destination already exists, which the assertion above
            // rules out.
            Directory.Move(ConstVariable.GetOldWorkFolderWithoutCreate(), ConstVariable.GetWorkFolderWithoutCreate());

            Func<string>[] deployed =
            {
                ConstVariable.GetDatabasePath, ConstVariable.GetSettingPath, ConstVariable.GetRingerFilePath,
                ConstVariable.GetTTSExeFilePath, ConstVariable.Get_sfsAllTTS, ConstVariable.Get_tts_en_us_cid_adela,
                ConstVariable.GetVR_BuildList_ExeFilePath, ConstVariable.GetVRExeFilePath,
                ConstVariable.Get_sfsVerify_FilePath, ConstVariable.Get_sfsAll_FilePath, ConstVariable.Get_sfsAllNoFS_FilePath,
                ConstVariable.Get_sfsRecog_FilePath, ConstVariable.Get_sfsRecogNoFS_FilePath,
                ConstVariable.Get_lts_en_us_9_3_FilePath, ConstVariable.Get_nn_en_us_mfcc_8k_15_big_250_v4_7_FilePath,
                ConstVariable.GetItemChoiceDictionary, ConstVariable.GetIncomingCmdDictionary,
                ConstVariable.GetPhoneBookTypeChoiceDictionary, ConstVariable.GetPhoneBookDictionary,
                () => ConstVariable.UpdateTempFilePath, () => ConstVariable.SoftwareUpdateFilePath
            };
            // Each getter runs only now, after the move, so every path resolves against the temp
            // root.
            string[] paths = deployed.Select(get => get()).ToArray();

            string workFolder = Path.Combine(root, "data", "WELRELIX");
            Assert.All(paths, p => Assert.Equal(workFolder, Path.GetDirectoryName(p)));
            // Paths are compared ignoring case, so two getters naming one file, even spelled
            // differently, would fail here.
            Assert.Equal(paths.Length, paths.Distinct(StringComparer.OrdinalIgnoreCase).Count());
            // Reading "old" proves the database path reaches the moved file, not a fresh copy.
            Assert.Equal("old", File.ReadAllText(ConstVariable.GetDatabasePath()));
        }
        finally
        {
            // The variables are restored in finally so later tests see the original values; null
            // removes a variable that was unset before.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldData);
            Directory.Delete(root, true);
        }
    }

    /// <summary>
    /// Traced cases: seven digits split 3-4, ten split 3-3-4, and eleven starting with 1 split
    /// 1-3-3-4. Eleven digits starting otherwise, any non-digit, or an empty string come back
    /// unchanged.
    /// </summary>
    [Theory]
    [InlineData("5551234", "555-1234")]
    [InlineData("4155551234", "415-555-1234")]
    [InlineData("14155551234", "1-415-555-1234")]
    [InlineData("24155551234", "24155551234")]
    [InlineData("555P1234", "555P1234")]
    [InlineData("", "")]
    public void FormatNumberDashesOnlyDigitStringsOfKnownLength(string number, string shown)
    {
        Assert.Equal(shown, ConstVariable.FormatNumber(number));
    }

    [Fact]
    public void RecognisedPhraseMapsBackToThePhoneBookName()
    {
        // Both lists are static and shared across tests, so they are emptied first and again in
        // finally.
        ConstVariable.VRNameList.Clear();
        ConstVariable.PhoneBookList.Clear();
        try
        {
            ConstVariable.ConstructStringForVR("Ann Lee");
            ConstVariable.ConstructStringForVR("  John O'Neil-Smith ");
            // Adding Ann Lee twice leaves one entry, hence a count of two.
            ConstVariable.ConstructStringForVR("Ann Lee");
            Assert.Equal(2, ConstVariable.VRNameList.Count);

            // The phrase before the separator, call_john_o_neil_smith, must lead back to the name
            // exactly as given, outer spaces included, and the number after it becomes the rank.
            VoiceData data = new VoiceData("call_john_o_neil_smith[!*@]87.5", true);

            Assert.Equal("  John O'Neil-Smith ", data.VoiceValue);
            Assert.Equal(87.5, data.VoiceRank);
        }
        finally
        {
            ConstVariable.VRNameList.Clear();
            ConstVariable.PhoneBookList.Clear();
        }
    }
}
