// Stands in for Managed DirectX DirectSound (a renderer, not rebuilt).
namespace Microsoft.DirectX.DirectSound
{
    public enum BufferPlayFlags
    {
        Default = 0,
        Looping = 1
    }
}
