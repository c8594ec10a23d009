/*
 * Helper members of the main form that stop a matching worker thread, pass contact calls on to the
 * phone book tree, fill the recent-call list, map a mode to display text and play voice prompts.
 */
using System;
using System.Windows.Forms;
using VelvoNix.Properties;
using BranoRo;

namespace VelvoNix
{
    public partial class MainForm : Form
    {
        private void FinishWaiting(MESSAGE_ID id)
        {
            // If id is not a defined enum value, name is null, Equals returns false and nothing is
            // aborted.
            string name = Enum.GetName(typeof(MESSAGE_ID), id);
            // The thread is aborted only while alive and only if its Name matches the enum name,
            // ignoring case.
            if (m_workingThread != null && m_workingThread.IsAlive &&
                m_workingThread.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
            {
                m_workingThread.Abort();
            }
        }

        public void GlobalMethodOfAddContact(TreeNode node)
        {
            m_phoneBookTreeView.AddContact(node);
            m_phoneBookTreeView.HideBookPanel();
        }

        public TreeNode GlobalMethodOfGetContactTreeNode(string userName, string phoneNumber)
        {
            return m_phoneBookTreeView.GetContactTreeNode(userName, phoneNumber);
        }

        public void GlobalMethodOfUpdateContact(TreeNode node, TreeNode original)
        {
            m_phoneBookTreeView.UpdateContact(node, original);
        }

        private void InitRecentCall()
        {
            // The request is capped at the combo box's MaxDropDownItems entries.
            m_recentCB.Items.AddRange(m_historyLogView.GetRecentLog(m_recentCB.MaxDropDownItems));
        }

        private string ConvertModeToString(MODE mode)
        {
            if (mode == MODE.PSTN)
            {
                return Resources.PSTNMODE;
            }
            if (mode == MODE.LIFTER)
            {
                return Resources.LifterModeDescription;
            }
            if (mode == MODE.USB_PSTN || mode == MODE.USB_LIFTER)
            {
                return Resources.PCMODE;
            }
            // Any other mode falls back to the PSTN text.
            return Resources.PSTNMODE;
        }

        private void PlaySound(string str)
        {
            // If a voice is already playing, the new prompt is dropped, not queued.
            if (!m_vaController.IsPlaying())
            {
                m_vaController.PlayVoice(str);
            }
        }
    }
}
