using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BranoRo
{
    /// <summary>
    /// The prompts spoken to the headset, and the WAV the speech engine makes for a text. A WAV is
    /// made once per text and kept in the work folder, so a prompt's length is known before it
    /// plays.
    /// </summary>
    public static class Voice
    {
        #region Prompts
        public const string PhoneCalling = "Calling";
        public const string Redial = "Redialing the last number.";
        public const string RedialEmpty = "There is no number to redial.";
        public const string ChangeToPcMode = "Changing to PC mode.";
        public const string ChangeToPhoneMode = "Changing to phone mode.";
        public const string CancelVoiceCommand = "Voice command cancelled.";
        public const string Home = "home";
        public const string Mobile = "mobile";
        public const string Office = "office";
        public const string Other = "other";
        public const string VR_Cancel_NotRecognize1 = "Sorry, I did not understand.";
        public const string VR_Cancel_NotRecognize2 = "Sorry, please try again.";
        public const string VR_Cancel_NotRecognize3 = "Sorry, that is not a command I know.";
        #endregion

        /// <summary>
        /// The running program's path, set by MainForm. The WAVs are not kept beside it: the
        /// program's folder need not be writable, the work folder is.
        /// </summary>
        public static string VoicePath { get; set; }

        /// <summary>
        /// Milliseconds a prompt takes to play; 0 when the engine made no WAV for it.
        /// </summary>
        public static int GetSoundLength(string prompt)
        {
            string waveFile = GetWaveFile(prompt);
            return waveFile == null ? 0 : GetWaveLength(waveFile);
        }

        /// <summary>
        /// Milliseconds a text of several lines takes to play. It is spoken as one WAV, each line a
        /// clause, so this is that WAV's length.
        /// </summary>
        public static int GetPlayDuration(string text)
        {
            return GetSoundLength(text);
        }

        /// <summary>
        /// The folder the WAVs are kept in, created on demand.
        /// </summary>
        internal static string GetWaveFolder()
        {
            string folder = Path.Combine(ConstVariable.GetWorkFolder(), "Voice");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The WAV that speaks the text, made by the deployed tts engine on first use; null when the
        /// engine failed. The text goes to the engine in a file beside the WAV, both named by a hash
        /// of the text.
        /// </summary>
        internal static string GetWaveFile(string text)
        {
            string name;
            using (MD5 md5 = MD5.Create())
            {
                name = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", string.Empty);
            }
            string waveFile = Path.Combine(GetWaveFolder(), name + ".wav");
            if (!File.Exists(waveFile))
            {
                string textFile = Path.Combine(GetWaveFolder(), name + ".txt");
                File.WriteAllText(textFile, text);
                ProcessStartInfo info = new ProcessStartInfo(ConstVariable.GetTTSExeFilePath(),
                    "\"" + textFile + "\" \"" + waveFile + "\"");
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                using (Process tts = Process.Start(info))
                {
                    tts.WaitForExit();
                    // A WAV left by a failed run would be taken as made on every later use.
                    if (tts.ExitCode != 0)
                    {
                        File.Delete(waveFile);
                    }
                }
            }
            return File.Exists(waveFile) ? waveFile : null;
        }

        /// <summary>
        /// The play time of a PCM WAV: the size of its data chunk over the bytes per second of its
        /// fmt chunk.
        /// </summary>
        private static int GetWaveLength(string waveFile)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(waveFile)))
            {
                reader.ReadBytes(12);
                int byteRate = 0;
                while (true)
                {
                    string tag = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    int size = reader.ReadInt32();
                    if (tag == "data")
                    {
                        return (int)(size * 1000L / byteRate);
                    }
                    byte[] chunk = reader.ReadBytes(size + (size & 1));
                    if (tag == "fmt ")
                    {
                        byteRate = BitConverter.ToInt32(chunk, 8);
                    }
                }
            }
        }
    }
}
