using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BranoRo;
using VelvoNix.Properties;

namespace VelvoNix.VRControl
{
    /// <summary>
    /// Listens through the speech engine's recogniser for the phrases of a VR_TYPE's word lists and
    /// raises the event for what was heard, on the UI thread. A contact's name is followed by a
    /// second round for the phone type when the contact has more than one number.
    /// </summary>
    public class VR_Form : UserControl
    {
        #region delegate
        public delegate void IncomingCallMethod();
        public delegate void IdleMethod();
        public delegate void PhoneCallMethod(string name, string phoneType);
        public delegate void PlaySoundFromString(string text);
        public delegate List<string> GetContactTypes(string contactName);
        public delegate void NoPhoneRecordInContact(string contactName);
        public delegate void VR_ReturnNames(string[] names);
        #endregion

        #region events
        public event IncomingCallMethod OnAnswer;
        public event IncomingCallMethod OnMute;
        public event IncomingCallMethod OnReject;
        public event IdleMethod OnSayCallerName;
        public event IdleMethod OnPcMode;
        public event IdleMethod OnPhoneMode;
        public event IdleMethod OnRedial;
        public event IdleMethod OnCancelOutgoing;
        public event IdleMethod OnCancelIncoming;
        public event IdleMethod OnCancelNotRecognized;
        public event PlaySoundFromString OnPlaySound;
        public event GetContactTypes GetTypesFromContactName;
        public event NoPhoneRecordInContact NoPhoneRecord;
        public event VR_ReturnNames OnNamesReturnFromVREngine;

        // MainForm assigns it rather than subscribing, so it holds one handler.
        public PhoneCallMethod OnPhoneCall;
        #endregion

        #region Members
        // Phone-book phrases are "call_" + the name; the others are commands.
        private const string NAME_PREFIX = "call_";
        private const string WHICH_NUMBER = "Which number?";

        // The recogniser scores from 0 to 100. Names within the relative threshold of the best one
        // are too close to tell apart.
        private readonly ScoreXML m_score = new ScoreXML
        {
            score_abs_threshold_ring = 70,
            score_abs_threshold_type = 70,
            score_abs_threshold_name = 70,
            score_abs_threshold_idle = 70,
            score_rel_threshold_idle = 10
        };

        private readonly object m_lock = new object();
        // Raised by Stop, so results of a stopped listening are dropped.
        private int m_session;
        private Process m_recogniser;
        // The contact whose phone type the second round asks for.
        private string m_pendingName;
        private List<string> m_pendingTypes;
        #endregion

        /// <summary>
        /// Milliseconds to wait before listening starts, for the prompt before it to end.
        /// </summary>
        public int DelayStartTime { get; set; }

        public void StartVoiceRecord(VR_TYPE type)
        {
            Stop();
            Listen(type, DelayStartTime);
        }

        public void Stop()
        {
            lock (m_lock)
            {
                ++m_session;
                if (m_recogniser != null)
                {
                    try
                    {
                        m_recogniser.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                        // It has just ended by itself.
                    }
                }
            }
        }

        #region Listening
        private void Listen(VR_TYPE type, int delay)
        {
            string lists = "\"" + string.Join("\" \"", GetWordLists(type)) + "\"";
            int session = m_session;
            Thread thread = new Thread(() => Recognise(session, type, lists, delay));
            thread.IsBackground = true;
            thread.Start();
        }

        private static string[] GetWordLists(VR_TYPE type)
        {
            switch (type)
            {
                case VR_TYPE.IncomingCommand:
                    return new[] { ConstVariable.GetIncomingCmdDictionary() };
                case VR_TYPE.PhoneBook:
                    // Redial, PC mode and phone mode are offered in the same session as the names.
                    return new[] { ConstVariable.GetPhoneBookDictionary(), ConstVariable.GetItemChoiceDictionary() };
                case VR_TYPE.PhoneBookTypeCommand:
                    return new[] { ConstVariable.GetPhoneBookTypeChoiceDictionary() };
                default:
                    return new[] { ConstVariable.GetItemChoiceDictionary() };
            }
        }

        /// <summary>
        /// Runs the recogniser on a worker thread and hands its result lines to the UI thread.
        /// </summary>
        private void Recognise(int session, VR_TYPE type, string lists, int delay)
        {
            Thread.Sleep(delay);
            List<string> results = new List<string>();
            Process recogniser = null;
            try
            {
                lock (m_lock)
                {
                    if (session != m_session)
                    {
                        return;
                    }
                    ProcessStartInfo info = new ProcessStartInfo(ConstVariable.GetVRExeFilePath(), lists);
                    info.UseShellExecute = false;
                    info.CreateNoWindow = true;
                    info.RedirectStandardOutput = true;
                    recogniser = m_recogniser = Process.Start(info);
                }
                string line;
                while ((line = recogniser.StandardOutput.ReadLine()) != null)
                {
                    results.Add(line);
                }
                recogniser.WaitForExit();
            }
            catch (Win32Exception)
            {
                // Without the recogniser nothing is heard.
            }
            if (recogniser != null)
            {
                lock (m_lock)
                {
                    // A later listening may have started its own recogniser meanwhile.
                    if (m_recogniser == recogniser)
                    {
                        m_recogniser = null;
                    }
                }
                recogniser.Dispose();
            }
            try
            {
                BeginInvoke(new MethodInvoker(() => Heard(session, type, results)));
            }
            catch (InvalidOperationException)
            {
                // The control is gone with the program.
            }
        }
        #endregion

