using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BranoRo;
using UsbLibrary;
using VelvoNix;
using VelvoNix.Properties;
using VelvoNix.SettingControl;
using Xunit;

// Jobs of the program as a whole: its start, arguments, tray, settings, update and test mode.
public class AppJobTests
{
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    // A work folder of an earlier version is moved in; its phone book and recent numbers are
    // loaded; a second start keeps every file it finds.
    [Fact]
    public void StartMovesTheOldFolderLoadsItsDataAndASecondStartKeepsTheFiles()
    {
        using (ProgramRun run = new ProgramRun(false))
        {
            File.WriteAllBytes(ConstVariable.GetDatabasePath(), Resources.PhoneBook);
            MDBController.AddBookData("Ann Lee", "", "", "5551234", "", "1");
            MDBController.Execute("INSERT INTO CallLog (CallerName, PhoneNumber, CallTime, LogType) VALUES (?, ?, ?, ?)",
                "", "5550000", DateTime.Now, (int)PhoneLogMode.OUT);
            Directory.Move(ConstVariable.GetWorkFolderWithoutCreate(), ConstVariable.GetOldWorkFolderWithoutCreate());
            Action<ProgramRun> loaded = r =>
            {
                Assert.NotNull(r.Field<PhoneBookTreeView>("m_phoneBookTreeView").GetContactTreeNode("Ann Lee", "5551234"));
                Assert.Contains("5550000", r.Field<ComboBox>("m_recentCB").Items.Cast<string>());
            };
            run.Run(loaded);
            Assert.False(Directory.Exists(ConstVariable.GetOldWorkFolderWithoutCreate()));
            File.WriteAllText(ConstVariable.GetSettingPath(), "<Content><m_RingerToneCbo>3</m_RingerToneCbo></Content>");
            string[] files = Directory.GetFiles(ConstVariable.GetWorkFolder());
            DateTime[] written = files.Select(File.GetLastWriteTimeUtc).ToArray();
            run.Run(loaded);
            Assert.Equal(written, files.Select(File.GetLastWriteTimeUtc));
        }
    }

