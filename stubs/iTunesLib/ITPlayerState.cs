// Stands in for iTunes' player states (line formats in iTunesApp.cs).
namespace iTunesLib
{
    public enum ITPlayerState
    {
        ITPlayerStateStopped,
        ITPlayerStatePlaying
    }
}
