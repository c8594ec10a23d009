/*
 * A request carrying the six-byte header and a digit field that MarshalAs fixes at exactly 32
 * bytes in the marshalled layout, 38 bytes in all; ToBytes serialises it via
 * QuadarixController.StructToArray.
 */
using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_DTMF_REQ_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] digit;

        public byte[] ToBytes
        {
            get { return QuadarixController.StructToArray(this); }
        }
    }
}