    // -version shows the version in a message box and starts nothing else.
    [Fact]
    public void VersionArgumentShowsTheVersionInABox()
    {
        using (new ProgramRun(false))
        {
            string text = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // Mono's message box is a form that keeps its text in a field.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                Application.Idle -= idle;
                text = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
                box.Close();
            };
            Application.Idle += idle;
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "-Version" } });
            Assert.Equal(ConstVariable.SoftwareVersion, text);
            Assert.False(Directory.Exists(ConstVariable.GetWorkFolderWithoutCreate()));
        }
    }

    // LEFT TOP places the window; when the voice device fails after an unplug, the program
    // starts itself again at its position (the test host's exe here, which the test ends) and quits.
    [Fact]
    public void PositionArgumentsPlaceTheWindowWhereAFailedVoiceDeviceRestartsIt()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                Assert.Equal(new[] { 100, 50 }, new[] { r.Form.Left, r.Form.Top });
                File.Delete(r.StubFile("usb.in"));
                Assert.True(ProgramRun.WaitFor(() => r.Field<bool>("m_hasEverBeenUnplugin")));
                // The base's status reaches the handler while its sound device is gone.
                byte[] status = { 1, 0, 2, 1, (byte)MESSAGE_ID.PC_BASE_STATUS_CFM, 0, 18, 0, 2, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 1 };
                r.Call("m_usbHidHandle_OnDataRecieved", null, new DataRecievedEventArgs(status));
                Assert.Equal(new[] { Application.ExecutablePath + " 100 50" }, EndChildren(Application.ExecutablePath).Select(c => c.Substring(c.IndexOf(' ') + 1)));
                Assert.True(r.Form.IsDisposed);
            }, "100", "50");
        }
    }

    // Closing hides the window to the tray; the tray's Show and a click, or the
    // message a second start sends, bring it back; Quit ends the program and takes the tray icon down.
    [Fact]
    public void CloseHidesToTheTrayFromWhereItIsShownAndQuitEnds()
    {
        using (ProgramRun run = new ProgramRun(false))
        {
            bool trayIconGone = false;
            run.Run(r =>
            {
                r.Field<NotifyIcon>("m_notifyIcon").Disposed += (sender, e) => trayIconGone = true;
                r.Call("m_minimizeBtn_Click", null, EventArgs.Empty);
                Assert.False(r.Form.Visible);
                r.Call("m_showToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(r.Form.Visible);
                r.Form.Close();
                Assert.False(r.Form.Visible);
                Assert.False(ProgramRun.CloseCancelled(r.Form, CloseReason.WindowsShutDown));
                r.Call("m_notifyIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(r.Form.Visible);
                r.Form.Hide();
                r.Call("WndProc", Message.Create(r.Form.Handle, 0xFA0, IntPtr.Zero, IntPtr.Zero));
                Assert.True(r.Form.Visible);
            });
            Assert.True(run.Form.IsDisposed);
            Assert.True(trayIconGone);
        }
    }

    // A page is shown; Apply saves the settings and sends them to the base, as the next
    // connection does, and the next ring plays on the chosen PC speaker; leaving the tab undoes what
    // was not applied, the chosen PC speaker too.
    [Fact]
    public void AppliedSettingsAreSavedAndSentAndUnappliedOnesUndone()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            run.Run(r =>
            {
                SettingTab tab = r.Field<SettingTab>("m_settingTab");
                r.Call("m_settingsBtn_Click", null, EventArgs.Empty);
                TabCall(r, "m_settingTabBtn_Click", Tab<Label>(r, "m_LandlineBtn"));
                Assert.True(Tab<Panel>(r, "m_LandlinePanel").Visible);
                // The stand-in lists the PC's speakers, then its headphones.
                List<Guid> devices = Tab<List<Guid>>(r, "m_deviceGuidList");
                ComboBox speakers = Tab<ComboBox>(r, "m_pcSpeakerList");
                speakers.SelectedIndex = 1;
                Tab<ComboBox>(r, "m_RingerToneCbo").SelectedIndex = 3;
                Tab<ComboBox>(r, "m_RingerVolumeCbo").SelectedIndex = 5;
                TabCall(r, "m_ApplyBtn_Click");
                Assert.Contains("<m_RingerToneCbo>3</m_RingerToneCbo>", File.ReadAllText(ConstVariable.GetSettingPath()));
                r.Base(MESSAGE_ID.PC_BASE_STATUS_CFM, (byte)BASE_STATUS.BS_IDLE, 1, (byte)MODE.PSTN, 0, 0, 3, 0, 2, 0, 0, 0, 1);
                Assert.True(ProgramRun.WaitFor(() => File.ReadLines(r.StubFile("usb.out")).Count(l => l.StartsWith("01-00-01-02-"
                    + ((int)MESSAGE_ID.PC_SETTINGS_REQ).ToString("X2")) && l.Split('-')[12] == "03" && l.Split('-')[13] == "05") == 2));
                r.Base(MESSAGE_ID.PC_RING_IND, 0, (byte)RING_STATUS.RING_ON);
                Assert.True(ProgramRun.WaitFor(() => File.Exists(r.StubFile("sound.out"))
                    && File.ReadAllText(r.StubFile("sound.out")).Contains("Ringer.wav on Headphones (PC)")));
                speakers.SelectedIndex = 0;
                Tab<ComboBox>(r, "m_DialModeCbo").SelectedIndex = 1;
                r.Call("m_softPhoneBtn_Click", null, EventArgs.Empty);
                Assert.Equal(0, Tab<ComboBox>(r, "m_DialModeCbo").SelectedIndex);
                Assert.Equal(devices[1], tab.PlayBackDeviceGuid);
            });
        }
    }

    // A check that cannot reach the server says so; a newer version.xml offers the update,
    // whose installer is downloaded, MD5-checked and run once the program has closed.
    [Fact]
    public void UpdateIsCheckedDownloadedAndItsInstallerRunAfterClosing()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string link = "http://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        string oldLink = ConstVariable.UpdateLink;
        ConstVariable.UpdateLink = link + "version.xml";
        HttpListener server = new HttpListener();
        server.Prefixes.Add(link);
        using (ProgramRun run = new ProgramRun(false))
        {
            string installed = run.StubFile("installed");
            byte[] setup = Encoding.ASCII.GetBytes("#!/bin/sh\necho > " + installed + "\n");
            string md5 = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(setup)).Replace("-", "");
            byte[] version = Encoding.UTF8.GetBytes("<Root><Version>9.9.9.9</Version><Description>New</Description><Url>" + link
                + "Setup.exe</Url><CheckSum>" + md5 + "</CheckSum></Root>");
            try
            {
                run.Run(r =>
                {
                    r.Call("m_settingsBtn_Click", null, EventArgs.Empty);
                    RichTextBox label = Tab<RichTextBox>(r, "m_UpdateVersionLbl");
                    TabCall(r, "m_CheckNowBtn_Click");
                    Assert.True(ProgramRun.WaitFor(() => label.Text == Resources.SoftwareCheckFailure));
                    server.Start();
                    new Thread(() => Serve(server, version, setup)) { IsBackground = true }.Start();
                    TabCall(r, "m_CheckNowBtn_Click");
                    Assert.True(ProgramRun.WaitFor(() => label.Text.StartsWith("Version 9.9.9 ")));
                    TabCall(r, "m_UpdateBtn_Click");
                    Assert.True(ProgramRun.WaitFor(() => label.Text == string.Format(Resources.SoftwareUpdateSuccessfully, "9.9.9")));
                    // A download has no execute bit here; Windows runs an .exe without one.
                    Process.Start("chmod", "+x " + ConstVariable.SoftwareUpdateFilePath).WaitForExit();
                    TabCall(r, "m_YesBtn_Click");
                    Assert.True(r.Form.IsDisposed);
                });
                Assert.True(SpinWait.SpinUntil(() => File.Exists(installed), 10000));
            }
            finally
            {
                server.Close();
                ConstVariable.UpdateLink = oldLink;
            }
        }
    }

    // Any other argument opens test mode: the decoded messages are listed and saved, and a
    // firmware file goes to the base block by block as the base replies.
    [Fact]
    public void TestModeSendsFirmwareBlockByBlockAndSavesTheLog()
    {
        using (ProgramRun run = new ProgramRun(true))
        {
            string firmware = run.StubFile("patch.bin");
            string log = run.StubFile("log.txt");
            File.WriteAllBytes(firmware, new byte[65536]);
            run.Run(r =>
            {
                Assert.True(r.Field<Button>("button44").Visible);
                r.Call("button44_Click", null, EventArgs.Empty);
                // A size the base's 16-bit field cannot hold fails before anything is sent.
                Answer(r.Field<FileDialog>("openFileDialog1"), firmware);
                r.Call("button32_Click", null, EventArgs.Empty);
                Assert.Equal("Firmware upgrade unsucessful", r.Field<Label>("m_firmwareUpgradeLabel").Text);
                Assert.DoesNotContain(MESSAGE_ID.PC_PATCH_REQ, r.Sent());
                r.Call("m_firmwareUpdateOk_Click", null, EventArgs.Empty);
                File.WriteAllBytes(firmware, new byte[60]);
                Answer(r.Field<FileDialog>("openFileDialog1"), firmware);
                r.Call("button32_Click", null, EventArgs.Empty);
                Assert.True(ProgramRun.WaitFor(() => r.Sent().Contains(MESSAGE_ID.PC_PATCH_REQ)));
                r.Base(MESSAGE_ID.PC_PATCH_CFM, 1);
                for (byte block = 0; block < 2; block++)
                {
                    Assert.True(ProgramRun.WaitFor(() => r.Sent().Count(id => id == MESSAGE_ID.PC_PATCH_IND) == block + 1));
                    r.Base(MESSAGE_ID.PC_PATCH_RES, block, 0, 1);
                }
                // The finish wait has no timeout, so its reply is sent whatever the check finds.
                bool waiting = ProgramRun.WaitFor(() => r.Field<Thread>("m_workingThread")?.Name == "PC_PATCH_FINISH_IND");
                r.Base(MESSAGE_ID.PC_PATCH_FINISH_IND, 1);
                Assert.True(waiting);
                Assert.True(ProgramRun.WaitFor(() => r.Field<Label>("m_firmwareUpgradeLabel").Text == "Firmware upgrade successful."));
                Assert.Contains(MESSAGE_ID.PC_RESET_REQ, r.Sent());
                Answer(r.Field<FileDialog>("saveFileDialog1"), log);
                r.Call("button46_Click", null, EventArgs.Empty);
            }, "test");
            string saved = File.ReadAllText(log);
            Assert.Contains("Receive [PC_PATCH_CFM] Result=CMW_TRUE", saved);
            Assert.Contains("[PC_PATCH_RES] Result=CMW_TRUE BlockID=1", saved);
        }
    }

    #region Helpers

    private static T Tab<T>(ProgramRun run, string name)
    {
        return (T)typeof(SettingTab).GetField(name, Private).GetValue(run.Field<SettingTab>("m_settingTab"));
    }

    private static void TabCall(ProgramRun run, string handler, object sender = null)
    {
        typeof(SettingTab).GetMethod(handler, Private).Invoke(run.Field<SettingTab>("m_settingTab"), new[] { sender, EventArgs.Empty });
    }

    /// <summary>
    /// Fills in and accepts the next showing of a Mono file dialog, opened on the file's own folder:
    /// Open can hang while the dialog still lists a large folder.
    /// </summary>
    private static void Answer(FileDialog dialog, string path)
    {
        dialog.InitialDirectory = Path.GetDirectoryName(path);
        EventHandler idle = null;
        idle = (sender, e) =>
        {
            Control name = (Control)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog);
            if (!name.Visible)
                return;
            Application.Idle -= idle;
            name.Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
        };
        Application.Idle += idle;
    }

    private static void Serve(HttpListener server, byte[] version, byte[] setup)
    {
        try
        {
            while (true)
            {
                HttpListenerContext context = server.GetContext();
                byte[] body = context.Request.Url.AbsolutePath.EndsWith("version.xml") ? version : setup;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
        catch (HttpListenerException)
        {
            // The server was closed.
        }
    }

    /// <summary>Ends the processes this one started that run the exe and returns their command lines.</summary>
    private static List<string> EndChildren(string exe)
    {
        List<string> commands = new List<string>();
        string self = Process.GetCurrentProcess().Id.ToString();
        foreach (string folder in Directory.GetDirectories("/proc"))
        {
            try
            {
                string stat = File.ReadAllText(Path.Combine(folder, "stat"));
                string command = File.ReadAllText(Path.Combine(folder, "cmdline")).Replace('\0', ' ').Trim();
                if (stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] != self || !command.Contains(exe))
                    continue;
                commands.Add(command);
                Process.GetProcessById(int.Parse(Path.GetFileName(folder))).Kill();
            }
            catch (Exception)
            {
                // Not a process, or it has ended.
            }
        }
        return commands;
    }

    #endregion
}
