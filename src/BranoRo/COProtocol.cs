/*
 * Declares the numeric codes of a message protocol: MESSAGE_ID gives each message its number, the
 * byte-sized enums give meaning to single status and setting values, and two delegates type
 * callbacks for raw data and log text. Nothing here holds state or runs. Code that turns received
 * numbers into these enums by a cast gets no check that the number names a member.
 */
namespace BranoRo
{
    /// <summary>
    /// Codes run from 0x0001 to 0x0066 with no gaps, mostly as REQ and CFM pairs where CFM is REQ
    /// plus one, for example PC_PING_REQ 0x0003 and PC_PING_CFM 0x0004. Every value is written out,
    /// so a new member needs an unused code chosen by hand. A new highest code is counted only if
    /// TOTAL_NUM_OF_PC_MSG is changed to point at it.
    /// </summary>
    public enum MESSAGE_ID
    {
        ACK = 0x0001,
        NAK = 0x0002,
        PC_PING_REQ = 0x0003,
        PC_PING_CFM = 0x0004,
        PC_VERSION_REQ = 0x0005,
        PC_VERSION_CFM = 0x0006,
        PC_RESET_REQ = 0x0007,
        PC_RESET_CFM = 0x0008,
        PC_READ_RAM_REQ = 0x0009,
        PC_READ_RAM_CFM = 0x000a,
        PC_SET_RAM_REQ = 0x000b,
        PC_SET_RAM_CFM = 0x000c,
        PC_BASE_STATUS_REQ = 0x000d,
        PC_BASE_STATUS_CFM = 0x000e,
        PC_BASE_STATUS_IND = 0x000f,
        PC_PAIR_REQ = 0x0010,
        PC_PAIR_CFM = 0x0011,
        PC_CANCEL_PAIR_REQ = 0x0012,
        PC_CANCEL_PAIR_CFM = 0x0013,
        PC_MODE_REQ = 0x0014,
        PC_MODE_CFM = 0x0015,
        PC_LIFTER_MODE_REQ = 0x0016,
        PC_LIFTER_MODE_CFM = 0x0017,
        PC_BS_MIC_VOLUME_REQ = 0x0018,
        PC_BS_MIC_VOLUME_CFM = 0x0019,
        PC_BS_SPK_VOLUME_REQ = 0x001a,
        PC_BS_SPK_VOLUME_CFM = 0x001b,
        PC_RING_IND = 0x001c,
        PC_CALLER_ID_IND = 0x001d,
        PC_CALL_WAITING_IND = 0x001e,
        PC_CALL_STATUS_REQ = 0x001f,
        PC_CALL_STATUS_CFM = 0x0020,
        PC_CALL_STATUS_IND = 0x0021,
        PC_HS_OFFHOOK_REQ = 0x0022,
        PC_HS_OFFHOOK_CFM = 0x0023,
        PC_HS_ONHOOK_REQ = 0x0024,
        PC_HS_ONHOOK_CFM = 0x0025,
        PC_DTMF_REQ = 0x0026,
        PC_DTMF_CFM = 0x0027,
        PC_FLASH_REQ = 0x0028,
        PC_FLASH_CFM = 0x0029,
        PC_HS_MUTE_REQ = 0x002a,
        PC_HS_MUTE_CFM = 0x002b,
        PC_HS_UNMUTE_REQ = 0x002c,
        PC_HS_UNMUTE_CFM = 0x002d,
        PC_HS_INC_VOLUME_REQ = 0x002e,
        PC_HS_INC_VOLUME_CFM = 0x002F,
        PC_HS_DEC_VOLUME_REQ = 0x0030,
        PC_HS_DEC_VOLUME_CFM = 0x0031,
        PC_TOGGLE_LINE_REQ = 0x0032,
        PC_TOGGLE_LINE_CFM = 0x0033,
        PC_DROP_LINE_REQ = 0x0034,
        PC_DROP_LINE_CFM = 0x0035,
        PC_JOIN_CONFERENCE_REQ = 0x0036,
        PC_JOIN_CONFERENCE_CFM = 0x0037,
        PC_KEY_PRESS_REQ = 0x0038,
        PC_KEY_PRESS_CFM = 0x0039,
        PC_KEY_JUST_HELD_REQ = 0x003a,
        PC_KEY_JUST_HELD_CFM = 0x003b,
        PC_BASE_POWERUP_IND = 0x003c,
        PC_PATCH_REQ = 0x003d,
        PC_PATCH_CFM = 0x003e,
        PC_PATCH_IND = 0x003f,
        PC_PATCH_RES = 0x0040,
        PC_PATCH_FINISH_IND = 0x0041,
        PC_VOICE_ANNOUNCE_START_IND = 0x0042,
        PC_VOICE_ANNOUNCE_STOP_IND = 0x0043,
        PC_VOICE_RECOG_REQ = 0x0044,
        PC_VOICE_RECOG_CFM = 0x0045,
        PC_VOICE_RECOG_START_IND = 0x0046,
        PC_VOICE_RECOG_STOP_IND = 0x0047,
        PC_HS_CONNECT_REQ = 0x0048,
        PC_HS_CONNECT_CFM = 0x0049,
        PC_HEADSET_STATUS_REQ = 0x004a,
        PC_HEADSET_STATUS_CFM = 0x004b,
        PC_HOLD_LINE_REQ = 0x004c,
        PC_HOLD_LINE_CFM = 0x004d,
        PC_HS_SPK_VOLUME_REQ = 0x004e,
        PC_HS_SPK_VOLUME_CFM = 0x004F,
        PC_HOLD_LINE_RELEASE_REQ = 0x0050,
        PC_HOLD_LINE_RELEASE_CFM = 0x0051,
        PC_HS_SPK_MUTE_REQ = 0x0052,
        PC_HS_SPK_MUTE_CFM = 0x0053,
        PC_HS_SPK_UNMUTE_REQ = 0x0054,
        PC_HS_SPK_UNMUTE_CFM = 0x0055,
        PC_RINGER_MUTE_REQ = 0x0056,
        PC_RINGER_MUTE_CFM = 0x0057,
        PC_FLASH_IND = 0x0058,
        PC_KEY_IND = 0x0059,
        PC_VOICE_ANNOUNCE_SESSION_START_IND = 0x005a,
        PC_VOICE_ANNOUNCE_SESSION_STOP_IND = 0x005b,
        PC_VOICE_ANNOUNCE_SESSION_STOP_REQ = 0x005c,
        PC_VOICE_ANNOUNCE_SESSION_STOP_CFM = 0x005d,
        PC_VOICE_RECOG_SESSION_START_REQ = 0x005e,
        PC_VOICE_RECOG_SESSION_START_CFM = 0x005f,
        PC_VOICE_RECOG_SESSION_STOP_REQ = 0x0060,
        PC_VOICE_RECOG_SESSION_STOP_CFM = 0x0061,
        PC_VOICE_RECOG_SESSION_STOP_IND = 0x0062,
        PC_HEADSET_STATUS_IND = 0x0063,
        PC_SETTINGS_REQ = 0x0064,
        PC_SETTINGS_CFM = 0x0065,
        PC_CALL_BACK_RING_IND = 0x0066,
        /// <summary>
        /// This evaluates to 0x0067 (103). An array of that length can be indexed directly by any
        /// code from 0x0001 to 0x0066, and index 0 stays unused because ACK starts at 0x0001.
        /// </summary>
        TOTAL_NUM_OF_PC_MSG = PC_CALL_BACK_RING_IND + 1,
        /// <summary>
        /// The base reports a fault. It lies outside the table that TOTAL_NUM_OF_PC_MSG sizes,
        /// which keeps its value.
        /// </summary>
        PC_DEVICE_ERROR_IND = 0x00ff

    };

