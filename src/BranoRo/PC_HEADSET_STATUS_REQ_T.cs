/*
 * A request made of the six-byte header and one headset byte, seven packed bytes; ToBytes obtains
 * them from QuadarixController.StructToArray.
 */
using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_HEADSET_STATUS_REQ_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        public byte headset;

        public byte[] ToBytes
        {
            get { return QuadarixController.StructToArray(this); }
        }
    }
}
