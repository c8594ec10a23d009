/*
 * Drives the softphone controls end to end against host files. Each test instance points
 * WELRELIX_STUBS at its own temp folder and appends host events to a *.in file there. It then
 * pumps the message loop until the control raises the expected events, and checks the requests the
 * control wrote to the matching *.out file. The constructor installs a context that posts to this
 * thread, so posted work runs only inside Pump's DoEvents calls. Dispose restores the context and
 * the variable and deletes the folder, and tests that clear the variable check what a control does
 * when no host answers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VelvoNix;
using VelvoNix.ImControl;
using Xunit;

namespace WELRELIX.Tests
{
    /// <summary>
    /// The Skype, Lync and iTunes stand-ins driven through the controls, as MainForm joins them. The
    /// test thread is the UI thread: it pumps messages while it waits.
    /// </summary>
    public class SoftphoneTests : IDisposable
    {
        /// <summary>
        /// Captured at construction so Dispose can put back whatever the variable held, null
        /// included.
        /// </summary>
        private readonly string m_oldFolder = Environment.GetEnvironmentVariable("WELRELIX_STUBS");
        private readonly SynchronizationContext m_oldContext = SynchronizationContext.Current;
        /// <summary>
        /// A GUID in N format gives every test instance its own folder, so tests never share host
        /// or request files.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public SoftphoneTests()
        {
            Directory.CreateDirectory(m_folder);
            Environment.SetEnvironmentVariable("WELRELIX_STUBS", m_folder);
            // Installed after the variable is set, so the test body runs with it current; anything
            // posted through it runs only when Pump calls DoEvents on this thread.
            SynchronizationContext.SetSynchronizationContext(new ThreadContext());
        }

        public void Dispose()
        {
            SynchronizationContext.SetSynchronizationContext(m_oldContext);
            Environment.SetEnvironmentVariable("WELRELIX_STUBS", m_oldFolder);
            // The recursive delete removes the host and request files the test created along with
            // the folder.
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// Posts to the test thread, as the UI thread's context does in the program. Mono's own
        /// WindowsFormsSynchronizationContext posts to whichever thread used it first.
        /// </summary>
        private class ThreadContext : SynchronizationContext
        {
            /// <summary>
            /// BeginInvoke marshals onto the thread that owns this control's handle, so the context
            /// must be constructed on the test thread.
            /// </summary>
            private readonly Control m_control = new Control();

            public ThreadContext()
            {
                // Without CreateControl there is no handle yet, and BeginInvoke on a control with
                // no handle throws.
                m_control.CreateControl();
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                // Only Post is overridden; Send keeps the base behaviour of running the callback
                // synchronously on the calling thread.
                m_control.BeginInvoke(d, state);
            }
        }

        /// <summary>
        /// Runs the message loop in 10 ms steps until done holds or 10 seconds pass, then checks
        /// done once more so a condition met on the last pump still counts; false means the wait
        /// timed out.
        /// </summary>
        private static bool Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        private void Host(string file, string line)
        {
            // The line is appended to the named host file in this test's folder, where the control
            // under test picks it up as an incoming event.
            ProgramRun.Append(Path.Combine(m_folder, file), line);
        }

        private string[] Requests(string file)
        {
            string path = Path.Combine(m_folder, file);
            // A control that sent nothing leaves no file, so an empty array means no requests.
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        [Fact]
        public void SkypeCallRingsIsAnsweredHeldResumedAndEndsWhenTheFarEndHangsUp()
        {
            SkypeIMControl skype = new SkypeIMControl();
            int ready = 0, ringing = 0, started = 0, held = 0, ended = 0;
            object endedTag = null;
            skype.OnReady += s => ready++;
            skype.OnIncomingCallRinging += s => ringing++;
            skype.OnCallStarted += s => started++;
            skype.OnAllCallHeld += s => held++;
            // Tag is read inside the handler because at that moment it holds the ended call's
            // display name.
            skype.OnCallEnded += s => { ended++; endedTag = skype.Tag; };

            skype.LoadSkype();
            Assert.True(Pump(() => ready == 1));
            // After the id and the handle, the rest of the line is expected to become the display
            // name later seen in Tag.
            Host("skype.in", "ring 1 alice Alice Smith");
            Assert.True(Pump(() => ringing == 1));
            Assert.True(skype.Answer_Call_IF_Existence());
            Assert.True(Pump(() => started == 1));
            // ResumeCurrentCall toggles: on an active call it asks for hold, which raises
            // OnAllCallHeld, and the next call resumes and raises OnCallStarted a second time.
            skype.ResumeCurrentCall();
            Assert.True(Pump(() => held == 1));
            skype.ResumeCurrentCall();
            Assert.True(Pump(() => started == 2));
            Host("skype.in", "hangup 1");
            Assert.True(Pump(() => ended == 1));

            Assert.Equal("Alice Smith", endedTag);
            Assert.True(skype.IsAllCallOff());
            // The request log must also show the ringtone silenced before the answer, in exactly
            // this order.
            Assert.Equal(new[] { "attach 8", "ringtone 1 off", "answer 1", "hold 1", "resume 1" }, Requests("skype.out"));
        }

        [Fact]
        public void SkypeRingDeclinedIsRefusedAndRingDroppedByCallerExpires()
        {
            SkypeIMControl skype = new SkypeIMControl();
            int ready = 0;
            string refused = null, expired = null;
            skype.OnReady += s => ready++;
            skype.OnIncomingCallRefused += s => refused = (string)skype.Tag;
            skype.OnIncomingCallExpired += s => expired = (string)skype.Tag;
            skype.LoadSkype();
            Assert.True(Pump(() => ready == 1));

            // A ring with only a number and no display name is expected to use the number itself
            // as the contact name.
            Host("skype.in", "ring 1 +15550100");
            Assert.True(Pump(() => skype.CurrentContactName == "+15550100"));
            // Declining while it rings raises OnIncomingCallRefused, whereas a ring the far end
            // hangs up before any answer raises OnIncomingCallExpired.
            skype.DeclineIncomingCall();
            Assert.True(Pump(() => refused != null));
            Host("skype.in", "ring 2 bob Bob");
            Host("skype.in", "hangup 2");
            Assert.True(Pump(() => expired != null));

            Assert.Equal("+15550100", refused);
            Assert.Equal("Bob", expired);
        }

        [Fact]
        public void SkypeNotRunningLogsOut()
        {
            // With WELRELIX_STUBS unset the control reaches no host, so it must raise OnLogout and
            // never OnReady.
            Environment.SetEnvironmentVariable("WELRELIX_STUBS", null);
            SkypeIMControl skype = new SkypeIMControl();
            int ready = 0, logout = 0;
            skype.OnReady += s => ready++;
            skype.OnLogout += s => logout++;

            skype.LoadSkype();

            Assert.True(Pump(() => logout == 1));
            Assert.Equal(0, ready);
            Assert.True(skype.IsAllCallOff());
        }

        [Fact]
        public void LyncCallRingsIsAnsweredHeldResumedAndEndsWhenTheFarEndHangsUp()
        {
            LyncIMControl lync = new LyncIMControl();
            // Reading Handle creates the control's window on this thread before InitLync runs.
            IntPtr handle = lync.Handle;
            int ringing = 0, started = 0, held = 0, ended = 0;
            lync.OnIncomingCallRinging += s => ringing++;
            lync.OnCallStarted += s => started++;
            lync.OnAllCallHeld += s => held++;
            lync.OnCallEnded += s => Interlocked.Increment(ref ended);

            lync.InitLync();
            Host("lync.in", "ring 7 Bob Jones");
            Assert.True(Pump(() => ringing == 1));
            Assert.True(lync.Answer_Call_IF_Existence());
            Assert.True(Pump(() => started > 0));
            // Counters are reset and the waits use greater-than because each step may raise its
            // event more than once; each wait only looks for a new one.
            held = 0;
            lync.ResumeCurrentCall();
            Assert.True(Pump(() => held > 0));
            started = 0;
            lync.ResumeCurrentCall();
            Assert.True(Pump(() => started > 0));
            Host("lync.in", "hangup 7");
            // One end when the call drops, one when its conversation closes, as MainForm counts them.
            Assert.True(Pump(() => ended == 2));

            Assert.Equal("Bob Jones", lync.Tag);
            Assert.True(lync.IsAllCallOff());
            Assert.Equal(new[] { "accept 7", "hold 7", "retrieve 7" }, Requests("lync.out"));
        }

        [Fact]
        public void LyncNotRunningLogsOut()
        {
            Environment.SetEnvironmentVariable("WELRELIX_STUBS", null);
            LyncIMControl lync = new LyncIMControl();
            IntPtr handle = lync.Handle;
            int logout = 0;
            lync.OnLogout += s => logout++;

            lync.InitLync();

            // Checked without pumping, so OnLogout has to be raised during InitLync itself.
            Assert.Equal(1, logout);
            Assert.True(lync.IsAllCallOff());
        }

        [Fact]
        public void RingWithITunesPlayingPausesItOnce()
        {
            string player = Path.Combine(m_folder, "iTunes");
            // A copy of sleep under the player's name gives a running process of that name for
            // StopiTune to find, lasting 60 seconds.
            File.Copy("/bin/sleep", player);
            Process iTunes = Process.Start(player, "60");
            try
            {
                // Reports the player as playing, so the first StopiTune sends exactly one
                // PlayPause.
                Host("itunes.in", "play");
                // A second ring finds the player paused and must not start it again.
                IMControl.StopiTune();
                IMControl.StopiTune();

                Assert.Equal(new[] { "PlayPause" }, Requests("itunes.out"));
            }
            finally
            {
                // Killing and waiting ensures the process has exited before Dispose deletes the
                // folder that holds its executable.
                iTunes.Kill();
                iTunes.WaitForExit();
            }
        }
    }
}
