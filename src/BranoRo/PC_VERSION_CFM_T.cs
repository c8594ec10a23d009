using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    /// <summary>
    /// ASCII strings, NUL-padded; their sizes are assumed (the reply fits one report).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_VERSION_CFM_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] model;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] sw_ver;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] patch_ver;
    }
}
