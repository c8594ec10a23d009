using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BranoRo;
using VelvoNix;
using Xunit;

// Caller announcement, voice dialling and the call log from the program's start: the base's messages
// in usb.in, what the user says in speech.in (heard once the recogniser has written "listen" to
// speech.out), the softphone in skype.in.
public class VoiceJobTests
{
    private static string[] Lines(ProgramRun r, string file)
    {
        return File.Exists(r.StubFile(file)) ? File.ReadAllLines(r.StubFile(file)) : new string[0];
    }

    private static bool Sent(ProgramRun r, MESSAGE_ID id)
    {
        return ProgramRun.WaitFor(() => r.Sent().Contains(id));
    }

    /// <summary>Says the text once the recogniser listens for the listens-th time.</summary>
    private static void Say(ProgramRun r, int listens, string text)
    {
        Assert.True(ProgramRun.WaitFor(() => Lines(r, "speech.out").Count(l => l.StartsWith("listen ")) >= listens));
        ProgramRun.Append(r.StubFile("speech.in"), text);
    }

    /// <summary>Contacts in the phone book, and the voice word list rebuilt from them.</summary>
    private static void Book(ProgramRun r, params string[] contacts)
    {
        for (int i = 0; i < contacts.Length; i += 3)
            MDBController.AddBookData(contacts[i], contacts[i + 1], contacts[i + 2], "", "", "1");
        File.Delete(ConstVariable.GetPhoneBookDictionary());
        r.Field<PhoneBookTreeView>("m_phoneBookTreeView").GetPhoneBookData(ConstVariable.GetDatabasePath());
    }

    /// <summary>The base idle in PSTN mode, its headset 1 off the base.</summary>
    private static void Idle(ProgramRun r)
    {
        r.Base(MESSAGE_ID.PC_BASE_STATUS_CFM, 2, 1, (byte)MODE.PSTN, 0, 0, 3, 0, 2, 0, 0, 0, 1);
        r.Base(MESSAGE_ID.PC_HEADSET_STATUS_IND, 1, (byte)HEADSET_STATUS.IDLE, (byte)BATT_STATUS.NORMAL_BATT);
        Assert.True(ProgramRun.WaitFor(() => r.Field<Label>("m_modeName").Text != string.Empty));
    }

    /// <summary>The base reports the announce line (slot 2) connected to headset 1.</summary>
    private static void AnnounceLine(ProgramRun r, CALL_STATUS landline, CALL_STATUS pcLine)
    {
        r.Base(MESSAGE_ID.PC_CALL_STATUS_IND, 0, (byte)landline, 0, 1, (byte)pcLine, 0,
            2, (byte)CALL_STATUS.LINE_CONNECTED, 1, 3, (byte)CALL_STATUS.LINE_FREE, 0);
    }

    private static void Ring(ProgramRun r, RING_STATUS status)
    {
        r.Base(MESSAGE_ID.PC_RING_IND, 0, (byte)status);
    }

    private static void CallerId(ProgramRun r, string name, string number)
    {
        byte[] fields = new byte[64];
        Encoding.ASCII.GetBytes(name).CopyTo(fields, 0);
        Encoding.ASCII.GetBytes(number).CopyTo(fields, 32);
        r.Base(MESSAGE_ID.PC_CALLER_ID_IND, fields);
    }

