/*
 * Serves as a base user control for instant-messaging telephony. It exposes notification delegates
 * and virtual call operations with neutral defaults that a derived control can override. It also
 * has helpers that pause running media players (Windows Media Player by window message, iTunes
 * through its COM interface), bring a softphone window forward by its title, and read the local
 * machine registry to tell whether Skype or Lync is installed. The only state these helpers share
 * is the cached iTunes COM object.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

using System.Xml.Serialization;
using System.Data;


using System.IO.Ports;
using SKYPE4COMLib;
using System.Net.NetworkInformation;
using iTunesLib;

namespace VelvoNix
{
    public partial class IMControl : UserControl
    {
        /// <summary>
        /// Message id that ShowWelrelix sends to a softphone window it finds; it is sent with zero
        /// parameters and the result is ignored.
        /// </summary>
        private const int WM_ACTIVEWINDOW = 0x00000FA0;
        [DllImport("User32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("User32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        /// <summary>
        /// Signature shared by every notification field below; the sender argument lets a handler
        /// tell which control raised it.
        /// </summary>
        public delegate void NotificationMethod(object sender);

        /// <summary>
        /// These are public delegate fields rather than events, so outside code can assign with =
        /// and replace an earlier handler, and can also invoke them; nothing in this class invokes
        /// them.
        /// </summary>
        public NotificationMethod OnOutgoingCallRouting;
        public NotificationMethod OnIncomingCallRinging;
        public NotificationMethod OnIncomingCallRefused;
        public NotificationMethod OnCallStarted;
        public NotificationMethod OnIncomingCallExpired;
        public NotificationMethod OnCallEnded;
        public NotificationMethod OnMute;
        public NotificationMethod HoldAllSkype;
        public NotificationMethod HoldAllLync;
        public NotificationMethod OnReady;
        public NotificationMethod OnLogout;
        public NotificationMethod OnAllCallHeld;
        public NotificationMethod OnControlClick;
        public NotificationMethod OnImControlAvailable;

        private bool m_isVisualAlert = false;
        /// <summary>
        /// Static, so StopiTune creates one iTunes COM object the first time it is needed and every
        /// instance reuses it for the life of the process.
        /// </summary>
        private static iTunesApp iTuneControl;
        #region Public
        /// <summary>
        /// The base members return neutral values: an empty name, zero counts, false for answered
        /// or rejected, and true for all-held and all-off. A control with no calls therefore reads
        /// as idle until a derived class overrides what it supports.
        /// </summary>
        public virtual string CurrentContactName
        {
            get { return String.Empty; }          
        }

        public virtual void DeclineIncomingCall()
        {
            
        }

        public bool CanVisualAlert
        {
            get { return m_isVisualAlert; }
            set { m_isVisualAlert = value; }
        }

        #region Public Methods
        public virtual void ResumeCurrentCall()
        {
        }

        public virtual void RefreshVisualAlert()
        {
            
        }
        public virtual void StartIM()
        {
           
        }

        public virtual bool IsCallEndedByReject
        {
            get { return false; }
        }

        public virtual int GetCallIncomingSum()
        {
            return 0;
        }
        public virtual int GetCallOutgoingSum()
        {
            return 0;
        }

        public virtual void EndAllCall()
        {
            
        }

        public virtual void HoldAllCall()
        {

        }

        public virtual bool isAllHeld()
        {
            return true;
        }

        public virtual bool IsAllCallOff()
        {
            return true;
        }

        public IMControl()
        {
            InitializeComponent();
 
        }

        public virtual bool Answer_Call_IF_Existence()
        {
            return false;
        }
        /// <summary>
        /// Sends the same fixed message to the main window of every process named wmplayer.
        /// SendMessage waits until each window has handled it, and the returned value is ignored.
        /// </summary>
        public static void StopWindowMediaPlayer()
        {
            IntPtr hWind = System.IntPtr.Zero;
            //Find all the windows media player windows and pause them. All the media player windows use the same process name.
            Process[] processes = System.Diagnostics.Process.GetProcessesByName("wmplayer");

            foreach (Process process in processes)
            {
                hWind = process.MainWindowHandle;
                SendMessage(hWind, 0x319, 0, 0x2F << 16);
            }
        }

        /// <summary>
        /// Tries the longer window title first and returns on the first match, then falls back to
        /// the shorter title; if neither window exists, nothing is sent.
        /// </summary>
        public static void ShowWelrelix()
        {
            IntPtr hWind = FindWindow(null, "VALDARIX Softphone Call Manager");
            // swith to softphone
           
            if (System.IntPtr.Zero != hWind)
            {
                // The window is found. show the window.
               
                SendMessage(hWind, WM_ACTIVEWINDOW, 0, 0);
                return;
            }


            hWind = FindWindow(null, "Softphone Call Manager");

            if (System.IntPtr.Zero != hWind)
            {
                // The window is found. show the window.
                SendMessage(hWind, WM_ACTIVEWINDOW, 0, 0);
            }
        }

        /// <summary>
        /// The COM object is created only when an iTunes process already exists. PlayPause toggles,
        /// so it is called only when the state is Playing; a paused or stopped player is left
        /// alone.
        /// </summary>
        public static void StopiTune()
        {
            // Code that will stop itunes via the Activex control
            Process[] procs = System.Diagnostics.Process.GetProcessesByName("iTunes");

            //Determine if iTunes is open for us to close it
            if (procs.Length > 0)
            {
                // Determine if iTunes is running
                if (null == iTuneControl)
                {

                    iTuneControl = new iTunesApp();
                }

                if (ITPlayerState.ITPlayerStatePlaying == iTuneControl.PlayerState)
                {
                    // player is playing. stop it.
                    iTuneControl.PlayPause();
                }
            }
        }
        /// <summary>
        /// Overload that discards the found path.
        /// </summary>
        public bool IsSkypeInstalled()
        {
            string skypePath = string.Empty;
            return IsSkypeInstalled(ref skypePath);
        }
        /// <summary>
        /// Reads SkypePath under SOFTWARE\Skype\Phone and, if that is missing or empty, under the
        /// Wow6432Node copy of the key. skypePath is set only on a non-empty hit and otherwise
        /// keeps the caller's value. Each key is closed right after its value is read.
        /// </summary>
        public bool IsSkypeInstalled(ref string skypePath)
        {
            Boolean isInstalled = false;
            Microsoft.Win32.RegistryKey r = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Skype\\Phone");
            if (r != null)
            {
                string SkypePath = r.GetValue("SkypePath") as string;
                r.Close();
                if (!string.IsNullOrEmpty(SkypePath))
                {
                    skypePath = SkypePath;
                    isInstalled = true;
                }
            }
            if (!isInstalled)
            {
                r = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Skype\\Phone");
                if (r != null)
                {
                    string SkypePath = r.GetValue("SkypePath") as string;
                    r.Close();
                    if (!string.IsNullOrEmpty(SkypePath))
                    {
                        skypePath = SkypePath;
                        isInstalled = true;
                    }
                }
            }
            
            return isInstalled;
        }
        /// <summary>
        /// Same two-key lookup as IsSkypeInstalled, but for a non-empty ProcessName value; the
        /// value itself is discarded and only its presence matters.
        /// </summary>
        public bool IsLyncInstalled()
        {
            Boolean isInstalled = false;
            Microsoft.Win32.RegistryKey r = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\IM Providers\\Communicator");
            if (r != null)
            {
                string lyncProcessName = r.GetValue("ProcessName") as string;
                r.Close();
                if (!string.IsNullOrEmpty(lyncProcessName))
                {
                    isInstalled = true;
                }
            }
            if (!isInstalled)
            {
                r = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\IM Providers\\Communicator");
                if (r != null)
                {
                    string lyncProcessName = r.GetValue("ProcessName") as string;
                    r.Close();
                    if (!string.IsNullOrEmpty(lyncProcessName))
                    {
                        isInstalled = true;
                    }
                }
            }

            return isInstalled;
        }


        #endregion

        #endregion

       
    }
}
