/*
 * A request made of the six-byte header, a UInt16 patch_size and an md5 field that MarshalAs fixes
 * at 16 bytes, the length of an MD5 digest, 24 packed bytes in all. ToBytes serialises it via
 * QuadarixController.StructToArray.
 */
using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_PATCH_REQ_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        public UInt16 patch_size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] md5;

        public byte[] ToBytes
        {
            get { return QuadarixController.StructToArray(this); }
        }
    }
}
