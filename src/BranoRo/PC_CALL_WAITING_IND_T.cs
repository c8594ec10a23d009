using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    /// <summary>
    /// Laid out as PC_CALLER_ID_IND_T; the field sizes are assumed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_CALL_WAITING_IND_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] number;
    }
}
