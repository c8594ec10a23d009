using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    /// <summary>
    /// The data comes last: len counts only the valid part of it, and a full block fills one
    /// report (6 + 2 + 54 = 62 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_PATCH_IND_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        public UInt16 block_id;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 54)]
        public byte[] patch_data;

        public byte[] ToBytes
        {
            get { return QuadarixController.StructToArray(this); }
        }
    }
}
