// Shared by the stand-ins under stubs/ (linked into each): the WELRELIX_STUBS folder convention.
// Events from a host are read, one a line, from <host>.in as lines are appended; what the program asks
// of a host is appended, one line per call, to <host>.out. Blank lines and lines starting with # are
// skipped. With WELRELIX_STUBS unset every host is absent.
using System;
using System.IO;
using System.Threading;

namespace Stubs
{
    internal static class StubChannel
    {
        private static readonly object s_writeLock = new object();

        /// <summary>The folder named by WELRELIX_STUBS, or null when it is unset.</summary>
        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("WELRELIX_STUBS");
                return string.IsNullOrEmpty(folder) ? null : folder;
            }
        }

        /// <summary>True when the folder is set and holds the given file (e.g. "usb.in").</summary>
        public static bool Exists(string fileName)
        {
            return Folder != null && File.Exists(Path.Combine(Folder, fileName));
        }

        /// <summary>Appends one line to &lt;host&gt;.out; does nothing without the folder.</summary>
        public static void Write(string host, string line)
        {
            string folder = Folder;
            if (folder == null)
                return;
            lock (s_writeLock)
            {
                // Whoever reads the file (a test, a shell) may hold it for a moment; the line goes
                // in once it is let go.
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        File.AppendAllText(Path.Combine(folder, host + ".out"), line + "\n");
                        return;
                    }
                    catch (IOException) when (attempt < 100)
                    {
                        Thread.Sleep(20);
                    }
                }
            }
        }

        /// <summary>
        /// Reads &lt;host&gt;.in on a background thread, from its start (or from its present end), then
        /// follows what is appended, handing each complete line to onLine, while running() holds.
        /// </summary>
        public static Thread Follow(string host, Action<string> onLine, Func<bool> running, bool fromEnd = false)
        {
            string folder = Folder;
            string path = folder == null ? null : Path.Combine(folder, host + ".in");
            long position = fromEnd && File.Exists(path) ? new FileInfo(path).Length : 0;
            Thread thread = new Thread(() =>
            {
                if (folder == null)
                    return;
                string pending = string.Empty;
                while (running())
                {
                    if (File.Exists(path))
                    {
                        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                        {
                            if (fs.Length < position)
                                position = 0;
                            fs.Seek(position, SeekOrigin.Begin);
                            using (StreamReader reader = new StreamReader(fs))
                            {
                                pending += reader.ReadToEnd();
                                position = fs.Position;
                            }
                        }
                        int end;
                        while ((end = pending.IndexOf('\n')) >= 0)
                        {
                            string line = pending.Substring(0, end).Trim();
                            pending = pending.Substring(end + 1);
                            if (line.Length > 0 && !line.StartsWith("#"))
                                onLine(line);
                        }
                    }
                    Thread.Sleep(50);
                }
            });
            thread.IsBackground = true;
            thread.Name = host + " stand-in";
            thread.Start();
            return thread;
        }
    }
}
