using System.IO;
using System.Windows.Forms;
using BranoRo;
using Xunit;

// Jobs that start with the program itself, run as its users start it.
public class StartJobTests
{
    // The first start deploys its files and opens on the softphone tab; the plugged-in
    // base is asked for its status and version, and its mode is shown.
    [Fact]
    public void FirstStartDeploysAndOpensOnTheSoftphoneTabAndAsksTheBase()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Assert.True(r.Form.Visible);
                Assert.Same(r.Field<Label>("m_softPhoneBtn"), r.Field<Label>("m_currentTab"));
                foreach (string path in new[] { ConstVariable.GetDatabasePath(), ConstVariable.GetSettingPath(),
                    ConstVariable.GetRingerFilePath(), ConstVariable.GetTTSExeFilePath(), ConstVariable.GetVRExeFilePath() })
                    Assert.True(File.Exists(path), path);
                Assert.True(ProgramRun.WaitFor(() => r.Sent().Contains(MESSAGE_ID.PC_VERSION_REQ)));
                Assert.Contains(MESSAGE_ID.PC_BASE_STATUS_REQ, r.Sent());
                r.Base(MESSAGE_ID.PC_BASE_STATUS_CFM, 0, 1, (byte)MODE.PSTN, 0, 0, 0, 0, 0, 0, 0, 0, 1);
                Assert.True(ProgramRun.WaitFor(() => r.Field<Label>("m_modeName").Text != string.Empty));
            });
        }
    }
}
