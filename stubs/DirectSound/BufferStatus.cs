// Stands in for Managed DirectX DirectSound (a renderer, not rebuilt): a buffer's play state.
namespace Microsoft.DirectX.DirectSound
{
    public struct BufferStatus
    {
        private bool m_playing;

        internal BufferStatus(bool playing)
        {
            m_playing = playing;
        }

        public bool Playing
        {
            get { return m_playing; }
        }
    }
}
