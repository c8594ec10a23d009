// Stands in for Managed DirectX DirectSound (a renderer, not rebuilt).
namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel
    {
        Normal = 1,
        Priority = 2,
        WritePrimary = 4
    }
}