    /// <summary>
    /// This enum and the other status enums below, except BOOL, start numbering at 0x01. A
    /// zero-initialized field, or a zero byte cast to them, matches no member.
    /// </summary>
    public enum BASE_STATUS : byte
    {
        BS_PAIRING = 0x01, BS_IDLE = 0x02, BS_ACTIVE = 0x03
    };
    public enum RING_STATUS : byte
    {
        RING_ON = 0x01, RING_OFF = 0x02, RING_EXPIRE = 0x03
    }
    /// <summary>
    /// There are six states, 0x01 to 0x06. Any other byte cast to this type ends up in a switch's
    /// default branch.
    /// </summary>
    public enum CALL_STATUS : byte
    {
        LINE_FREE = 0x01, LINE_RINGING = 0x02, LINE_CONNECTED = 0x03,
        LINE_PARK = 0x04, LINE_CONF = 0x05, LINE_HDS_CONF = 0x06
    };

    public enum MODE : byte
    {
        PSTN = 0x01, LIFTER = 0x02, USB_PSTN = 0x03, USB_LIFTER = 0x04
    };

    public enum DIAL_TYPE : byte
    {
        TONE = 0x01, PULSE = 0x02
    };

    public enum HEADSET_STATUS : byte
    {
        IDLE = 0x01, CHARGING = 0x02
    };

    public enum BATT_STATUS : byte
    {
        FULL_BATT = 0X01, NORMAL_BATT = 0x02, LOW_BATT = 0x03
    };

    public enum SECOND_CALL_ALERT_TYPE : byte
    {
        CONTINUOUS = 0x01, ONCE = 0x02, DISABLE = 0x03
    }
    /// <summary>
    /// Zero is named here, so a default-initialized value reads as CMW_FALSE. Any byte above 0x01
    /// cast to this type matches neither member.
    /// </summary>
    public enum BOOL : byte
    {
        CMW_FALSE = 0x00, CMW_TRUE = 0x01
    };

    /// <summary>
    /// No separate length or offset is passed, so the whole array is the unit handed to the
    /// callback.
    /// </summary>
    public delegate void HandleData(byte[] data);

    public delegate void LogMethod(string str);
}
