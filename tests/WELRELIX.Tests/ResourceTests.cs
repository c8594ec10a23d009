using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BranoRo;
using VelvoNix;
using VelvoNix.ImControl;
using VelvoNix.Properties;
using VelvoNix.SettingControl;
using Xunit;

// Resources whose text or items the code relies on, read back through that code, in a fresh work
// folder with every host absent.
public class ResourceTests : IDisposable
{
    private readonly string m_folder = Path.Combine(Path.GetTempPath(), "res-" + Guid.NewGuid().ToString("N"));
    private readonly string m_oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
    private readonly string m_oldStubs = Environment.GetEnvironmentVariable("WELRELIX_STUBS");

    public ResourceTests()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_folder);
        Environment.SetEnvironmentVariable("WELRELIX_STUBS", null);
        Directory.CreateDirectory(m_folder);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_oldData);
        Environment.SetEnvironmentVariable("WELRELIX_STUBS", m_oldStubs);
        Directory.Delete(m_folder, true);
    }

    // A saved index past a combo box's items falls back to its last item, so every index the
    // settings properties test must be an item of SettingTab.resx.
    [Fact]
    public void SavedSettingsReachTheLastItemsTheSettingsTest()
    {
        File.WriteAllText(ConstVariable.GetSettingPath(), "<Content><m_DefaultModeCbo>1</m_DefaultModeCbo>"
            + "<m_OperatingRangeCbo>2</m_OperatingRangeCbo><m_RingerToneCbo>9</m_RingerToneCbo>"
            + "<m_RingerVolumeCbo>6</m_RingerVolumeCbo><m_secondInBoundCallAlert>2</m_secondInBoundCallAlert>"
            + "<m_DialModeCbo>1</m_DialModeCbo></Content>");

        using (SettingTab settings = new SettingTab())
        {
            Assert.True(settings.IsDefaultLandlineTab);
            Assert.Equal(0, settings.Range);
            Assert.Equal(9, settings.RingerTone);
            Assert.Equal(6, settings.RingerVolume);
            Assert.Equal(SECOND_CALL_ALERT_TYPE.DISABLE, settings.SecondCallAlertType);
            Assert.Equal(DIAL_TYPE.PULSE, settings.DialType);
        }
    }

    [Fact]
    public void MissedCallCountIsFormattedIntoTheLandlineBoard()
    {
        using (PSTN_IMControl landline = new PSTN_IMControl())
        {
            landline.ShowMissedCallMessage("3");

            Assert.Contains("3", landline.Controls.Find("m_messageBoard", true)[0].Text);
        }
    }

    // The hold button starts with the designer's text; only while that text is PauseBtn does a
    // click add a dial pause instead of holding the line.
    [Fact]
    public void FirstHoldButtonClickAddsADialPause()
    {
        File.WriteAllBytes(ConstVariable.GetDatabasePath(), Resources.PhoneBook);

        using (MainForm form = new MainForm())
        {
            Control hold = form.Controls.Find("m_holdBtn", true)[0];
            Control dial = form.Controls.Find("m_recentCB", true)[0];
            form.Controls.Find("m_modeName", true)[0].Text = Resources.PCMODE;
            dial.Tag = 0;
            dial.Text = "555";

            typeof(MainForm).GetMethod("m_holdBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { hold, EventArgs.Empty });

            Assert.Equal("555P", dial.Text);
        }
    }
}
