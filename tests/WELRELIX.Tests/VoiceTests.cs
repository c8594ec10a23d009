/*
 * Drives the voice layer against the speech engine. The constructor points WELRELIX_STUBS and
 * XDG_DATA_HOME into a random temp root and writes the engine programs and dictionaries from the
 * resources. It also seeds the shared ConstVariable lists with two contacts and a matching
 * phone-book dictionary. Each test builds a VR_Form or VAController and starts listening; Say then
 * feeds a phrase only once speech.out logs the next listen, and Pump waits for the expected event.
 * Dispose clears the static lists and restores both variables so later tests start clean.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BranoRo;
using VelvoNix.Properties;
using VelvoNix.VRControl;
using Xunit;

// The speech engine runs from the work folder (under XDG_DATA_HOME), deployed from the resources as
// Program.Main deploys it; the recogniser hears what is appended to speech.in once it listens.
public class VoiceTests : IDisposable
{
    private readonly string m_root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly string m_oldStubs = Environment.GetEnvironmentVariable("WELRELIX_STUBS");
    private readonly string m_oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
    private readonly string m_stubs;
    /// <summary>
    /// Counts the phrases said so far; Say waits until speech.out holds that many listen lines, one
    /// per listening started.
    /// </summary>
    private int m_listens;

    public VoiceTests()
    {
        m_stubs = Path.Combine(m_root, "stubs");
        Directory.CreateDirectory(m_stubs);
        Environment.SetEnvironmentVariable("WELRELIX_STUBS", m_stubs);
        // Set before the file writes below, because the ConstVariable paths resolve under this
        // data folder.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(m_root, "data"));
        File.WriteAllBytes(ConstVariable.GetTTSExeFilePath(), Resources.tts);
        File.WriteAllBytes(ConstVariable.GetVRExeFilePath(), Resources.RecogPipe_vc9);
        File.WriteAllBytes(ConstVariable.GetIncomingCmdDictionary(), Resources.Incoming);
        File.WriteAllBytes(ConstVariable.GetItemChoiceDictionary(), Resources.ItemChoice);
        File.WriteAllBytes(ConstVariable.GetPhoneBookTypeChoiceDictionary(), Resources.PhoneChoice);
        // These lists are static and outlive a test, so they are cleared before this test's names
        // are added.
        ConstVariable.VRNameList.Clear();
        ConstVariable.PhoneBookList.Clear();
        ConstVariable.ConstructStringForVR("John O'Neil");
        ConstVariable.ConstructStringForVR("Mary Ann");
        // One phrase per contact, in the lower-case underscore form the dictionary uses for the
        // two names added above.
        File.WriteAllText(ConstVariable.GetPhoneBookDictionary(), "call_john_o_neil\ncall_mary_ann\n");
    }

    public void Dispose()
    {
        ConstVariable.VRNameList.Clear();
        ConstVariable.PhoneBookList.Clear();
        Environment.SetEnvironmentVariable("WELRELIX_STUBS", m_oldStubs);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_oldData);
        Directory.Delete(m_root, true);
    }

    [Fact]
    public void SpokenPromptPlaysOnTheHeadsetForTheLengthVoiceKnows()
    {
        VAController controller = new VAController(new Form());
        // Without usb.in the headset is not found and Prepare fails; an empty file is enough for
        // it to succeed.
        Assert.False(controller.Prepare());

        File.WriteAllText(Path.Combine(m_stubs, "usb.in"), string.Empty);
        Assert.True(controller.Prepare());
        int length = Voice.GetSoundLength(Voice.Redial);
        Assert.InRange(length, 500, 5000);
        controller.PlayVoice(Voice.Redial);
        Assert.True(controller.IsPlaying());
        string played = File.ReadAllLines(Path.Combine(m_stubs, "sound.out")).Single();
        Assert.EndsWith(".wav on Speakers (VALDARIX DECT Headset)", played);

        // Waits the prompt's length plus 300 ms of slack, after which IsPlaying must have turned
        // false.
        Thread.Sleep(length + 300);
        Assert.False(controller.IsPlaying());
        controller.ReleaseDevice();
    }

    [Theory]
    [InlineData("Answer!", "answer")]
    [InlineData("banana split", "cancel")]
    public void IncomingCommandIsAnsweredOrTheCallerAnnouncedAgain(string said, string raised)
    {
        VR_Form form = NewForm();
        string heard = null;
        form.OnAnswer += () => heard = "answer";
        form.OnCancelIncoming += () => heard = "cancel";
        // Both outcomes are covered: the command with punctuation must still raise OnAnswer, and
        // an unrelated phrase raises OnCancelIncoming.
        form.StartVoiceRecord(VR_TYPE.IncomingCommand);
        Say(said);
        Pump(() => heard != null);
        Assert.Equal(raised, heard);
    }

    [Fact]
    public void NameFromThePhoneBookAsksForTheTypeAndCallsIt()
    {
        VR_Form form = NewForm();
        string asked = null;
        string called = null;
        // Offering both a mobile and a work number makes the form ask which type, announcing the
        // choices through OnPlaySound.
        form.GetTypesFromContactName += name => new List<string> { Resources.PhoneNodeMobile, Resources.PhoneNodeWork };
        form.OnPlaySound += text => asked = text;
        // OnPhoneCall is assigned rather than subscribed, unlike the events above.
        form.OnPhoneCall = (name, type) => called = name + "|" + type;
        form.StartVoiceRecord(VR_TYPE.PhoneBook);
        Say("call John O'Neil");
        Pump(() => asked != null);
        Assert.Contains(Resources.PhoneNodeWork, asked);

        // The phone book keeps an office number as the work number.
        Say("office");
        Pump(() => called != null);
        Assert.Equal("John O'Neil|" + Resources.PhoneNodeWork, called);
    }

    [Fact]
    public void UnknownPhraseIsNotRecognised()
    {
        VR_Form form = NewForm();
        bool cancelled = false;
        form.OnCancelNotRecognized += () => cancelled = true;
        form.StartVoiceRecord(VR_TYPE.PhoneBook);
        Say("banana split");
        Pump(() => cancelled);
        Assert.True(cancelled);
    }

    private static VR_Form NewForm()
    {
        VR_Form form = new VR_Form();
        // Results come back through the control's handle, on this thread.
        Assert.NotEqual(IntPtr.Zero, form.Handle);
        return form;
    }

    /// <summary>Appends the line to speech.in once the next listening has started.</summary>
    private void Say(string text)
    {
        string speechOut = Path.Combine(m_stubs, "speech.out");
        ++m_listens;
        // Waiting for the m_listens-th listen line keeps a phrase from being appended before the
        // recogniser has started reading for it.
        Pump(() => File.Exists(speechOut) && File.ReadAllLines(speechOut).Count(l => l.StartsWith("listen ")) >= m_listens);
        ProgramRun.Append(Path.Combine(m_stubs, "speech.in"), text);
    }

    private static void Pump(Func<bool> done)
    {
        Stopwatch waited = Stopwatch.StartNew();
        // Returns nothing, unlike the other test class's Pump, so a timeout shows up only as the
        // caller's next assertion failing.
        while (!done() && waited.ElapsedMilliseconds < 20000)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }
}
