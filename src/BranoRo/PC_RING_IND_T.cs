using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    /// <summary>
    /// Line before status, in the order the controller logs them (assumed).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_RING_IND_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        public byte line_id;
        public RING_STATUS status;

        public byte[] ToBytes
        {
            get { return QuadarixController.StructToArray(this); }
        }
    }
}
