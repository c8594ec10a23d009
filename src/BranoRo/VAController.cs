using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace BranoRo
{
    /// <summary>
    /// Speaks to the headset: a text becomes a WAV through the speech engine (Voice), which plays
    /// through DirectSound on the base's own sound device. Used on the UI thread only.
    /// </summary>
    public class VAController
    {
        #region Members
        // The base's sound device is known by this part of its description; the settings tab
        // keeps it out of the PC ringer devices for the same reason.
        private const string HEADSET_DEVICE = "VALDARIX DECT Headset";
        private const string SAY_COMMAND = "Say a command.";
        private const string CALL_FROM = "Call from";
        private const string NOTIFY_FILE = "Notify.wav";

        private Control m_owner;
        private Device m_device;
        private BufferDescription m_description;
        private SecondaryBuffer m_player;
        #endregion

        public VAController(Control owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// Opens the headset's sound device; false when the base does not offer it.
        /// </summary>
        public bool Prepare()
        {
            try
            {
                DevicesCollection devices = new DevicesCollection();
                for (int i = 0; i < devices.Count; ++i)
                {
                    if (devices[i].Description.IndexOf(HEADSET_DEVICE, StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        m_device = new Device(devices[i].DriverGuid);
                        m_device.SetCooperativeLevel(m_owner, CooperativeLevel.Priority);
                        m_description = new BufferDescription();
                        // The prompt must be heard while another program has the focus.
                        m_description.GlobalFocus = true;
                        return true;
                    }
                }
            }
            catch
            {
                // The device went away between the listing and the opening.
                m_device = null;
            }
            return false;
        }

        public bool IsPlaying()
        {
            return m_player != null && m_player.Status.Playing;
        }

        public void PlayVoice(string text)
        {
            Play(Voice.GetWaveFile(text));
        }

        public void PlaySayCommand()
        {
            PlayVoice(SAY_COMMAND);
        }

        /// <summary>
        /// Announces a caller. The type (a phone-book type or the number) is said after the name
        /// unless it is the name itself; digits are said one by one, as a number is read out.
        /// </summary>
        public void PlayCallFrom(string name, string type)
        {
            string text = CALL_FROM + "\n" + name;
            if (!string.IsNullOrEmpty(type) && !type.Equals(name))
            {
                text += "\n" + type;
            }
            PlayVoice(Regex.Replace(text, "\\d", " $0 "));
        }

        /// <summary>
        /// A short tone telling the user that listening starts.
        /// </summary>
        public void PlayVRNotify()
        {
            string notifyFile = Path.Combine(Voice.GetWaveFolder(), NOTIFY_FILE);
            if (!File.Exists(notifyFile))
            {
                WriteTone(notifyFile);
            }
            Play(notifyFile);
        }

        public void StopPlaySound()
        {
            if (m_player != null)
            {
                m_player.Stop();
            }
        }

        public void ReleaseDevice()
        {
            if (m_player != null)
            {
                m_player.Dispose();
                m_player = null;
            }
            if (m_description != null)
            {
                m_description.Dispose();
                m_description = null;
            }
            if (m_device != null)
            {
                m_device.Dispose();
                m_device = null;
            }
        }

        /// <summary>
        /// Plays the WAV in place of whatever plays; nothing without the device or a WAV.
        /// </summary>
        private void Play(string waveFile)
        {
            if (m_device == null || waveFile == null)
            {
                return;
            }
            if (m_player != null)
            {
                m_player.Dispose();
            }
            m_player = new SecondaryBuffer(waveFile, m_description, m_device);
            m_player.Play(0, BufferPlayFlags.Default);
        }

        /// <summary>
        /// 150 ms of an 880 Hz tone, as a 8 kHz 16-bit mono PCM WAV.
        /// </summary>
        private static void WriteTone(string file)
        {
            const int rate = 8000;
            const int samples = rate * 150 / 1000;
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
            {
                writer.Write(new[] { 'R', 'I', 'F', 'F' });
                writer.Write(36 + samples * 2);
                writer.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(rate);
                writer.Write(rate * 2);
                writer.Write((short)2);
                writer.Write((short)16);
                writer.Write(new[] { 'd', 'a', 't', 'a' });
                writer.Write(samples * 2);
                for (int i = 0; i < samples; ++i)
                {
                    writer.Write((short)(8000 * Math.Sin(2 * Math.PI * 880 * i / rate)));
                }
            }
        }
    }
}
