/*
 * Declares an internal enum with implicit values, so None is 0 and the default; reordering members
 * changes later values.
 */
using System.Windows.Forms;

namespace VelvoNix
{
    internal enum VR_Action_Type
    {
        None, ActionCancel, Redial, ChangeToPcMode, ChangeToPhoneMode,
        PhoneCall, AnswerIncomingCall, MuteIncomingCall, DeclineIncomingCall,
        WhoIsCalling, AnswerButtonClicked, MuteButtonClicked,
        ImRinging, ImControlCallStarted, ImControlCallOut, IncomingImControlExpired,
        IncomingImControlRefused
    }
}