        #region Results
        private void Heard(int session, VR_TYPE type, List<string> results)
        {
            if (session != m_session)
            {
                return;
            }
            List<string> sorted = results.OrderByDescending(line => new VoiceData(line, false).VoiceRank).ToList();
            string bestLine = sorted.FirstOrDefault();
            VoiceData best = bestLine == null ? null : new VoiceData(bestLine, false);
            switch (type)
            {
                case VR_TYPE.IncomingCommand:
                    IncomingCommand(Passes(best, m_score.score_abs_threshold_ring));
                    break;
                case VR_TYPE.PhoneBook:
                    if (best != null && bestLine.StartsWith(NAME_PREFIX))
                    {
                        Names(sorted, best.VoiceRank);
                    }
                    else
                    {
                        ItemCommand(Passes(best, m_score.score_abs_threshold_idle));
                    }
                    break;
                case VR_TYPE.PhoneBookTypeCommand:
                    PhoneType(Passes(best, m_score.score_abs_threshold_type));
                    break;
                default:
                    ItemCommand(Passes(best, m_score.score_abs_threshold_idle));
                    break;
            }
        }

        /// <summary>
        /// The phrase heard, or empty when its score is under the threshold.
        /// </summary>
        private static string Passes(VoiceData data, double threshold)
        {
            return data != null && data.VoiceRank >= threshold ? data.VoiceValue : string.Empty;
        }

        /// <summary>
        /// Acts on the phone-book names heard, mapped back to the names of the phone book.
        /// </summary>
        private void Names(List<string> sorted, double bestRank)
        {
            string[] names = sorted.Where(line => line.StartsWith(NAME_PREFIX)).Select(line => new VoiceData(line, true))
                .Where(data => data.VoiceRank >= m_score.score_abs_threshold_name &&
                               data.VoiceRank >= bestRank - m_score.score_rel_threshold_idle)
                .Select(data => data.VoiceValue).Distinct(StringComparer.InvariantCultureIgnoreCase).ToArray();
            if (names.Length == 0)
            {
                Raise(OnCancelNotRecognized);
            }
            else if (names.Length > 1)
            {
                // The user picks one in the VR message form, or says the name again.
                if (OnNamesReturnFromVREngine != null)
                {
                    OnNamesReturnFromVREngine(names);
                }
                Listen(VR_TYPE.PhoneBook, 0);
            }
            else
            {
                Call(names[0]);
            }
        }

        private void Call(string name)
        {
            List<string> types = GetTypesFromContactName == null ? new List<string>() : GetTypesFromContactName(name);
            if (types.Count == 0)
            {
                if (NoPhoneRecord != null)
                {
                    NoPhoneRecord(name);
                }
            }
            else if (types.Count == 1)
            {
                if (OnPhoneCall != null)
                {
                    OnPhoneCall(name, types[0]);
                }
            }
            else
            {
                m_pendingName = name;
                m_pendingTypes = types;
                string prompt = WHICH_NUMBER + "\n" + string.Join("\n", types);
                if (OnPlaySound != null)
                {
                    OnPlaySound(prompt);
                }
                // Listening starts once the question has been asked.
                Listen(VR_TYPE.PhoneBookTypeCommand, Voice.GetPlayDuration(prompt));
            }
        }

        private void PhoneType(string said)
        {
            // The phone book keeps an office number as its work number.
            string type = said == "home" ? Resources.PhoneNodeHome :
                said == "mobile" ? Resources.PhoneNodeMobile :
                said == "other" ? Resources.PhoneNodeOther :
                said == "work" || said == "office" ? Resources.PhoneNodeWork : null;
            if (type == null || m_pendingName == null)
            {
                Raise(OnCancelNotRecognized);
            }
            else if (!m_pendingTypes.Contains(type))
            {
                if (NoPhoneRecord != null)
                {
                    NoPhoneRecord(m_pendingName);
                }
            }
            else if (OnPhoneCall != null)
            {
                OnPhoneCall(m_pendingName, type);
            }
        }

        private void IncomingCommand(string command)
        {
            switch (command)
            {
                case "answer":
                    Raise(OnAnswer);
                    break;
                case "mute":
                    Raise(OnMute);
                    break;
                case "reject":
                    Raise(OnReject);
                    break;
                case "who_is_calling":
                    Raise(OnSayCallerName);
                    break;
                default:
                    // "cancel", or nothing understood: the caller is announced again.
                    Raise(OnCancelIncoming);
                    break;
            }
        }

        private void ItemCommand(string command)
        {
            switch (command)
            {
                case "redial":
                    Raise(OnRedial);
                    break;
                case "pc_mode":
                    Raise(OnPcMode);
                    break;
                case "phone_mode":
                    Raise(OnPhoneMode);
                    break;
                case "cancel":
                    Raise(OnCancelOutgoing);
                    break;
                default:
                    Raise(OnCancelNotRecognized);
                    break;
            }
        }

        private static void Raise(Delegate handler)
        {
            if (handler != null)
            {
                handler.DynamicInvoke();
            }
        }
        #endregion
    }
}
