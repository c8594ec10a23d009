// Stands in for Skype4COM's enumerations (line formats in Skype.cs), with the members the program uses.
namespace SKYPE4COMLib
{
    public enum TAttachmentStatus
    {
        apiAttachUnknown,
        apiAttachSuccess,
        apiAttachRefused,
        apiAttachNotAvailable,
        apiAttachAvailable
    }

    /// <summary>The states before clsFinished are those of a live call, the rest those of an ended one.</summary>
    public enum TCallStatus
    {
        clsRouting,
        clsRinging,
        clsInProgress,
        clsOnHold,
        clsLocalHold,
        clsRemoteHold,
        clsFinished,
        clsMissed,
        clsRefused,
        clsCancelled,
        clsFailed
    }

    public enum TCallType
    {
        cltIncomingP2P,
        cltIncomingPSTN,
        cltOutgoingP2P,
        cltOutgoingPSTN
    }

    public enum TOnlineStatus
    {
        olsUnknown,
        olsOffline,
        olsOnline,
        olsAway,
        olsDoNotDisturb
    }
}
