using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoRo;
using Microsoft.Win32;
using VelvoNix;
using Xunit;

// Skype and Lync calls on the headset, from the program's start, driven through the
// stand-ins' files, the base's messages and the softphone controls' own buttons.
public class SoftphoneJobTests
{
    // Lync counts as installed when Mono's registry (HKLM under $MONO_REGISTRY_PATH, by default
    // /etc/mono/registry) names its process; the key is written for the run and removed after.
    private const string LyncKey = @"SOFTWARE\IM Providers\Communicator";

    private static Label StateLabel(ProgramRun r, string control, string label)
    {
        object c = r.Field<object>(control);
        return (Label)c.GetType().GetField(label, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
    }

    private static void Click(ProgramRun r, string control, string handler)
    {
        object c = r.Field<object>(control);
        c.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { c, EventArgs.Empty });
    }

    private static bool Shows(Label label, string text)
    {
        return ProgramRun.WaitFor(() => label.Text.Contains(text));
    }

    private static bool Asked(ProgramRun r, string host, string line)
    {
        return ProgramRun.WaitFor(() => File.Exists(r.StubFile(host + ".out")) && File.ReadAllLines(r.StubFile(host + ".out")).Contains(line));
    }

    private static int Queued(ProgramRun r)
    {
        return ((StatusCollection)r.Field<object>("m_statusCollection")).m_IncomingOrderList.Count;
    }

    // The base is idle in PC mode with the headset off it; the PC line's state follows.
    private static void Base(ProgramRun r, CALL_STATUS pcLine)
    {
        r.Base(MESSAGE_ID.PC_BASE_STATUS_CFM, 2, 1, (byte)MODE.USB_PSTN, 0, 0, 3, 0, 2, 0, 0, 0, 1);
        r.Base(MESSAGE_ID.PC_HEADSET_STATUS_IND, 1, 1, 0);
        r.Base(MESSAGE_ID.PC_CALL_STATUS_IND, 0, 1, 0, 1, (byte)pcLine, 1, 2, 1, 0, 3, 1, 0);
    }

    // A Skype call rings the headset, is answered from the base, held and resumed from the
    // Skype control; a second call is browsed with the arrows; the base ends the first, the
    // Skype control refuses the second.
    [Fact]
    public void SkypeCallRingsTheHeadsetIsAnsweredFromTheBaseHeldBrowsedAndEnded()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Label state = StateLabel(r, "m_skypeIMControl", "m_SkypeStateLabel");
                Assert.True(Shows(state, "Logged in"));
                Base(r, CALL_STATUS.LINE_FREE);
                ProgramRun.Append(r.StubFile("skype.in"), "ring 1 alice Alice Smith");
                Assert.True(Shows(state, "Alice Smith"));
                Assert.True(r.Field<Timer>("m_ringTimer").Enabled);
                Assert.Contains(MESSAGE_ID.PC_RING_IND, r.Sent());

                Base(r, CALL_STATUS.LINE_CONNECTED);
                Assert.True(Asked(r, "skype", "answer 1"));
                Assert.True(Shows(state, "On call with"));
                Assert.False(r.Field<Timer>("m_ringTimer").Enabled);
                Control skype = r.Field<Control>("m_skypeIMControl");
                Assert.True(skype.ClientRectangle.Contains(skype.Controls.Find("button_CallFinish", false)[0].Bounds));
                Click(r, "m_skypeIMControl", "button_CallControl_Click");
                Assert.True(Shows(state, "On hold"));
                Click(r, "m_skypeIMControl", "button_CallControl_Click");
                Assert.True(Asked(r, "skype", "resume 1"));

                ProgramRun.Append(r.StubFile("skype.in"), "ring 2 bob Bob");
                Assert.True(Shows(state, "Bob"));
                Click(r, "m_skypeIMControl", "label_SkypeForward_Click");
                Assert.True(Shows(state, "Alice Smith"));
                Click(r, "m_skypeIMControl", "label_SkypeNext_Click");
                Assert.True(Shows(state, "Bob"));

