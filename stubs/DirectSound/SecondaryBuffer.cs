// Stands in for Managed DirectX DirectSound (a renderer, not rebuilt): a sound loaded from a WAV file
// and played on a device. Nothing is heard; the file is read as the real buffer reads it (a file that
// is not a RIFF/WAVE file with fmt and data chunks throws) and its length decides how long it plays.
// sound.out in the WELRELIX_STUBS folder, one line per call:
//   play <file> on <device description>
//   stop <file> on <device description>
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Stubs;

namespace Microsoft.DirectX.DirectSound
{
    public class SecondaryBuffer : IDisposable
    {
        #region Members
        private string m_file;
        private Device m_device;
        private long m_lengthMs;
        private Stopwatch m_played = new Stopwatch();
        private bool m_looping;
        #endregion

        public SecondaryBuffer(string fileName, BufferDescription description, Device parent)
        {
            m_file = fileName;
            m_device = parent;
            using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
            {
                if (ReadTag(reader) != "RIFF" || reader.ReadInt32() < 4 || ReadTag(reader) != "WAVE")
                {
                    throw new InvalidDataException(fileName + " is not a RIFF/WAVE file");
                }
                int byteRate = 0;
                // Chunks follow one another until the data chunk; fmt gives the bytes per second.
                while (true)
                {
                    string tag = ReadTag(reader);
                    int size = reader.ReadInt32();
                    if (tag == "fmt ")
                    {
                        reader.ReadBytes(8);
                        byteRate = reader.ReadInt32();
                        reader.ReadBytes(size - 12 + (size & 1));
                    }
                    else if (tag == "data" && byteRate > 0)
                    {
                        m_lengthMs = size * 1000L / byteRate;
                        break;
                    }
                    else
                    {
                        reader.ReadBytes(size + (size & 1));
                    }
                }
            }
        }

        public BufferStatus Status
        {
            get { return new BufferStatus(m_played.IsRunning && (m_looping || m_played.ElapsedMilliseconds < m_lengthMs)); }
        }

        public void Play(int priority, BufferPlayFlags flags)
        {
            m_looping = (flags & BufferPlayFlags.Looping) != 0;
            m_played.Restart();
            StubChannel.Write("sound", "play " + m_file + " on " + m_device.Description);
        }

        public void Stop()
        {
            m_played.Reset();
            StubChannel.Write("sound", "stop " + m_file + " on " + m_device.Description);
        }

        public void Dispose()
        {
            m_played.Reset();
        }

        private static string ReadTag(BinaryReader reader)
        {
            byte[] tag = reader.ReadBytes(4);
            if (tag.Length < 4)
            {
                throw new InvalidDataException("The WAV file ends before its data chunk");
            }
            return Encoding.ASCII.GetString(tag);
        }
    }
}
