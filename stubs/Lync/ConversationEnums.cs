// Stands in for the Lync SDK's conversation enumerations (line formats in LyncClient.cs), with the
// members the program uses.
namespace Microsoft.Lync.Model.Conversation
{
    public enum ConversationState
    {
        Active,
        Inactive
    }

    public enum ConversationAction
    {
        Hold
    }

    public enum ConversationProperty
    {
        ShowHistory
    }

    public enum ModalityTypes
    {
        AudioVideo,
        InstantMessage
    }

    public enum ModalityState
    {
        Disconnected,
        Connecting,
        Notified,
        Joining,
        ConnectingToCaller,
        Connected,
        Suspended,
        OnHold,
        Forwarding,
        Transferring
    }

    public enum ModalityDisconnectReason
    {
        None
    }
}
