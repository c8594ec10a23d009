// Stands in for the Lync SDK's client states (line formats in LyncClient.cs).
namespace Microsoft.Lync.Model
{
    public enum ClientState
    {
        SignedOut,
        SignedIn
    }
}