    // In the ring gaps the landline caller's phone-book name and number type are
    // spoken on the headset's sound device; "answer" takes the call once the base ends the session.
    [Fact]
    public void LandlineCallerIsAnnouncedAndAnsweredByVoice()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Book(r, "Ann Lee", "5551234", "5550001");
                Idle(r);
                Ring(r, RING_STATUS.RING_ON);
                CallerId(r, "ANN", "5551234");
                Ring(r, RING_STATUS.RING_OFF);
                Assert.True(Sent(r, MESSAGE_ID.PC_VOICE_ANNOUNCE_SESSION_START_IND));
                AnnounceLine(r, CALL_STATUS.LINE_RINGING, CALL_STATUS.LINE_FREE);
                Ring(r, RING_STATUS.RING_ON);
                Ring(r, RING_STATUS.RING_OFF);
                Say(r, 1, "answer");
                Assert.Contains("say Call from / Ann Lee / Home", Lines(r, "speech.out"));
                Assert.Contains(Lines(r, "sound.out"), l => l.EndsWith(".wav on Speakers (VALDARIX DECT Headset)"));
                Assert.True(Sent(r, MESSAGE_ID.PC_VOICE_ANNOUNCE_SESSION_STOP_IND));
                Assert.DoesNotContain(MESSAGE_ID.PC_HS_OFFHOOK_REQ, r.Sent());
                r.Base(MESSAGE_ID.PC_VOICE_ANNOUNCE_SESSION_STOP_REQ, 1);
                Assert.True(Sent(r, MESSAGE_ID.PC_HS_OFFHOOK_REQ));
            });
        }
    }

    // For a softphone, the ringing Skype caller is announced in the gaps of the
    // program's own ring cadence, and "reject" declines the call in the client.
    [Fact]
    public void SkypeCallerIsAnnouncedAndRejectedByVoice()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Idle(r);
                object skype = r.Field<object>("m_skypeIMControl");
                Label state = (Label)skype.GetType().GetField("m_SkypeStateLabel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(skype);
                Assert.True(ProgramRun.WaitFor(() => state.Text.Contains("Logged in")));
                ProgramRun.Append(r.StubFile("skype.in"), "ring 7 alice Alice Smith");
                Assert.True(Sent(r, MESSAGE_ID.PC_VOICE_ANNOUNCE_SESSION_START_IND));
                AnnounceLine(r, CALL_STATUS.LINE_FREE, CALL_STATUS.LINE_RINGING);
                Say(r, 1, "reject");
                Assert.Contains("say Call from / Alice Smith", Lines(r, "speech.out"));
                Assert.True(Sent(r, MESSAGE_ID.PC_VOICE_ANNOUNCE_SESSION_STOP_IND));
                r.Base(MESSAGE_ID.PC_VOICE_ANNOUNCE_SESSION_STOP_REQ, 1);
                Assert.True(ProgramRun.WaitFor(() => Lines(r, "skype.out").Contains("finish 7")));
            });
        }
    }

    // The voice button opens a session with the popup's instruction; a contact's name and
    // then the number's type are said; once the base ends the session that number is dialled.
    [Fact]
    public void VoiceDiallingCallsTheContactsNumberOfTheTypeSaid()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Book(r, "Ann Lee", "5551234", "5550001", "Bob Stone", "5552222", "");
                Idle(r);
                r.Base(MESSAGE_ID.PC_VOICE_RECOG_SESSION_START_REQ, 1);
                VRMessageForm popup = r.Field<VRMessageForm>("m_VRMessageForm");
                Assert.True(Sent(r, MESSAGE_ID.PC_VOICE_RECOG_SESSION_START_CFM));
                Assert.True(popup.Visible);
                Say(r, 1, "call Ann Lee");
                Say(r, 2, "home");
                Assert.True(ProgramRun.WaitFor(() => popup.Controls.Find("m_phoneCallingMessage", true)[0].Text == "Calling\nAnn Lee\nHome"));
                Assert.True(Sent(r, MESSAGE_ID.PC_VOICE_RECOG_SESSION_STOP_IND));
                r.Base(MESSAGE_ID.PC_VOICE_RECOG_SESSION_STOP_REQ, 1);
                Assert.True(Sent(r, MESSAGE_ID.PC_HS_OFFHOOK_REQ));
                Assert.Equal("5551234", r.Field<ComboBox>("m_recentCB").Text);
                Assert.Contains("say Calling / ann lee / home", Lines(r, "speech.out"));
            });
        }
    }

    // Names said alike are listed in the popup; a double-click on one's office number
    // dials the phone book's work number.
    [Fact]
    public void PopupListsNamesSaidAlikeAndDialsThePickedNumber()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Book(r, "John Smith", "5551234", "5550001", "Jon Smith", "5552222", "");
                Idle(r);
                r.Base(MESSAGE_ID.PC_VOICE_RECOG_SESSION_START_REQ, 1);
                Say(r, 1, "call john smith");
                VRMessageForm popup = r.Field<VRMessageForm>("m_VRMessageForm");
                TreeView list = (TreeView)popup.Controls.Find("m_phoneBookView", true)[0];
                Assert.True(ProgramRun.WaitFor(() => list.Nodes.Count == 2));
                TreeNode work = list.Nodes.Cast<TreeNode>().Single(n => n.Text == "John Smith").Nodes[0];
                Assert.Equal("5550001", work.Text);
                popup.GetType().GetMethod("m_phoneBookView_NodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(popup, new object[] { list, new TreeNodeMouseClickEventArgs(work, MouseButtons.Left, 2, 0, 0) });
                Assert.True(Sent(r, MESSAGE_ID.PC_VOICE_RECOG_SESSION_STOP_IND));
                r.Base(MESSAGE_ID.PC_VOICE_RECOG_SESSION_STOP_REQ, 1);
                Assert.True(Sent(r, MESSAGE_ID.PC_HS_OFFHOOK_REQ));
                Assert.Equal("5550001", r.Field<ComboBox>("m_recentCB").Text);
                // The user's close only hides the popup; a shutdown closes it.
                Assert.True(ProgramRun.CloseCancelled(popup, CloseReason.UserClosing));
                Assert.False(ProgramRun.CloseCancelled(popup, CloseReason.WindowsShutDown));
            });
        }
    }

    // A phrase not understood gets one of three prompts, each as often (three values, not four,
    // are drawn among them).
    [Fact]
    public void NotUnderstoodPromptIsPickedEvenlyAmongThree()
    {
        using (ProgramRun run = new ProgramRun(false))
        {
            run.Run(r =>
            {
                Timer close = r.Field<Timer>("m_vrClose");
                int third = Voice.GetSoundLength(Voice.VR_Cancel_NotRecognize3) + 100;
                int picked = 0;
                for (int i = 0; i < 600; i++)
                {
                    r.Call("VR_Outgoing_Cancel_NotRecognized");
                    picked += close.Interval == third ? 1 : 0;
                }
                close.Enabled = false;
                Assert.InRange(picked, 150, 250);
            });
        }
    }

    // A missed call raises the badge and is listed under MISSED; the log is searched, an
    // entry's double-click puts its number in the dial box, and CLEAR HISTORY empties the log.
    [Fact]
    public void CallLogListsFiltersSearchesRedialsAndClears()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Idle(r);
                PhoneLogView log = r.Field<PhoneLogView>("m_historyLogView");
                log.AddOutgoingLog("5559876");
                Ring(r, RING_STATUS.RING_ON);
                CallerId(r, "ANN", "5551234");
                Ring(r, RING_STATUS.RING_EXPIRE);
                Label badge = r.Field<Label>("m_badgePic");
                Assert.True(ProgramRun.WaitFor(() => badge.Visible && badge.Text == "1"));

                r.Call("m_callLogTab_Click", null, EventArgs.Empty);
                Assert.Equal(2, log.Items.Count);
                r.Call("m_callLogMissed_Click", r.Field<Label>("m_callLogMissedLabel"), EventArgs.Empty);
                Assert.Equal("5551234", ((PhoneLogData)log.Items.Cast<object>().Single()).PhoneNumber);
                r.Call("m_callLogAll_Click", r.Field<Label>("m_callLogAllLabel"), EventArgs.Empty);
                TextBox search = r.Field<TextBox>("m_searchLogTextBox");
                r.Call("m_SearchTB_Enter", search, EventArgs.Empty);
                search.Text = "zzz";
                Assert.True(ProgramRun.WaitFor(() => r.Field<Panel>("m_emptyLogPanel").Visible));
                search.Text = "987";
                Assert.True(ProgramRun.WaitFor(() => log.Items.Count == 1 && !r.Field<Panel>("m_emptyLogPanel").Visible));

                log.SelectedIndex = 0;
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(log, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });
                Assert.Equal("5559876", r.Field<ComboBox>("m_recentCB").Text);

                r.Call("m_clearLogBtn_Click", null, EventArgs.Empty);
                DeletionConfirm confirm = r.Field<Panel>("m_callLogPanel").Controls.OfType<DeletionConfirm>().Single();
                ((Button)confirm.Controls.Find("m_yesBtn", true)[0]).PerformClick();
                Assert.Empty(log.Items);
                Assert.False(badge.Visible);
                Assert.Equal(0L, MDBController.Query("SELECT COUNT(*) FROM CallLog").Rows[0][0]);
            });
        }
    }
}
