// Stands in for Managed DirectX DirectSound (a renderer, not rebuilt): one enumerated playback device.
using System;

namespace Microsoft.DirectX.DirectSound
{
    public struct DeviceInformation
    {
        private string m_description;
        private Guid m_driverGuid;

        internal DeviceInformation(string description, Guid driverGuid)
        {
            m_description = description;
            m_driverGuid = driverGuid;
        }

        public string Description
        {
            get { return m_description; }
        }

        public Guid DriverGuid
        {
            get { return m_driverGuid; }
        }
    }
}
