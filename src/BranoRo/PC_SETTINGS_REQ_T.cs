/*
 * A settings request packed in field order after the six-byte header: a headset byte, low and mute
 * alert flags, range, ringer tone and ringer volume bytes, a DIAL_TYPE and a
 * SECOND_CALL_ALERT_TYPE. ToBytes serialises it via QuadarixController.StructToArray.
 */
using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_SETTINGS_REQ_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        public byte headset;
        public BOOL low_alert;
        public BOOL mute_alert;
        public byte range;
        public byte ringer_tone;
        public byte ringer_volume;
        public DIAL_TYPE dial_mode;
        public SECOND_CALL_ALERT_TYPE sec_alert;

        public byte[] ToBytes
        {
            get { return QuadarixController.StructToArray(this); }
        }
    }
}
