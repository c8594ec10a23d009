using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BranoRo;
using VelvoNix;

/// <summary>
/// Runs the program as its users start it: Program.Main on this thread, with a fresh work folder
/// (XDG_DATA_HOME, and XDG_CONFIG_HOME for the old one) and a fresh stand-in folder (WELRELIX_STUBS).
/// Once the main window is up, the test's script drives it through the stand-ins' files and the
/// window's own handlers; then the program quits through its tray menu.
/// </summary>
internal sealed class ProgramRun : IDisposable
{
    private static readonly string[] s_variables = { "XDG_DATA_HOME", "XDG_CONFIG_HOME", "WELRELIX_STUBS" };
    private readonly string m_root = Path.Combine(Path.GetTempPath(), "run-" + Guid.NewGuid().ToString("N"));
    private readonly Dictionary<string, string> m_saved = new Dictionary<string, string>();

    /// <summary>With a base, usb.in exists before the start, so the base is plugged in.</summary>
    public ProgramRun(bool withBase)
    {
        foreach (string name in s_variables)
        {
            m_saved[name] = Environment.GetEnvironmentVariable(name);
            Directory.CreateDirectory(Path.Combine(m_root, name));
            Environment.SetEnvironmentVariable(name, Path.Combine(m_root, name));
        }
        if (withBase)
            File.WriteAllText(StubFile("usb.in"), string.Empty);
    }

    public MainForm Form { get; private set; }

    public string StubFile(string name)
    {
        return Path.Combine(m_root, "WELRELIX_STUBS", name);
    }

    /// <summary>Starts Program.Main with the arguments and runs the script once the window is idle.</summary>
    public void Run(Action<ProgramRun> script, params string[] args)
    {
        Exception failure = null;
        EventHandler idle = null;
        idle = (sender, e) =>
        {
            Application.Idle -= idle;
            Form = Application.OpenForms.OfType<MainForm>().Single();
            try
            {
                script(this);
            }
            catch (Exception ex)
            {
                failure = ex;
            }
            Call("m_quitToolStripMenuItem_Click", Form, EventArgs.Empty);
        };
        Application.Idle += idle;
        typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
        if (failure != null)
            throw new Exception("The script failed", failure);
    }

    /// <summary>Pumps the window's messages until the condition holds or 10 s pass.</summary>
    public static bool WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 500 && !condition(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return condition();
    }

    /// <summary>Raises the form's FormClosing for the reason and tells whether it was cancelled.</summary>
    public static bool CloseCancelled(Form form, CloseReason reason)
    {
        FormClosingEventArgs closing = new FormClosingEventArgs(reason, false);
        typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { closing });
        return closing.Cancel;
    }

    public object Call(string method, params object[] args)
    {
        return typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
            .Invoke(Form, args);
    }

    public T Field<T>(string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
    }

    /// <summary>Sends one message from the base: a single report with the struct's header and fields.</summary>
    public void Base(MESSAGE_ID id, params byte[] fields)
    {
        byte[] header = { 1, 0, (byte)COMM_MODULE.COMM_MODULE_BASE, (byte)COMM_MODULE.COMM_MODULE_PC,
            (byte)id, (byte)((int)id >> 8), (byte)(6 + fields.Length), 0 };
        Append(StubFile("usb.in"), BitConverter.ToString(header.Concat(fields).ToArray()));
    }

    /// <summary>
    /// Appends a line to a stand-in's .in file. The stand-in may be reading it, and under Mono an
    /// append that shares the file only for reading then fails now and again.
    /// </summary>
    public static void Append(string path, string line)
    {
        using (StreamWriter writer = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
        {
            writer.Write(line + "\n");
        }
    }

    /// <summary>The ids of the messages the program has sent to the base, in order.</summary>
    public List<MESSAGE_ID> Sent()
    {
        List<MESSAGE_ID> ids = new List<MESSAGE_ID>();
        string path = StubFile("usb.out");
        bool continued = false;
        foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
        {
            byte[] report = line.Split('-').Select(b => Convert.ToByte(b, 16)).ToArray();
            if (!continued)
                ids.Add((MESSAGE_ID)(report[4] | report[5] << 8));
            continued = report[0] == 2;
        }
        return ids;
    }

    public void Dispose()
    {
        foreach (KeyValuePair<string, string> saved in m_saved)
            Environment.SetEnvironmentVariable(saved.Key, saved.Value);
        try
        {
            Directory.Delete(m_root, true);
        }
        catch (IOException)
        {
            // A stand-in's engine may still hold a file for a moment; the temp folder is left.
        }
    }
}
