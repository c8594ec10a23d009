// Stands in for Managed DirectX DirectSound (a renderer, not rebuilt): a playback device opened by its
// driver Guid. Only the devices DevicesCollection lists can be opened (Guid.Empty is the primary one);
// any other Guid fails as a missing driver does.
using System;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public class Device : IDisposable
    {
        private string m_description;

        public Device(Guid deviceGuid)
        {
            DevicesCollection devices = new DevicesCollection();
            for (int i = 0; i < devices.Count; ++i)
            {
                if (devices[i].DriverGuid.Equals(deviceGuid))
                {
                    m_description = devices[i].Description;
                    return;
                }
            }
            throw new ArgumentException("No sound driver " + deviceGuid.ToString("B"));
        }

        /// <summary>The device's description, as sound.out names it.</summary>
        internal string Description
        {
            get { return m_description; }
        }

        public void SetCooperativeLevel(Control owner, CooperativeLevel level)
        {
        }

        public void Dispose()
        {
        }
    }
}
