// Stands in for Managed DirectX DirectSound (a renderer, not rebuilt): the flags a buffer is made with.
using System;

namespace Microsoft.DirectX.DirectSound
{
    public class BufferDescription : IDisposable
    {
        public bool GlobalFocus { get; set; }

        public bool ControlVolume { get; set; }

        public bool ControlPan { get; set; }

        public void Dispose()
        {
        }
    }
}
