using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    /// <summary>
    /// Headset before line, as in the sender's parameters and in PC_HOLD_LINE_CFM_T (assumed).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_HOLD_LINE_REQ_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        public byte headset;
        public byte line_id;

        public byte[] ToBytes
        {
            get { return QuadarixController.StructToArray(this); }
        }
    }
}
