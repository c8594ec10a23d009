/*
 * An indication with the same field order as PC_HEADSET_STATUS_CFM_T: the six-byte header, a
 * headset byte, HEADSET_STATUS and BATT_STATUS, packed without padding.
 */
using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_HEADSET_STATUS_IND_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        public byte headset;
        public HEADSET_STATUS hs_status;
        public BATT_STATUS batt_status;
    }
}
