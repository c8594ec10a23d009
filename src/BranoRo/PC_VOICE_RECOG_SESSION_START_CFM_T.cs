/*
 * A confirmation made of the six-byte header and a BOOL result, packed without padding, with a
 * ToBytes that serialises it via QuadarixController.StructToArray.
 */
using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_VOICE_RECOG_SESSION_START_CFM_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        public BOOL result;

        public byte[] ToBytes
        {
            get { return QuadarixController.StructToArray(this); }
        }
    }
}
