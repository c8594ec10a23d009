using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    /// <summary>
    /// Headset and volume as in PC_HS_SPK_VOLUME_CFM_T, poll after the value as in the other
    /// requests (assumed).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_HS_SPK_VOLUME_REQ_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        public byte headset;
        public byte volume;
        public BOOL poll;

        public byte[] ToBytes
        {
            get { return QuadarixController.StructToArray(this); }
        }
    }
}
