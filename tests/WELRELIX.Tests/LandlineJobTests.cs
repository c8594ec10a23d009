/*
 * Drives the whole program through ProgramRun, with its devices replaced by files. The tests play
 * the base by injecting its messages with Base, fire the program's private click and key handlers
 * through Call, and read controls and fields back by name. Sends treats the PC's outgoing message
 * ids as one ordered stream and keeps a cursor in m_seen, so each test consumes that stream once,
 * from start to end. Idle and Connected replay the base reports that put the program into a known
 * state, and Log reads the call history back. Every check compares against captions from the
 * program's resources.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BranoRo;
using VelvoNix;
using Xunit;
using Res = VelvoNix.Properties.Resources;

// The base and the landline, run from the program's start with the base's messages.
public class LandlineJobTests
{
    /// <summary>
    /// Index into the program's sent-message list up to which ids have already been matched. xUnit
    /// builds a new instance for each test, so every test starts at 0.
    /// </summary>
    private int m_seen;

    /// <summary>Waits until the program has sent these ids in this order (others between them are
    /// passed over) after the ones already seen, and moves past them.</summary>
    private void Sends(ProgramRun r, params MESSAGE_ID[] ids)
    {
        // The lambda assigns at on every poll, so after the wait it holds where the last
        // evaluation stopped.
        int at = m_seen;
        // On a timeout, the failure message lists every id sent since m_seen.
        Assert.True(ProgramRun.WaitFor(() =>
        {
            List<MESSAGE_ID> sent = r.Sent();
            int found = 0;
            // Ids are matched as a subsequence: found moves on only when the sent id equals the
            // next wanted one, while at moves on every step. For example, with m_seen 0, sent [A,
            // B, C] and ids [B], A is skipped and B matches at index 1. The loop then ends with at
            // 2, which leaves C for the next call.
            for (at = m_seen; at < sent.Count && found < ids.Length; at++)
            {
                found += sent[at] == ids[found] ? 1 : 0;
            }
            // With no ids, found is 0 and equals the length at once, so the call passes and m_seen
            // stays where it was.
            return found == ids.Length;
        }), string.Join(",", r.Sent().Skip(m_seen)));
        // Moves the cursor past the last matched id, so ids skipped before it can never be matched
        // by a later call.
        m_seen = at;
    }

    private static string Text(ProgramRun r, string control)
    {
        return r.Field<Control>(control).Text;
    }

    private static T Member<T>(object owner, string name)
    {
        // GetField with NonPublic | Instance finds only fields declared on the runtime type
        // itself, not private fields of its base classes. A wrong name makes GetField return null,
        // and the call then throws NullReferenceException.
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    private static void Until(Func<bool> condition)
    {
        Assert.True(ProgramRun.WaitFor(condition));
    }

    /// <summary>An idle base in the mode, the landline plugged in, headset 1 off the base.</summary>
    private void Idle(ProgramRun r, MODE mode)
    {
        // Idle status in the given mode. The final byte is the one that, in the first test, turns
        // the landline-not-plugged message into the idle caption.
        r.Base(MESSAGE_ID.PC_BASE_STATUS_CFM, (byte)BASE_STATUS.BS_IDLE, 1, (byte)mode, 0, 0, 3, 0, 2, 0, 0, 0, 1);
        r.Base(MESSAGE_ID.PC_HEADSET_STATUS_IND, 1, (byte)HEADSET_STATUS.IDLE, (byte)BATT_STATUS.NORMAL_BATT);
        // The program answers the base status by asking for settings. Consuming that request here
        // keeps later Sends calls from matching it.
        Sends(r, MESSAGE_ID.PC_SETTINGS_REQ);
        // Waiting on the headset caption ensures both reports have been handled before the test
        // goes on.
        Until(() => Text(r, "m_headsetStatus") == Res.IDLE);
    }

    private static void Connected(ProgramRun r, MODE mode, CALL_STATUS landline, CALL_STATUS pcLine)
    {
        r.Base(MESSAGE_ID.PC_BASE_STATUS_IND, (byte)BASE_STATUS.BS_ACTIVE, 1, (byte)mode, 0, 0, 3, 0, 2, 0, 0, 0, 1);
        // The landline's call status goes in the second byte and the PC line's in the fifth; every
        // other byte is the same in all tests.
        r.Base(MESSAGE_ID.PC_CALL_STATUS_IND, 0, (byte)landline, 1, 1, (byte)pcLine, 1, 2, 1, 0, 3, 1, 0);
    }

    private static byte[] Caller(string name, string number)
    {
        // A fixed 64-byte caller record: the name from offset 0 and the number from offset 32,
        // zero-filled. Each part must fit its 32 bytes, or the two run together or CopyTo throws.
        byte[] fields = new byte[64];
        Encoding.ASCII.GetBytes(name).CopyTo(fields, 0);
        Encoding.ASCII.GetBytes(number).CopyTo(fields, 32);
        return fields;
    }

    private static PhoneLogData[] Log(ProgramRun r)
    {
        PhoneLogView view = r.Field<PhoneLogView>("m_historyLogView");
        // Switching to ALL makes Items list every entry whatever filter the program last set, and
        // leaves the view in that mode afterwards.
        view.ChangeModeTo(PhoneLogMode.ALL);
        return view.Items.Cast<PhoneLogData>().ToArray();
    }

    // The base's status; a missing landline reported at connection is cleared when the line is plugged in.
    [Fact]
    public void BaseShowsItsStatusVersionAndHeadsetAndGetsTheHeadsetSettings()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                // PSTN mode with the landline reported absent: the final byte is 0 here and 1 in
                // the indication sent later.
                r.Base(MESSAGE_ID.PC_BASE_STATUS_CFM, (byte)BASE_STATUS.BS_IDLE, 1, (byte)MODE.PSTN, 0, 1, 3, 0, 2, 0, 0, 0, 0);
                // A version payload of 16 zero bytes, then "1.2.3" zero-padded to 16 bytes, then
                // "4" padded to 16. The settings tab is expected to show it as 1v2v3p4.
                r.Base(MESSAGE_ID.PC_VERSION_CFM, new byte[16].Concat(Encoding.ASCII.GetBytes("1.2.3"))
                    .Concat(new byte[11]).Concat(Encoding.ASCII.GetBytes("4")).Concat(new byte[15]).ToArray());
                r.Base(MESSAGE_ID.PC_HEADSET_STATUS_CFM, 1, (byte)HEADSET_STATUS.IDLE, (byte)BATT_STATUS.LOW_BATT);
                // After these reports the program asks for the headset status first and then for
                // settings.
                Sends(r, MESSAGE_ID.PC_HEADSET_STATUS_REQ, MESSAGE_ID.PC_SETTINGS_REQ);
                Control settings = r.Field<Control>("m_settingTab");
                // Find searches the tab's children recursively, and [0] throws if no control has
                // that name.
                Until(() => settings.Controls.Find("m_frmVersion", true)[0].Text == "1v2v3p4");
                Until(() => Text(r, "m_headsetStatus") == Res.LOW_BATTERY);

                // Read only after both waits, so every report above has been applied to these
                // controls.
                Assert.Equal(Res.PSTNMODE, Text(r, "m_modeName"));
                Assert.Equal("4", Text(r, "m_speakerVolume"));
                Assert.Equal("3", Text(r, "m_micVolume"));
                Assert.Equal("1", r.Field<Control>("m_micBtn").Tag.ToString());
                Assert.NotNull(r.Field<PictureBox>("m_batteryImg").Image);
                Control landline = r.Field<Control>("m_PSTN_IMControl");
                Assert.Equal(Res.PSTN_LINE_NOT_PLUGIN, Member<Label>(landline, "m_messageBoard").Text);

                // The same status sent as an indication with the final byte now 1; the landline
                // control's board must switch to the idle caption.
                r.Base(MESSAGE_ID.PC_BASE_STATUS_IND, (byte)BASE_STATUS.BS_IDLE, 1, (byte)MODE.PSTN, 0, 1, 3, 0, 2, 0, 0, 0, 1);
                Until(() => Member<Label>(landline, "m_messageBoard").Text == Res.HeadSetIdle);
            });
        }
    }

    // The popup shows the phone book's name; an unanswered call is logged as missed with the badge.
    [Fact]
    public void RingShowsThePopupWithThePhoneBookNameAndAnUnansweredCallIsMissed()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                // The contact is stored and the tree reloaded before any call, so the program can
                // find the name by the number 5551234.
                MDBController.AddBookData("Ann Lee", "5551234", "", "", "", "1");
                r.Field<PhoneBookTreeView>("m_phoneBookTreeView").GetPhoneBookData(ConstVariable.GetDatabasePath());
                Idle(r, MODE.USB_PSTN);
                LandlinePopupForm popup = r.Field<LandlinePopupForm>("m_popupForm");

                // In USB_PSTN mode a ring makes the program ask the base for its mode before the
                // popup appears.
                r.Base(MESSAGE_ID.PC_RING_IND, 0, (byte)RING_STATUS.RING_ON);
                Sends(r, MESSAGE_ID.PC_MODE_REQ);
                Until(() => popup.Visible);
                // The caller ID carries "ANN", but the popup must show the phone-book name found
                // for the number.
                r.Base(MESSAGE_ID.PC_CALLER_ID_IND, Caller("ANN", "5551234"));
                Until(() => Member<Label>(popup, "m_userNameLabel").Text == "Ann Lee");
                // The LCD board shows three lines: the incoming-call caption, the book name and
                // the number's phone-book label.
                Assert.Equal(Res.IncomingCall + "\nAnn Lee\n" + Res.PhoneNodeHome, Text(r, "m_landlineLcdBoard"));

                // An unanswered ring hides the popup, sets the badge to 1 and logs exactly one
                // MISSED entry named from the book.
                r.Base(MESSAGE_ID.PC_RING_IND, 0, (byte)RING_STATUS.RING_EXPIRE);
                Until(() => !popup.Visible);
                Assert.True(r.Field<Control>("m_badgePic").Visible);
                Assert.Equal("1", Text(r, "m_badgePic"));
                PhoneLogData missed = Assert.Single(Log(r));
                Assert.Equal(PhoneLogMode.MISSED, missed.Mode);
                Assert.Equal("Ann Lee", missed.CallerName);

                // Caller ID that comes before the ring is kept for the missed call.
                r.Base(MESSAGE_ID.PC_CALLER_ID_IND, Caller("BOB RAY", "5559876"));
                r.Base(MESSAGE_ID.PC_RING_IND, 0, (byte)RING_STATUS.RING_ON);
                Until(() => popup.Visible);
                r.Base(MESSAGE_ID.PC_RING_IND, 0, (byte)RING_STATUS.RING_EXPIRE);
                // The badge counts missed calls across calls, so it reads 2 after the second one.
                Until(() => Text(r, "m_badgePic") == "2");
                Assert.Contains(Log(r), l => l.CallerName == "BOB RAY" && l.PhoneNumber == "5559876");
                // The user's close only hides the popup; a shutdown closes it.
                Assert.True(ProgramRun.CloseCancelled(popup, CloseReason.UserClosing));
                Assert.False(ProgramRun.CloseCancelled(popup, CloseReason.WindowsShutDown));
            });
        }
    }

    // A landline call answered from the popup, which brings the window forward where the system can.
    [Fact]
    public void CallIsAnsweredHeldResumedFlashedMutedAndHungUp()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Idle(r, MODE.USB_PSTN);
                r.Base(MESSAGE_ID.PC_RING_IND, 0, (byte)RING_STATUS.RING_ON);
                Sends(r, MESSAGE_ID.PC_MODE_REQ);
                Button hold = r.Field<Button>("m_holdBtn");
                // While ringing, the hold button carries the mute caption. Clicking it asks the
                // base to mute the ringer and disables the button.
                Until(() => hold.Text == Res.PSTN_MUTE_BTN);
                r.Call("m_holdBtn_Click", hold, EventArgs.Empty);
                Sends(r, MESSAGE_ID.PC_RINGER_MUTE_REQ);
                Assert.False(hold.Enabled);

                LandlinePopupForm popup = r.Field<LandlinePopupForm>("m_popupForm");
                // The popup's answer handler is private, so it is invoked by reflection with a
                // null sender.
                typeof(LandlinePopupForm).GetMethod("m_AnswerBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(popup, new object[] { null, EventArgs.Empty });
                // Answering first asks for the mode; only after the base confirms PSTN does the
                // program take the line off-hook.
                Sends(r, MESSAGE_ID.PC_MODE_REQ);
                r.Base(MESSAGE_ID.PC_MODE_CFM, (byte)MODE.PSTN);
                Sends(r, MESSAGE_ID.PC_HS_OFFHOOK_REQ);
                Connected(r, MODE.PSTN, CALL_STATUS.LINE_CONNECTED, CALL_STATUS.LINE_FREE);
                // The connection report gives the button back its hold caption and re-enables it.
                Until(() => hold.Text == Res.PSTN_HOLD_BTN && hold.Enabled);

                // Hold toggles: the first click sends HOLD_LINE_REQ and shows the resume caption.
                // The second click resumes by going off-hook again and restores the hold caption.
                r.Call("m_holdBtn_Click", hold, EventArgs.Empty);
                Sends(r, MESSAGE_ID.PC_HOLD_LINE_REQ);
                Assert.Equal(Res.ResumeBtn, hold.Text);
                r.Call("m_holdBtn_Click", hold, EventArgs.Empty);
                Sends(r, MESSAGE_ID.PC_HS_OFFHOOK_REQ);
                Assert.Equal(Res.PSTN_HOLD_BTN, hold.Text);

                // The popup's mute on a waiting call mutes the microphone and leaves the call up.
                r.Base(MESSAGE_ID.PC_CALL_WAITING_IND, Caller("BOB RAY", "5559876"));
                Until(() => Member<Label>(popup, "m_userNameLabel").Text == "BOB RAY");
                typeof(LandlinePopupForm).GetMethod("m_muteBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(popup, new object[] { null, EventArgs.Empty });
                // The popup's mute sends a headset mute, and the unchanged hold caption shows the
                // call was not put on hold.
                Sends(r, MESSAGE_ID.PC_HS_MUTE_REQ);
                Assert.Equal(Res.PSTN_HOLD_BTN, hold.Text);

                // These four handlers must send in this order: flash, microphone mute, speaker
                // mute, and then on-hook, since the dial button hangs up a call in progress.
                r.Call("m_flashBtn_Click", r.Field<Control>("m_flashBtn"), EventArgs.Empty);
                r.Call("m_micBtn_Click", r.Field<Control>("m_micBtn"), EventArgs.Empty);
                r.Call("m_speakerBtn_Click", r.Field<Control>("m_speakerBtn"), EventArgs.Empty);
                r.Call("m_dialBtn_Click", r.Field<Control>("m_dialBtn"), EventArgs.Empty);
                Sends(r, MESSAGE_ID.PC_FLASH_REQ, MESSAGE_ID.PC_HS_MUTE_REQ, MESSAGE_ID.PC_HS_SPK_MUTE_REQ, MESSAGE_ID.PC_HS_ONHOOK_REQ);
                Connected(r, MODE.PSTN, CALL_STATUS.LINE_FREE, CALL_STATUS.LINE_FREE);
                // Once both lines are reported free, the person label shows the call-ended
                // caption.
                Until(() => Text(r, "m_personName") == Res.CALL_ENDED);
            });
        }
    }

    // A typed number with a pause, then digits typed during the call go out as they are.
    [Fact]
    public void TypedNumberWithPauseIsDialledLoggedAndDigitsTypedInTheCallFollow()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Idle(r, MODE.PSTN);
                ComboBox box = r.Field<ComboBox>("m_recentCB");
                // The box's Enter handler runs first, as when the user clicks into it before
                // typing.
                r.Call("m_SearchTB_Enter", box, EventArgs.Empty);
                // With no home area code set, formatting drops only the leading 1.
                box.Text = "1-555-123-4567";
                r.Call("m_formatNumberBtn_Click", null, EventArgs.Empty);
                // Only the dashes and the leading 1 are gone from "1-555-123-4567".
                Assert.Equal("5551234567", box.Text);
                box.Text = string.Empty;
                // The keypad handler reads the key from the sender's Tag: 5 types "5" and 11 types
                // "#".
                Button key = new Button { Tag = 5 };
                r.Call("button31_Click", key, EventArgs.Empty);
                // Pressed while idle, the hold button adds the pause letter, which is why the box
                // reads "5P#".
                r.Call("m_holdBtn_Click", r.Field<Button>("m_holdBtn"), EventArgs.Empty);
                key.Tag = 11;
                r.Call("button31_Click", key, EventArgs.Empty);
                Assert.Equal("5P#", box.Text);
                // Return dials: the program goes on-hook and then off-hook, and once connected
                // sends the typed number as DTMF.
                r.Call("m_recentCB_KeyUp", box, new KeyEventArgs(Keys.Return));
                Sends(r, MESSAGE_ID.PC_HS_ONHOOK_REQ, MESSAGE_ID.PC_HS_OFFHOOK_REQ);
                Connected(r, MODE.PSTN, CALL_STATUS.LINE_CONNECTED, CALL_STATUS.LINE_FREE);
                Sends(r, MESSAGE_ID.PC_DTMF_REQ);
                // Checks the raw DTMF report that was written to the USB output file, matched by
                // its leading bytes.
                Assert.Contains(File.ReadAllLines(r.StubFile("usb.out")), l => l.StartsWith("01-00-01-02-26-00-26-00-35-05-23-00-"));
                // The outgoing call is logged once, with the pause and the # kept in its number.
                Assert.Equal("5P#", Assert.Single(Log(r), l => l.Mode == PhoneLogMode.OUT).PhoneNumber);

                // During a call, clearing the box and then typing "5" and "55" must produce two
                // DTMF requests, one for each digit added.
                box.Text = string.Empty;
                box.Text = "5";
                box.Text = "55";
                Sends(r, MESSAGE_ID.PC_DTMF_REQ, MESSAGE_ID.PC_DTMF_REQ);
            });
        }
    }

    // A call dialled with the number box empty is logged once, at hang-up, with the digits keyed in it.
    [Fact]
    public void DigitsKeyedAfterDiallingWithAnEmptyBoxAreLoggedOnceAtHangUp()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Idle(r, MODE.PSTN);
                // With the box empty, dialling only takes the line off-hook.
                r.Call("m_dialBtn_Click", r.Field<Control>("m_dialBtn"), EventArgs.Empty);
                Sends(r, MESSAGE_ID.PC_HS_OFFHOOK_REQ);
                Connected(r, MODE.PSTN, CALL_STATUS.LINE_CONNECTED, CALL_STATUS.LINE_FREE);
                // Waits for the program's own connected flag, so the keyed digit is treated as
                // in-call and goes out as DTMF.
                Until(() => r.Field<StatusCollection>("m_statusCollection").m_isPSTNLineConnected);
                r.Call("button31_Click", new Button { Tag = 7 }, EventArgs.Empty);
                Sends(r, MESSAGE_ID.PC_DTMF_REQ);
                // The base hangs up; only then is the call logged, with the keyed digit as its
                // number, and Single proves it is logged once.
                Connected(r, MODE.PSTN, CALL_STATUS.LINE_FREE, CALL_STATUS.LINE_FREE);
                Until(() => Log(r).Any(l => l.PhoneNumber == "7"));
                Assert.Equal(PhoneLogMode.OUT, Assert.Single(Log(r)).Mode);
            });
        }
    }

    // A number picked from the phone book keeps its contact's name, however it is written there.
    [Fact]
    public void NumberPickedFromThePhoneBookIsDialledWithItsName()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Idle(r, MODE.PSTN);
                // Picks a number the way the phone book does, passing the number and its contact
                // name.
                r.Call("GetPhoneNumberEventHandler", "(555) 123-4567", "Ann Lee");
                r.Call("m_dialBtn_Click", r.Field<Control>("m_dialBtn"), EventArgs.Empty);
                Sends(r, MESSAGE_ID.PC_HS_OFFHOOK_REQ);

                // The LCD shows the calling caption, the name, and the number rewritten from
                // "(555) 123-4567" to 555-123-4567.
                Assert.Equal(Res.CallingNumber + "\nAnn Lee\n555-123-4567", Text(r, "m_landlineLcdBoard"));
                // The entry is logged at dial time, before the line connects, and carries the
                // contact's name.
                Assert.Equal("Ann Lee", Assert.Single(Log(r)).CallerName);
                Connected(r, MODE.PSTN, CALL_STATUS.LINE_CONNECTED, CALL_STATUS.LINE_FREE);
                // Once connected, the picked number goes out as DTMF.
                Sends(r, MESSAGE_ID.PC_DTMF_REQ);
            });
        }
    }

    // The landline is answered over a Skype call, the base toggles back and the Skype call
    // resumes, the hold button toggles to the landline again.
    [Fact]
    public void LinesToggleBetweenTheLandlineAndASkypeCall()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Idle(r, MODE.USB_PSTN);
                // A line appended to skype.in rings Skype call 1 from alice; the wait makes sure
                // the program has queued it.
                ProgramRun.Append(r.StubFile("skype.in"), "ring 1 alice Alice Smith");
                Until(() => r.Field<StatusCollection>("m_statusCollection").m_IncomingOrderList.Count > 0);
                // A connected PC line makes the program answer the Skype call, seen as "answer 1"
                // at the end of skype.out.
                Connected(r, MODE.USB_PSTN, CALL_STATUS.LINE_FREE, CALL_STATUS.LINE_CONNECTED);
                string skype = r.StubFile("skype.out");
                Until(() => File.ReadAllText(skype).EndsWith("answer 1\n"));

                r.Base(MESSAGE_ID.PC_RING_IND, 0, (byte)RING_STATUS.RING_ON);
                Until(() => Text(r, "m_holdBtn") == Res.PSTN_MUTE_BTN);
                // With a Skype call up and the landline ringing, dialling asks the base to toggle
                // lines instead of going off-hook.
                r.Call("m_dialBtn_Click", r.Field<Control>("m_dialBtn"), EventArgs.Empty);
                Sends(r, MESSAGE_ID.PC_TOGGLE_LINE_REQ);
                // The toggle confirm with 0 then 1 puts Skype call 1 on hold and shows the
                // landline mode name.
                r.Base(MESSAGE_ID.PC_TOGGLE_LINE_CFM, (byte)BOOL.CMW_TRUE, 0, 1);
                Until(() => File.ReadAllText(skype).EndsWith("hold 1\n"));
                Assert.Equal(Res.PSTNMODE, Text(r, "m_modeName"));

                // The reverse confirm resumes the Skype call and shows the PC mode. The hold
                // button then carries the resume caption, and clicking it toggles lines again.
                r.Base(MESSAGE_ID.PC_TOGGLE_LINE_CFM, (byte)BOOL.CMW_TRUE, 1, 0);
                Until(() => File.ReadAllText(skype).EndsWith("resume 1\n"));
                Assert.Equal(Res.PCMODE, Text(r, "m_modeName"));
                Assert.Equal(Res.ResumeBtn, Text(r, "m_holdBtn"));
                r.Call("m_holdBtn_Click", r.Field<Button>("m_holdBtn"), EventArgs.Empty);
                Sends(r, MESSAGE_ID.PC_TOGGLE_LINE_REQ);
            });
        }
    }

    // A toggle to the landline names the landline mode even when no dial follows it (headset on the
    // base); a number picked in lifter mode shows the two captions on two lines.
    [Fact]
    public void ToggleToTheLandlineNamesItsModeAndLifterCaptionsTakeTwoLines()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Idle(r, MODE.USB_PSTN);
                // Charging means headset 1 is sitting on the base.
                r.Base(MESSAGE_ID.PC_HEADSET_STATUS_IND, 1, (byte)HEADSET_STATUS.CHARGING, (byte)BATT_STATUS.NORMAL_BATT);
                r.Call("GetPhoneNumberEventHandler", "5551234", "");
                // The toggle confirm arrives with no dial before it; the person label must still
                // change and the landline mode be named.
                r.Base(MESSAGE_ID.PC_TOGGLE_LINE_CFM, (byte)BOOL.CMW_TRUE, 0, 1);
                Until(() => Text(r, "m_personName") == Res.Headset_Unhooked1);
                Assert.Equal(Res.PSTNMODE, Text(r, "m_modeName"));

                // Lifter mode with the landline connected, which the program shows as the headset
                // in use.
                r.Base(MESSAGE_ID.PC_BASE_STATUS_IND, (byte)BASE_STATUS.BS_ACTIVE, 1, (byte)MODE.LIFTER, 1, 0, 3, 0, 2, 0, 0, 0, 1);
                r.Base(MESSAGE_ID.PC_CALL_STATUS_IND, 0, (byte)CALL_STATUS.LINE_CONNECTED, 1, 1, 1, 0, 2, 1, 0, 3, 1, 0);
                Until(() => Text(r, "m_headsetStatus") == Res.HeadSetInUse);
                r.Call("GetPhoneNumberEventHandler", "5551234", "");
                // In lifter mode, a picked number replaces the LCD text with the two lifter
                // captions on separate lines.
                Assert.Equal(Res.LifterModeCaption1 + "\n" + Res.LifterModeCaption2, Text(r, "m_landlineLcdBoard"));
            });
        }
    }
}