                Base(r, CALL_STATUS.LINE_FREE);
                Assert.True(Asked(r, "skype", "finish 1"));
                Click(r, "m_skypeIMControl", "button_CallFinish_Click");
                Assert.True(Shows(state, "Call ended"));
                Assert.Equal(0, Queued(r));
            });
        }
    }

    /// <summary>Runs the program with a base and with Lync installed: its key in Mono's registry.</summary>
    private static void RunWithLync(Action<ProgramRun> script)
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(LyncKey))
            key.SetValue("ProcessName", "communicator.exe");
        try
        {
            using (ProgramRun run = new ProgramRun(true))
                run.Run(script);
        }
        finally
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\IM Providers");
        }
    }

    // A Lync call rings the headset, is answered from the base, held and resumed from the
    // Lync control, and ended there, which puts the headset on hook.
    [Fact]
    public void LyncCallRingsTheHeadsetIsAnsweredFromTheBaseHeldAndEndedFromTheControl()
    {
        RunWithLync(r =>
        {
            Label state = StateLabel(r, "m_lyncIMControl", "m_LyncStateLabel");
            Assert.True(Shows(state, "Logged in"));
            Base(r, CALL_STATUS.LINE_FREE);
            ProgramRun.Append(r.StubFile("lync.in"), "ring 7 Bob Jones");
            Assert.True(Shows(state, "Bob Jones"));
            Assert.True(r.Field<Timer>("m_ringTimer").Enabled);

            Base(r, CALL_STATUS.LINE_CONNECTED);
            Assert.True(Asked(r, "lync", "accept 7"));
            Assert.True(Shows(state, "On call with"));
            Assert.False(r.Field<Timer>("m_ringTimer").Enabled);
            Click(r, "m_lyncIMControl", "m_LyncCallControl_Click");
            Assert.True(Shows(state, "On hold"));
            Click(r, "m_lyncIMControl", "m_LyncCallControl_Click");
            Assert.True(Shows(state, "On call with"));

            int sent = r.Sent().Count;
            Click(r, "m_lyncIMControl", "m_LyncCallFinish_Click");
            Assert.True(Shows(state, "Call ended"));
            Assert.True(ProgramRun.WaitFor(() => r.Sent().Skip(sent).Contains(MESSAGE_ID.PC_HS_ONHOOK_REQ)));
            Assert.Equal(new[] { "accept 7", "hold 7", "retrieve 7", "disconnect 7" }, File.ReadAllLines(r.StubFile("lync.out")));
        });
    }

    // Lync signs out, the program waits for the client's process and starts Lync again on the same
    // client: a call that then rings is queued once, not once per start.
    [Fact]
    public void LyncStartedAgainAfterSignOutQueuesARingOnce()
    {
        RunWithLync(r =>
        {
            Label state = StateLabel(r, "m_lyncIMControl", "m_LyncStateLabel");
            Assert.True(Shows(state, "Logged in"));
            ProgramRun.Append(r.StubFile("lync.in"), "state SignedOut");
            Assert.True(Shows(state, "Logged out"));
            Timer checking = r.Field<Timer>("m_lyncProgramCheckingTimer");
            Assert.True(checking.Enabled);

            string client = r.StubFile("communicator");
            File.Copy("/bin/sleep", client);
            Process process = Process.Start(client, "60");
            try
            {
                Assert.True(ProgramRun.WaitFor(() => !checking.Enabled));
            }
            finally
            {
                process.Kill();
                process.WaitForExit();
            }
            ProgramRun.Append(r.StubFile("lync.in"), "state SignedIn\nring 8 Ann Lee");
            Assert.True(Shows(state, "Ann Lee"));
            Assert.Equal(1, Queued(r));
        });
    }
}
