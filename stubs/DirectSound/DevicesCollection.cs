// Stands in for Managed DirectX DirectSound (a renderer, not rebuilt): the playback devices it lists.
// Index 0 is always the primary sound driver (Guid.Empty); with the WELRELIX_STUBS folder the PC's own
// speakers and headphones follow it, then, while the base is plugged in (usb.in exists there), the base's
// headset.
using System;
using System.Collections.Generic;
using Stubs;

namespace Microsoft.DirectX.DirectSound
{
    public class DevicesCollection
    {
        #region Members
        /// <summary>The base's USB audio device; its description is how the program finds it.</summary>
        internal static readonly DeviceInformation Headset =
            new DeviceInformation("Speakers (VALDARIX DECT Headset)", new Guid("5f0e3c1a-6d2b-4e8f-9a71-3c4b2d1e0f65"));

        private List<DeviceInformation> m_devices = new List<DeviceInformation>();
        #endregion

        public DevicesCollection()
        {
            m_devices.Add(new DeviceInformation("Primary Sound Driver", Guid.Empty));
            if (StubChannel.Folder != null)
            {
                m_devices.Add(new DeviceInformation("Speakers (PC)", new Guid("0b7c2e4d-1a3f-4c5e-8d9b-6e2f1a0c3b47")));
                m_devices.Add(new DeviceInformation("Headphones (PC)", new Guid("7d3a9b61-2c4e-4f08-b5d2-9e1c6a4f8b23")));
            }
            if (StubChannel.Exists("usb.in"))
            {
                m_devices.Add(Headset);
            }
        }

        public int Count
        {
            get { return m_devices.Count; }
        }

        public DeviceInformation this[int index]
        {
            get { return m_devices[index]; }
        }
    }
}
