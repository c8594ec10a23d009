// Stands in for iTunes' COM application object. With WELRELIX_STUBS unset iTunes is not installed,
// and making the object fails.
// itunes.in, one line each time the user presses a button in the player: play, or stop.
// itunes.out, one line a request: PlayPause.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Stubs;

namespace iTunesLib
{
    public class iTunesApp
    {
        private readonly string m_inFile;
        private int m_linesRead;
        private ITPlayerState m_playerState = ITPlayerState.ITPlayerStateStopped;

        public iTunesApp()
        {
            if (StubChannel.Folder == null)
            {
                // REGDB_E_CLASSNOTREG, as COM reports a class nobody installed.
                throw new COMException("iTunes is not installed.", unchecked((int)0x80040154));
            }
            m_inFile = Path.Combine(StubChannel.Folder, "itunes.in");
        }

        /// <summary>The player's state as it stands when asked, after the buttons pressed so far.</summary>
        public ITPlayerState PlayerState
        {
            get
            {
                if (File.Exists(m_inFile))
                {
                    string[] lines = File.ReadAllLines(m_inFile);
                    for (; m_linesRead < lines.Length; m_linesRead++)
                    {
                        string line = lines[m_linesRead].Trim();
                        if (line == "play" || line == "stop")
                        {
                            m_playerState = line == "play" ? ITPlayerState.ITPlayerStatePlaying : ITPlayerState.ITPlayerStateStopped;
                        }
                    }
                }
                return m_playerState;
            }
        }

        public void PlayPause()
        {
            StubChannel.Write("itunes", "PlayPause");
            m_playerState = PlayerState == ITPlayerState.ITPlayerStatePlaying ? ITPlayerState.ITPlayerStateStopped : ITPlayerState.ITPlayerStatePlaying;
        }
    }
}
