using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    /// <summary>
    /// The fields in the order the controller logs them; pstn_line_available, which it does not log,
    /// is assumed last. PC_BASE_STATUS_IND is read with this struct too, so PC_BASE_STATUS_IND_T
    /// keeps the same layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_BASE_STATUS_CFM_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        public BASE_STATUS bs_status;
        public byte paired_headsets;
        public MODE mode;
        public BOOL lifter;
        public byte mic_muted_headsets;
        public byte headset1_spk_vol;
        public byte headset2_spk_vol;
        public byte bs_pstn_mic_vol;
        public byte bs_rhl_mic_vol;
        public byte bs_usb_mic_vol;
        public byte spk_muted_headsets;
        public BOOL pstn_line_available;
    }
}
