/*
 * Declares two enums: PanelState lists which panel or prompt state applies, and PhoneLogMode gives
 * byte codes for log kinds.
 */
using System.Data.OleDb;
using BranoRo;
using System.Windows.Forms;

namespace VelvoNix
{
    public enum PanelState { 
                                Hide,
                                MessagePanelNoneButton,
                                MessagePanelOKButton,
                                AskIfImportFromOutlook,
                                AskIfDeleteContact,
                                AskIfCoverConflictNode,
                                ShowImportingOutlook,
                                ShowAddPanel,
                                ShowUpdatePanel 
                            };
    /// <summary>
    /// ALL is 0x03, just past IN, OUT and MISSED at 0x00 to 0x02, not first.
    /// </summary>
    public enum PhoneLogMode : byte { ALL = 0x03, IN = 0x00, OUT = 0x01, MISSED = 0x02 };

}
