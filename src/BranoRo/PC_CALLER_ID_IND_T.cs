using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    /// <summary>
    /// Name and number are ASCII, NUL-padded; the message takes two reports.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_CALLER_ID_IND_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] number;

        public byte[] ToBytes
        {
            get { return QuadarixController.StructToArray(this); }
        }
    }
}
