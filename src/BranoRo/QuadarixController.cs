/*
 * Talks to a base unit over a USB HID port. It rebuilds incoming reports into whole messages,
 * decodes and logs them, answers ping and off-hook requests by itself, and turns each outgoing
 * message struct into one or more fixed-size output reports. Incoming data enters through
 * HandleReceivedData, which buffers pieces in m_fragmentList until a report whose first byte is 1
 * arrives; it then reads the message id, runs ProcessDataFromMessageId and finally passes the
 * whole buffer to DataHandler. Outgoing messages take one path: a SEND_ method fills a struct, and
 * SendOutputData splits its bytes through PrepareOutputData and writes each report to
 * SpecifiedDevice. Both directions use a two-byte report header, a last-fragment flag and then a
 * counter, which ArrayToStruct skips when decoding. The reassembly state lives in plain fields
 * with no locking, so the reports of one message must be fed in order from a single caller, or
 * fragments of different messages would be mixed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using UsbLibrary;

namespace BranoRo
{
    /// <summary>
    /// Holds the receive-side reassembly state and the outgoing encoder for one UsbHidPort. Keep
    /// one instance per report stream, because its fragment list and first-fragment flag describe
    /// exactly one message in progress.
    /// </summary>
    public  class QuadarixController
    {
        /// <summary>
        /// Receives one text line per decoded message. It starts as the private Log, which discards
        /// the text, and ProcessDataFromMessageId calls it with no null check.
        /// </summary>
        private LogMethod m_logger;
        /// <summary>
        /// Optional callback that is given each reassembled buffer after it has been logged. Null
        /// means no one else is told.
        /// </summary>
        private HandleData m_handleData;
        /// <summary>
        /// Source of SpecifiedDevice. Its OutputReportLength sets the fragment size for sending,
        /// and its SendData writes each report.
        /// </summary>
        private UsbHidPort m_usbHidPort;
        /// <summary>
        /// Pieces of the message being received, in arrival order. The list is emptied as soon as a
        /// last fragment completes a message.
        /// </summary>
        private List<byte[]> m_fragmentList;
        /// <summary>
        /// True when the next accepted report starts a new message, so its header bytes are kept.
        /// It is set false after that report and back to true when the last fragment arrives.
        /// </summary>
        private Boolean isFirstElement = true;
        /// <summary>
        /// Id of the message completed by the latest HandleReceivedData call, or 0 when that call
        /// completed no message.
        /// </summary>
        private UInt16 m_currentMessageId;

        /// <summary>
        /// The port is stored as given, and SpecifiedDevice is read again on every send, so a
        /// device can be attached to the port after construction. DataHandler stays null until
        /// assigned.
        /// </summary>
        public QuadarixController(UsbHidPort usbHidPort)
        {
            m_usbHidPort = usbHidPort;
            m_fragmentList = new List<byte[]>();
            isFirstElement = true;
            m_logger = new LogMethod(Log);
        }

        #region stactic function
        //convert data to corresponding struct
        public static object ArrayToStruct(Type type, byte[] data)
        {
            // Decodes a reassembled buffer into a struct of the given type. It reads
            // Marshal.SizeOf(type) bytes starting at offset 2, which skips the two-byte fragment
            // header kept from the first report. data must hold at least size + 2 bytes, or
            // Marshal.Copy throws. HandleReceivedData has already reset its fragment state by
            // then, so only that one message is lost and DataHandler is not called for it.
            // Example: a 10-byte struct is read from bytes 2 to 11.
            int size = Marshal.SizeOf(type);
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(data, 2, structPtr, size);
                // PtrToStructure builds a new managed object from the buffer, so the returned
                // value stays valid after the finally block frees the unmanaged memory.
                return Marshal.PtrToStructure(structPtr, type);
            }
            finally
            {
                // The unmanaged buffer is freed even when the copy or the conversion throws.
                Marshal.FreeHGlobal(structPtr);
            }
        }

        // The reverse of ArrayToStruct, for the ToBytes of each message that is sent.
        public static byte[] StructToArray(object pack)
        {
            // The array is sized from the marshalled layout, not the managed one, so fixed-size
            // arrays and packing follow the struct's marshalling attributes. The result starts at
            // struct offset zero with no fragment header; PrepareOutputData adds that header when
            // the bytes are sent.
            byte[] bytes = new byte[Marshal.SizeOf(pack)];
            // Pinning stops the garbage collector from moving the array while StructureToPtr
            // writes through its raw address.
            GCHandle pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            // false is passed because the target is a fresh zeroed array, so there is no earlier
            // structure in it whose memory would need releasing.
            Marshal.StructureToPtr(pack, pin.AddrOfPinnedObject(), false);
            pin.Free();
            return bytes;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Replaces the sink for decoded-message text. Set it before data arrives and keep it
        /// non-null, because ProcessDataFromMessageId invokes it directly, unlike DataHandler,
        /// which is checked for null.
        /// </summary>
        public LogMethod Logger
        {
            get { return m_logger; }
            set { m_logger = value; }
        }

        /// <summary>
        /// The callback receives the full reassembled buffer, including the two header bytes. It
        /// runs after ProcessDataFromMessageId has logged the message and sent any automatic reply.
        /// </summary>
        public HandleData DataHandler
        {
            get { return m_handleData; }
            set { m_handleData = value; }
        }

        /// <summary>
        /// Meant to be read from a DataHandler callback or right after HandleReceivedData returns.
        /// It reads 0 after a non-final fragment and after a report shorter than 6 bytes.
        /// </summary>
        public UInt16 CurrentMessageId
        {
            get { return m_currentMessageId; }
        }

        #endregion

        /// <summary>
        /// Takes one incoming report per call. Byte 0 is the fragment flag: 1 closes the message
        /// and any other value means more pieces follow. Byte 1 is a counter that is not checked
        /// here. Example with three 64-byte reports: the first is kept whole (64 bytes) and the
        /// next two lose their 2 header bytes (62 each). That gives a 188-byte buffer whose bytes 4
        /// and 5 hold the message id.
        /// </summary>
        public void HandleReceivedData(DataRecievedEventArgs args)
        {
            // Cleared first, so a call that ends in the middle of a message or ignores a short
            // report reports no id.
            m_currentMessageId = 0;
            // Six bytes is the smallest report that can carry the two header bytes plus the
            // message id at bytes 4 and 5, which are read below. A shorter report is dropped
            // without changing the fragment state.
            if (args.data.Length >= 6) //Command at least 6 Bytes
            {
                // Read before any copying. Only the value 1 is acted on, and it is taken from each
                // report, first or not.
                byte fragId = args.data[0];
                byte[] data = null;
                if (isFirstElement)
                {
                    // The first fragment is kept with its header bytes. ArrayToStruct and the
                    // message id indexes rely on those byte positions.
                    data = new byte[args.data.Length];
                    args.data.CopyTo(data, 0);
                    isFirstElement = false;
                }
                else
                {
                    // Later fragments lose their flag and counter bytes before they are joined on.
                    data = new byte[args.data.Length - 2];
                    // Copies from index 2 to the end of the report without trimming. Any trailing
                    // zero padding in a full-size report is therefore joined into the message too.
                    Array.Copy(args.data, 2, data, 0, data.Length);
                }

                // Every accepted report is stored, including a lone last fragment. A single-report
                // message therefore takes the same path as a split one.
                m_fragmentList.Add(data);

                if (fragId == 1) //No more command messages
                {
                    // Reset before decoding, so the next report starts a new message even if
                    // decoding below throws.
                    isFirstElement = true;
                    byte[] completeData = CombineDataFromFragment(m_fragmentList);
                    // Cleared right after joining. completeData is a separate array, so clearing
                    // the list does not affect it.
                    m_fragmentList.Clear();
                    // Bytes 4 and 5 of the joined buffer are struct offsets 2 and 3 once the
                    // header is skipped. They are read low byte first.
                    m_currentMessageId = CalculateMessageId(completeData[4], completeData[5]);
                    // Logging and automatic replies happen before DataHandler runs. A reply to a
                    // ping or off-hook request has therefore already been sent when the callback
                    // sees the request.
                    ProcessDataFromMessageId(m_currentMessageId, completeData);
                    if (m_handleData != null)
                    {
                        // The handler gets the buffer exactly as joined. It must skip the first
                        // two bytes itself, as ArrayToStruct does, to reach the struct data.
                        m_handleData(completeData);
                    }
                }
            }
        }

        /// <summary>
        /// Routes a completed message by its id. Two requests from the base get an immediate reply
        /// from this class. Every other known id is decoded with ArrayToStruct into its struct and
        /// written to m_logger as one line, and unknown ids are logged with a hex dump. Case labels
        /// must be compile-time constants, so the Keywords members and the MESSAGE_ID casts used
        /// here are constants. Decoding errors, such as a buffer shorter than the struct, are not
        /// caught and leave through HandleReceivedData.
        /// </summary>
        private void ProcessDataFromMessageId(UInt16 messageId, byte[] data)
        {
           
            switch (messageId)
            {
                case Keywords.PC_PING_REQ:
                    // A ping is answered with PC_PING_CFM. Send_PC_PING_CFM catches its own
                    // errors, so a failed reply does not stop the rest of the receive path.
                    Send_PC_PING_CFM();
                    break;
                case Keywords.PC_HS_OFFHOOK_REQ:
                    // An off-hook request from the base is confirmed with result TRUE, without
                    // checking any state first.
                    SEND_PC_HS_OFFHOOK_CFM();
                    break;
                case Keywords.PC_VERSION_CFM:
                    // The model and the two version fields are fixed byte arrays.
                    // ConvertByteAryToString removes their NUL padding for the log line.
                    PC_VERSION_CFM_T versionPackage = (PC_VERSION_CFM_T)ArrayToStruct(typeof(PC_VERSION_CFM_T), data);
                    string modelName = ConvertByteAryToString(versionPackage.model);
                    string swVer = ConvertByteAryToString(versionPackage.sw_ver);
                    string patchVer = ConvertByteAryToString(versionPackage.patch_ver);

                    m_logger("Receive [PC_VERSION_CFM] messageid=" + versionPackage.msg_id.ToString() + ", model=" + modelName + ", version=" + swVer + ", patch_version=" + patchVer);
                    break;
                case Keywords.PC_RESET_CFM:
                    m_logger("Receive [PC_RESET_CFM]");
                    break;
                case Keywords.PC_BASE_STATUS_CFM:
                    PC_BASE_STATUS_CFM_T statusPackage = (PC_BASE_STATUS_CFM_T)ArrayToStruct(typeof(PC_BASE_STATUS_CFM_T), data);
                    // Enum.GetName returns null for a value that has no matching name, and string
                    // concatenation turns that null into an empty string. An unexpected status
                    // value therefore shows as blank instead of throwing.
                    m_logger("Receive [PC_BASE_STATUS_CFM] bs_status=" + System.Enum.GetName(typeof(BASE_STATUS), statusPackage.bs_status)
                        + ", paired_headsets=" + ConstVariable.GetHeadSetName(statusPackage.paired_headsets)
                        + ", mode=" + System.Enum.GetName(typeof(MODE), statusPackage.mode) + ", lifter=" + System.Enum.GetName(typeof(BOOL), statusPackage.lifter) 
                        + ", muted_headsets=" + ConstVariable.GetHeadSetName(statusPackage.mic_muted_headsets) + ", headset1_spk_vol=" + statusPackage.headset1_spk_vol + ", headset2_spk_vol=" + statusPackage.headset2_spk_vol
                        + ", bs_pstn_mic_vol=" + statusPackage.bs_pstn_mic_vol + ", bs_rhl_mic_vol=" + statusPackage.bs_rhl_mic_vol + ", bs_usb_mic_vol=" + statusPackage.bs_usb_mic_vol
                        + ", spk_muted_headsets=" + ConstVariable.GetHeadSetName(statusPackage.spk_muted_headsets));
                    break;
                case Keywords.PC_PAIR_CFM:
                    PC_PAIR_CFM_T pairPackage = (PC_PAIR_CFM_T)ArrayToStruct(typeof(PC_PAIR_CFM_T), data);
                    m_logger("Receive [PC_PAIR_CFM] result=" + pairPackage.result.ToString());
                    break;
                case Keywords.PC_BASE_STATUS_IND:
                    PC_BASE_STATUS_IND_T baseStatusPackage = (PC_BASE_STATUS_IND_T)ArrayToStruct(typeof(PC_BASE_STATUS_IND_T), data);
                    // Carries the same fields as the base status confirmation above. Here, though,
                    // the microphone-muted and speaker-muted headset fields are logged as raw
                    // numbers, not through GetHeadSetName.
                    m_logger("Receive [PC_BASE_STATUS_IND] bs_status=" + System.Enum.GetName(typeof(BASE_STATUS), baseStatusPackage.bs_status)
                        + ", paired_headsets=" + ConstVariable.GetHeadSetName(baseStatusPackage.paired_headsets)
                        + ", mode=" + System.Enum.GetName(typeof(MODE), baseStatusPackage.mode) + ", lifter=" + System.Enum.GetName(typeof(BOOL), baseStatusPackage.lifter) 
                        + ", muted_headsets=" + baseStatusPackage.mic_muted_headsets + ", headset1_spk_vol=" + baseStatusPackage.headset1_spk_vol + ", headset2_spk_vol=" + baseStatusPackage.headset2_spk_vol
                        + ", bs_pstn_mic_vol=" + baseStatusPackage.bs_pstn_mic_vol + ", bs_rhl_mic_vol=" + baseStatusPackage.bs_rhl_mic_vol + ", bs_usb_mic_vol=" + baseStatusPackage.bs_usb_mic_vol
                        + ", spk_muted_headsets=" + baseStatusPackage.spk_muted_headsets);
                    break;
                case Keywords.PC_CANCEL_PAIR_CFM:
                    m_logger("Receive [PC_CANCEL_PAIR_CFM]");
                    break;
                case Keywords.PC_MODE_CFM:
                    PC_MODE_CFM_T modePackage = (PC_MODE_CFM_T)ArrayToStruct(typeof(PC_MODE_CFM_T), data);
                    m_logger("Receive [PC_MODE_CFM] mode= " + System.Enum.GetName(typeof(MODE), modePackage.mode));
                    break;
                case Keywords.PC_LIFTER_MODE_CFM:
                    PC_LIFTER_MODE_CFM_T lifterPackage = (PC_LIFTER_MODE_CFM_T)ArrayToStruct(typeof(PC_LIFTER_MODE_CFM_T), data);
                    m_logger("Receive [PC_LIFTER_MODE_CFM] lifter=" + System.Enum.GetName(typeof(BOOL), lifterPackage.lifter));
                    break;
                case Keywords.PC_BS_MIC_VOLUME_CFM:
                    PC_BS_MIC_VOLUME_CFM_T micPackage = (PC_BS_MIC_VOLUME_CFM_T)ArrayToStruct(typeof(PC_BS_MIC_VOLUME_CFM_T), data);
                    m_logger("Receive [PC_BS_MIC_VOLUME_CFM] volume=" + micPackage.volume.ToString());
                    break;
                case Keywords.PC_DTMF_CFM:
                    PC_DTMF_CFM_T dtmfPackage = (PC_DTMF_CFM_T)ArrayToStruct(typeof(PC_DTMF_CFM_T), data);
                    m_logger("Receive [PC_DTMF_CFM] result=" + System.Enum.GetName(typeof(BOOL), dtmfPackage.result));
                    break;
                case Keywords.PC_FLASH_CFM:
                    PC_FLASH_CFM_T flashPackage = (PC_FLASH_CFM_T)ArrayToStruct(typeof(PC_FLASH_CFM_T), data);
                    m_logger("Receive [PC_FLASH_CFM] result=" + System.Enum.GetName(typeof(BOOL), flashPackage.result));
                    break;
                case Keywords.PC_HS_MUTE_CFM:
                    PC_HS_MUTE_CFM_T hsMutePackage = (PC_HS_MUTE_CFM_T)ArrayToStruct(typeof(PC_HS_MUTE_CFM_T), data);
                    m_logger("Receive [PC_HS_MUTE_CFM] result=" + System.Enum.GetName(typeof(BOOL), hsMutePackage.result));
                    break;
                case Keywords.PC_HS_UNMUTE_CFM:
                    PC_HS_UNMUTE_CFM_T hsUnMutePackage = (PC_HS_UNMUTE_CFM_T)ArrayToStruct(typeof(PC_HS_UNMUTE_CFM_T), data);
                    m_logger("Receive [PC_HS_UNMUTE_CFM] result=" + System.Enum.GetName(typeof(BOOL), hsUnMutePackage.result));
                    break;
                case Keywords.PC_HS_INC_VOLUME_CFM:
                    PC_HS_INC_VOLUME_CFM_T hsIncVolPackage = (PC_HS_INC_VOLUME_CFM_T)ArrayToStruct(typeof(PC_HS_INC_VOLUME_CFM_T), data);
                    m_logger("Receive [PC_HS_INC_VOLUME_CFM] result=" + System.Enum.GetName(typeof(BOOL), hsIncVolPackage.result));
                    break;
                case Keywords.PC_HS_DEC_VOLUME_CFM:
                    PC_HS_DEC_VOLUME_CFM_T hsDecVolPackage = (PC_HS_DEC_VOLUME_CFM_T)ArrayToStruct(typeof(PC_HS_DEC_VOLUME_CFM_T), data);
                    m_logger("Receive [PC_HS_DEC_VOLUME_CFM] result=" + System.Enum.GetName(typeof(BOOL), hsDecVolPackage.result));
                    break;
                case Keywords.PC_TOGGLE_LINE_CFM:
                    PC_TOGGLE_LINE_CFM_T toggleLinePackage = (PC_TOGGLE_LINE_CFM_T)ArrayToStruct(typeof(PC_TOGGLE_LINE_CFM_T), data);
                    // Both line fields go through GetLineName, so the log names the line that
                    // became active and the line that is now held.
                    m_logger("Receive [PC_TOGGLE_LINE_CFM] result=" + System.Enum.GetName(typeof(BOOL), toggleLinePackage.result) + ", active_line_id=" + ConstVariable.GetLineName(toggleLinePackage.active_line_id) + ", hold_line_id=" + ConstVariable.GetLineName(toggleLinePackage.hold_line_id));
                    break;
                case Keywords.PC_JOIN_CONFERENCE_CFM:
                    PC_JOIN_CONFERENCE_CFM_T joinLinePackage = (PC_JOIN_CONFERENCE_CFM_T)ArrayToStruct(typeof(PC_JOIN_CONFERENCE_CFM_T), data);
                    m_logger("Receive [PC_JOIN_CONFERENCE_CFM] result=" + System.Enum.GetName(typeof(BOOL), joinLinePackage.result));
                    break;
                case Keywords.PC_DROP_LINE_CFM:
                    PC_DROP_LINE_CFM_T dropLinePackage = (PC_DROP_LINE_CFM_T)ArrayToStruct(typeof(PC_DROP_LINE_CFM_T), data);
                    m_logger("Receive PC_DROP_LINE_CFM result=" + System.Enum.GetName(typeof(BOOL), dropLinePackage.result));
                    break;
                case Keywords.PC_HS_CONNECT_CFM:
                    PC_HS_CONNECT_CFM_T hsConnectPackage = (PC_HS_CONNECT_CFM_T)ArrayToStruct(typeof(PC_HS_CONNECT_CFM_T), data);
                    m_logger("Receive [PC_HS_CONNECT_CFM] result=" + System.Enum.GetName(typeof(BOOL), hsConnectPackage.result) + ", headset=" + ConstVariable.GetHeadSetName(hsConnectPackage.headset));
                    break;
                case Keywords.PC_HEADSET_STATUS_CFM:
                    PC_HEADSET_STATUS_CFM_T hsStatusCfmPackage = (PC_HEADSET_STATUS_CFM_T)ArrayToStruct(typeof(PC_HEADSET_STATUS_CFM_T), data);
                    m_logger("Receive [PC_HEADSET_STATUS_CFM] headset=" + ConstVariable.GetHeadSetName(hsStatusCfmPackage.headset) + ", hs_status=" + System.Enum.GetName(typeof(HEADSET_STATUS), hsStatusCfmPackage.hs_status));
                    break;
                case Keywords.PC_CALL_STATUS_IND:
                    PC_CALL_STATUS_IND_T callStatusPackage = (PC_CALL_STATUS_IND_T)ArrayToStruct(typeof(PC_CALL_STATUS_IND_T), data);
                    // The indication has four fixed slots, each with a line, a call status and a
                    // headset field. All four slots are logged every time, whatever they contain.
                    m_logger("Receive [PC_CALL_STATUS_IND] line_id0=" + ConstVariable.GetLineName(callStatusPackage.line_id0) + ", status0=" + System.Enum.GetName(typeof(CALL_STATUS), callStatusPackage.status0) + ", hdsinv0=" + ConstVariable.GetHeadSetName(callStatusPackage.hdsinv0)
                        + ", line_id1=" + ConstVariable.GetLineName(callStatusPackage.line_id1) + ", status1=" + System.Enum.GetName(typeof(CALL_STATUS), callStatusPackage.status1) + ", hdsinv1=" + ConstVariable.GetHeadSetName(callStatusPackage.hdsinv1)
                        + ", line_id2=" + ConstVariable.GetLineName(callStatusPackage.line_id2) + ", status2=" + System.Enum.GetName(typeof(CALL_STATUS), callStatusPackage.status2) + ", hdsinv2=" + ConstVariable.GetHeadSetName(callStatusPackage.hdsinv2)
                        + ", line_id3=" + ConstVariable.GetLineName(callStatusPackage.line_id3) + ", status3=" + System.Enum.GetName(typeof(CALL_STATUS), callStatusPackage.status3) + ", hdsinv3=" + ConstVariable.GetHeadSetName(callStatusPackage.hdsinv3));
                    break;
                case Keywords.PC_HS_ONHOOK_CFM:
                    PC_HS_ONHOOK_CFM_T hsOnhookPackage = (PC_HS_ONHOOK_CFM_T)ArrayToStruct(typeof(PC_HS_ONHOOK_CFM_T), data);
                    m_logger("Receive [PC_HS_ONHOOK_CFM] result=" + System.Enum.GetName(typeof(BOOL), hsOnhookPackage.result));
                    break;
                case Keywords.PC_HS_OFFHOOK_CFM:
                    PC_HS_OFFHOOK_CFM_T hsOffhookPackage = (PC_HS_OFFHOOK_CFM_T)ArrayToStruct(typeof(PC_HS_OFFHOOK_CFM_T), data);
                    m_logger("Receive [PC_HS_OFFHOOK_CFM] result=" + System.Enum.GetName(typeof(BOOL), hsOffhookPackage.result));
                    break;
                case Keywords.PC_RING_IND:
                    PC_RING_IND_T ringPackage = (PC_RING_IND_T)ArrayToStruct(typeof(PC_RING_IND_T), data);
                    m_logger("Receive [PC_RING_IND] line_id=" + ConstVariable.GetLineName(ringPackage.line_id) + ", status=" + System.Enum.GetName(typeof(RING_STATUS), ringPackage.status));
                    break;
                case Keywords.PC_PATCH_CFM:
                    PC_PATCH_CFM_T patchPack = (PC_PATCH_CFM_T)ArrayToStruct(typeof(PC_PATCH_CFM_T), data);
                    m_logger("Receive [PC_PATCH_CFM] Result=" + System.Enum.GetName(typeof(BOOL), patchPack.result));
                    break;
                // The patch response and finish messages are ignored on purpose. They are neither
                // logged nor reported as unknown, though DataHandler still receives them.
                case (UInt16)MESSAGE_ID.PC_PATCH_RES:
                case (UInt16)MESSAGE_ID.PC_PATCH_FINISH_IND:
                    break;
                case Keywords.PC_CALLER_ID_IND:
                    PC_CALLER_ID_IND_T callerPack = (PC_CALLER_ID_IND_T)ArrayToStruct(typeof(PC_CALLER_ID_IND_T), data);
                    // Name and number are NUL-padded byte arrays, turned into text the same way as
                    // the version strings.
                    m_logger("Receive [PC_CALLER_ID_IND] name=" + ConvertByteAryToString(callerPack.name) + ", number=" + ConvertByteAryToString(callerPack.number));
                    break;
                case Keywords.PC_CALL_WAITING_IND:
                    PC_CALL_WAITING_IND_T callWaitingPack = (PC_CALL_WAITING_IND_T)ArrayToStruct(typeof(PC_CALL_WAITING_IND_T), data);
                    m_logger("Receive [PC_CALL_WAITING_IND] name=" + ConvertByteAryToString(callWaitingPack.name) + ", number=" + ConvertByteAryToString(callWaitingPack.number));
                    break;
                case Keywords.PC_HOLD_LINE_CFM:
                    PC_HOLD_LINE_CFM_T holdLineCfmPack = (PC_HOLD_LINE_CFM_T)ArrayToStruct(typeof(PC_HOLD_LINE_CFM_T), data);
                    // The headset field is appended as its raw number here, while line_id goes
                    // through GetLineName.
                    m_logger(
                        "Receive [PC_HOLD_LINE_CFM] Result=" +
                        System.Enum.GetName(typeof(BOOL), holdLineCfmPack.result) +
                        ", headset=" + holdLineCfmPack.headset +
                        ", line_id=" + ConstVariable.GetLineName(holdLineCfmPack.line_id));
                    break;
                case Keywords.PC_HS_SPK_VOLUME_CFM:
                    PC_HS_SPK_VOLUME_CFM_T hsSpkVolumeCfmPack = (PC_HS_SPK_VOLUME_CFM_T)ArrayToStruct(typeof(PC_HS_SPK_VOLUME_CFM_T), data);
                    // Headset and volume are both logged as raw numbers; only the result is named
                    // through BOOL.
                    m_logger(
                        "Receive [PC_HS_SPK_VOLUME_CFM] Result=" +
                        System.Enum.GetName(typeof(BOOL), hsSpkVolumeCfmPack.result) +
                        ", headset=" + hsSpkVolumeCfmPack.headset +
                        ", volume=" + hsSpkVolumeCfmPack.volume);
                    break;
                case Keywords.PC_HOLD_LINE_RELEASE_CFM:
                    PC_HOLD_LINE_RELEASE_CFM_T hsHoldLineReleaseCfmPack = (PC_HOLD_LINE_RELEASE_CFM_T)ArrayToStruct(typeof(PC_HOLD_LINE_RELEASE_CFM_T), data);
                    m_logger(
                        "Receive [PC_HOLD_LINE_RELEASE_CFM] Result=" +
                        System.Enum.GetName(typeof(BOOL), hsHoldLineReleaseCfmPack.result) +
                        ", line_id=" + ConstVariable.GetLineName(hsHoldLineReleaseCfmPack.line_id));
                    break;
                case Keywords.PC_HS_SPK_MUTE_CFM:
                    PC_HS_SPK_MUTE_CFM_T hsSpkMuteCfmPack = (PC_HS_SPK_MUTE_CFM_T)ArrayToStruct(typeof(PC_HS_SPK_MUTE_CFM_T), data);
                    m_logger(
                        "Receive [PC_HS_SPK_MUTE_CFM] Result=" +
                        System.Enum.GetName(typeof(BOOL), hsSpkMuteCfmPack.result));
                    break;
                case Keywords.PC_HS_SPK_UNMUTE_CFM:
                    PC_HS_SPK_UNMUTE_CFM_T hsSpkUnMuteCfmPack = (PC_HS_SPK_UNMUTE_CFM_T)ArrayToStruct(typeof(PC_HS_SPK_UNMUTE_CFM_T), data);
                    m_logger(
                        "Receive [PC_HS_SPK_UNMUTE_CFM] Result=" +
                        System.Enum.GetName(typeof(BOOL), hsSpkUnMuteCfmPack.result));
                    break;
                case Keywords.PC_RINGER_MUTE_CFM:
                    PC_RINGER_MUTE_CFM_T ringerMuteCfmPack = (PC_RINGER_MUTE_CFM_T)ArrayToStruct(typeof(PC_RINGER_MUTE_CFM_T), data);
                    m_logger(
                        "Receive [PC_RINGER_MUTE_CFM] Result=" +
                        System.Enum.GetName(typeof(BOOL), ringerMuteCfmPack.result) +
                        ", ringer_mute=" + System.Enum.GetName(typeof(BOOL), ringerMuteCfmPack.ringer_mute));
                    break;       

                case Keywords.PC_HEADSET_STATUS_IND:
                    PC_HEADSET_STATUS_IND_T hsStatusIndPack = (PC_HEADSET_STATUS_IND_T)ArrayToStruct(typeof(PC_HEADSET_STATUS_IND_T), data);
                    // Unlike the headset status confirmation, the indication also carries a
                    // battery status, named through BATT_STATUS.
                    m_logger(
                        "Receive [PC_HEADSET_STATUS_IND] headset=" + ConstVariable.GetHeadSetName(hsStatusIndPack.headset) +
                        ", hs_status=" + System.Enum.GetName(typeof(HEADSET_STATUS), hsStatusIndPack.hs_status) +
                        ", BATT_STATUS=" + System.Enum.GetName(typeof(BATT_STATUS), hsStatusIndPack.batt_status));
                    break;
                case Keywords.PC_SETTINGS_CFM:
                    PC_SETTINGS_CFM_T settingsCfmPack = (PC_SETTINGS_CFM_T)ArrayToStruct(typeof(PC_SETTINGS_CFM_T), data);
                    m_logger("Receive [PC_SETTINGS_CFM] result=" + System.Enum.GetName(typeof(BOOL), settingsCfmPack.result));
                    break;
                case Keywords.PC_VOICE_RECOG_SESSION_START_REQ:
                    PC_VOICE_RECOG_SESSION_START_REQ_T voiceRecoSessionStartPack = (PC_VOICE_RECOG_SESSION_START_REQ_T)ArrayToStruct(typeof(PC_VOICE_RECOG_SESSION_START_REQ_T), data);
                    // The voice recognition and announcement requests from the base are only
                    // logged here. Any reply, such as SEND_PC_VOICE_RECOG_SESSION_START_CFM, must
                    // be sent by the caller, for example from DataHandler.
                    m_logger("Receive [PC_VOICE_RECOG_SESSION_START_REQ] headset=" + ConstVariable.GetHeadSetName(voiceRecoSessionStartPack.headset));
                    break;
                case Keywords.PC_VOICE_RECOG_REQ:
                    PC_VOICE_RECOG_REQ_T recogReqPack = (PC_VOICE_RECOG_REQ_T)ArrayToStruct(typeof(PC_VOICE_RECOG_REQ_T), data);
                    m_logger("Receive [PC_VOICE_RECOG_REQ] headset=" + ConstVariable.GetHeadSetName(recogReqPack.headset));
                    break;
                case Keywords.PC_VOICE_RECOG_SESSION_STOP_REQ:
                    PC_VOICE_RECOG_SESSION_STOP_REQ_T voiceRecoSessionStopPack = (PC_VOICE_RECOG_SESSION_STOP_REQ_T)ArrayToStruct(typeof(PC_VOICE_RECOG_SESSION_STOP_REQ_T), data);
                    m_logger("Receive [PC_VOICE_RECOG_SESSION_STOP_REQ] headset=" + ConstVariable.GetHeadSetName(voiceRecoSessionStopPack.headset));
                    break;
                case Keywords.PC_VOICE_ANNOUNCE_SESSION_STOP_REQ:
                    PC_VOICE_ANNOUNCE_SESSION_STOP_REQ_T annoStopPack = (PC_VOICE_ANNOUNCE_SESSION_STOP_REQ_T)ArrayToStruct(typeof(PC_VOICE_ANNOUNCE_SESSION_STOP_REQ_T), data);
                    m_logger("Receive [PC_VOICE_ANNOUNCE_SESSION_STOP_REQ] headset=" + ConstVariable.GetHeadSetName(annoStopPack.headset));
                    break;
                case Keywords.PC_CALL_STATUS_CFM:
                    PC_CALL_STATUS_CFM_T callStatusCfmPack = (PC_CALL_STATUS_CFM_T)ArrayToStruct(typeof(PC_CALL_STATUS_CFM_T), data);
                    m_logger("Receive [PC_CALL_STATUS_CFM] line_id=" + ConstVariable.GetLineName(callStatusCfmPack.line_id)+ ", status=" + System.Enum.GetName(typeof(CALL_STATUS), callStatusCfmPack.status)  
                        + ", headsets=" + ConstVariable.GetHeadSetName(callStatusCfmPack.headsets));
                    break;
                default:
                    // Unknown ids are logged with the whole buffer, header bytes included, so the
                    // id can be checked against bytes 4 and 5 of the dump.
                    m_logger("Receive [Unknown Message] messageID=" + messageId + ", Data=" + BytesToHex(data));
                    break;
            }
        }

        /// <summary>
        /// Joins the pieces in list order using two passes. The first pass sums their lengths so
        /// the result is allocated once, and the second copies each piece at a running offset.
        /// Example: pieces of 64, 62 and 62 bytes give a 188-byte array, with the second piece at
        /// index 64 and the third at 126. An empty list gives an empty array, although
        /// HandleReceivedData always adds a piece before calling.
        /// </summary>
        private byte[] CombineDataFromFragment(List<byte[]> list)
        {
            int length = 0;
            foreach (byte[] data in list)
            {
                length += data.Length;
            }
            int index = 0;
            byte[] completeData = new byte[length];
            foreach (byte[] data in list)
            {
                data.CopyTo(completeData, index);
                index += data.Length;
            }
            return completeData;
        }

        /// <summary>
        /// Builds the 16-bit id low byte first: d1 is the low byte and d2 the high byte. Example:
        /// d1 = 0x34 and d2 = 0x12 give 0x1234. The shifted value is at most 0xFF00 and adding d1
        /// keeps it at or below 0xFFFF, so nothing is lost when the compound assignments narrow
        /// back to UInt16.
        /// </summary>
        private UInt16 CalculateMessageId(byte d1, byte d2) // 1Byte | 1Byte
        {
            UInt16 id = d2;
            id <<= 8;
            id += d1;
            return id;
        }

        /// <summary>
        /// Splits a message into reports of exactly OutputReportLength bytes. Each report starts
        /// with a flag byte (1 for the last report, 2 for earlier ones) and a counter byte counting
        /// from 0, followed by up to OutputReportLength - 2 payload bytes; unused tail bytes stay
        /// zero. Example with a length of 64 and 130 bytes of data: the reports carry 62, 62 and 6
        /// bytes, are flagged 2, 2 and 1, and have counters 0, 1 and 2. The counter is a byte, so
        /// after 255 it wraps to 0.
        /// </summary>
        private List<byte[]> PrepareOutputData(byte[] originalData)
        {
            List<byte[]> list = new List<byte[]>();
            // A message that fits one payload exactly, OutputReportLength - 2 bytes, still takes
            // the single-report branch below.
            if (originalData.Length > m_usbHidPort.SpecifiedDevice.OutputReportLength - 2)
            {
                int offset = 0;
                byte fragId = 0;
                while (offset < originalData.Length)
                {
                    byte[] data = new byte[m_usbHidPort.SpecifiedDevice.OutputReportLength];

                    // Using greater-or-equal also marks a piece as last when the remaining data
                    // fills its payload exactly, so no empty trailing report is sent. For example,
                    // 124 bytes at a length of 64 give two reports, the second flagged 1.
                    if (offset + m_usbHidPort.SpecifiedDevice.OutputReportLength - 2 >= originalData.Length)//It's the last fragment
                    {
                        data[0] = 1;
                        data[1] = fragId;
                        // Copies only the bytes that are left, so the rest of the last report
                        // stays zero.
                        Array.Copy(originalData, offset, data, 2, originalData.Length - offset);
                    }
                    else
                    {
                        data[0] = 2;
                        data[1] = fragId;
                        Array.Copy(originalData, offset, data, 2, m_usbHidPort.SpecifiedDevice.OutputReportLength - 2);
                    }

                    list.Add(data);
                    fragId++;
                    // Steps by the full payload size. After the last fragment this moves the
                    // offset to or past the end of the data, which ends the loop.
                    offset += (m_usbHidPort.SpecifiedDevice.OutputReportLength - 2);
                }

            }
            else
            {
                // A short message still fills a whole report. It goes out as a last fragment with
                // counter 0, which is the form HandleReceivedData accepts as a one-report message.
                byte[] data = new byte[m_usbHidPort.SpecifiedDevice.OutputReportLength];
                data[0] = 1;
                data[1] = 0;
                originalData.CopyTo(data, 2);
                list.Add(data);
            }
            return list;
        }

        public static string ConvertByteAryToString(byte[] data)
        {
            // Decodes as ASCII, where bytes above 0x7F become '?', then removes every NUL
            // character, not only trailing ones. Example: 'A', 'B', 0, 0 gives "AB", and 'A', 0,
            // 'B' also gives "AB".
            return Encoding.ASCII.GetString(data).Replace("\0", string.Empty);
        }

        private void SendOutputData(byte[] originalData)
        {
            // When the port has no device, the message is dropped without any error. Otherwise the
            // reports are written in order, so the device sees the counters rising and the flag-1
            // report last. Exceptions from SendData reach the caller, except in the two automatic
            // replies, which catch them.
            if (m_usbHidPort.SpecifiedDevice != null)
            {
                List<byte[]> listData = PrepareOutputData(originalData);
                foreach (byte[] data in listData)
                {
                    m_usbHidPort.SpecifiedDevice.SendData(data);
                }
            }
        }

        //change byte[] to Hex
        private string BytesToHex(byte[] bytes)
        {
            // Each byte becomes two uppercase hex digits and a space, so {0x0A, 0xFF} gives "0A FF
            // " with a trailing space. The capacity is only a starting size; the builder grows to
            // three characters per byte.
            StringBuilder sb = new StringBuilder(bytes.Length);
            for (int i = 0; i < bytes.Length; i++)
            {
                sb.Append(bytes[i].ToString("X2"));
                sb.Append(" ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds a ping confirmation from the PC to the base, with len set to the marshalled size
        /// of the whole struct, and sends it. The empty catch keeps a send failure from escaping
        /// into HandleReceivedData, so the ping is still passed to DataHandler.
        /// </summary>
        private void Send_PC_PING_CFM()  
        {
            try
            {
                // Checked here as well as in SendOutputData. When no device is present, the reply
                // is skipped and nothing is built.
                if (m_usbHidPort.SpecifiedDevice != null)
                {
                    int dataLength = Marshal.SizeOf(typeof(PC_PING_CFM_T));
                    PC_PING_CFM_T pack = new PC_PING_CFM_T();
                    pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
                    pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
                    pack.msg_id = Keywords.PC_PING_CFM;
                    pack.len = (UInt16)dataLength;
                    SendOutputData(pack.ToBytes);
                }
            }
            catch
            {
            }
        }

        //***********************
        //                      *
        // Send out data to USB *
        //                      *
        //***********************
        public void SEND_PC_HS_OFFHOOK_CFM()
        {
            // Public, and also called automatically when the base sends an off-hook request. It
            // confirms with result TRUE and, like the ping reply, swallows every exception.
            try
            {
                if (m_usbHidPort.SpecifiedDevice != null)
                {
                    int dataLength = Marshal.SizeOf(typeof(PC_HS_OFFHOOK_CFM_T));
                    PC_HS_OFFHOOK_CFM_T pack = new PC_HS_OFFHOOK_CFM_T();
                    pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
                    pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
                    pack.result = BOOL.CMW_TRUE;
                    pack.msg_id = Keywords.PC_HS_OFFHOOK_CFM;
                    pack.len = (UInt16)dataLength;
                    SendOutputData(pack.ToBytes);
                }
            }
            catch 
            {
            }
            
        }
    
        /// <summary>
        /// Default logger. Its empty body discards every line, so nothing is logged until Logger is
        /// replaced.
        /// </summary>
        private void Log(String str)
        {

        }

        public void SEND_PC_VERSION_REQ()
        {
                // This and every other public SEND_ method fill a struct with PC as source, base
                // as destination, the message id, and len equal to the marshalled struct size,
                // then pass its bytes to SendOutputData. SEND_PC_PATCH_IND_T is the one exception:
                // it shortens len. None of them catch exceptions. A PC_VERSION_CFM, when one is
                // received, is decoded and logged in ProcessDataFromMessageId.
                int dataLength = Marshal.SizeOf(typeof(PC_VERSION_REQ_T));
                PC_VERSION_REQ_T pack = new PC_VERSION_REQ_T();
                pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
                pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
                pack.msg_id = Keywords.PC_VERSION_REQ;
                pack.len = (UInt16)dataLength;
                SendOutputData(pack.ToBytes);
         }

        public void SEND_PC_RESET_REQ()
        {
            // Sends the reset request only. No state in this class, including a half-received
            // message in m_fragmentList, is cleared when it is sent or when PC_RESET_CFM arrives.
            int dataLength = Marshal.SizeOf(typeof(PC_RESET_REQ_T));
            PC_RESET_REQ_T pack = new PC_RESET_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_RESET_REQ;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }
        public void SEND_PC_BASE_STATUS_REQ()
        {
            // Carries only the common header fields. The matching PC_BASE_STATUS_CFM is logged
            // field by field when it is received.
            int dataLength = Marshal.SizeOf(typeof(PC_BASE_STATUS_REQ_T));
            PC_BASE_STATUS_REQ_T pack = new PC_BASE_STATUS_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_BASE_STATUS_REQ;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_PAIR_REQ()
        {
            // The pair request and the cancel-pair request below carry only the common header
            // fields, with no headset or line argument.
            int dataLength = Marshal.SizeOf(typeof(PC_PAIR_REQ_T));
            PC_PAIR_REQ_T pack = new PC_PAIR_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_PAIR_REQ;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_CANCEL_PAIR_REQ()
        {
            int dataLength = Marshal.SizeOf(typeof(PC_CANCEL_PAIR_REQ_T));
            PC_CANCEL_PAIR_REQ_T pack = new PC_CANCEL_PAIR_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_CANCEL_PAIR_REQ;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }
        
        public void SEND_PC_MODE_REQ(MODE mode)
        {
            // Sends the given mode with poll set to FALSE, as the lifter and microphone volume
            // requests also do.
            int dataLength = Marshal.SizeOf(typeof(PC_MODE_REQ_T));
            PC_MODE_REQ_T pack = new PC_MODE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_MODE_REQ;
            pack.mode = mode;
            pack.poll = BOOL.CMW_FALSE;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_LIFTER_MODE_REQ()
        {
            // Takes no argument: the lifter field is set to TRUE on every call.
            int dataLength = Marshal.SizeOf(typeof(PC_LIFTER_MODE_REQ_T));
            PC_LIFTER_MODE_REQ_T pack = new PC_LIFTER_MODE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_LIFTER_MODE_REQ;
            pack.lifter  = BOOL.CMW_TRUE;
            pack.poll  = BOOL.CMW_FALSE;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_BS_MIC_VOLUME_REQ(byte volume, MODE mode)  
        {
            // Both the volume and the mode go into the one request. volume is passed through as a
            // byte with no range check.
            int dataLength = Marshal.SizeOf(typeof(PC_BS_MIC_VOLUME_REQ_T));
            PC_BS_MIC_VOLUME_REQ_T pack = new PC_BS_MIC_VOLUME_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_BS_MIC_VOLUME_REQ;
            pack.volume = volume;
            pack.poll = BOOL.CMW_FALSE;
            pack.mode = mode;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_DTMF_REQ(byte[] digit)
        {
            // digit is copied from index 0 into a fresh 32-byte buffer, and the rest of the buffer
            // stays zero. A longer array makes CopyTo throw, and so does null; both happen before
            // anything is sent.
            int dataLength = Marshal.SizeOf(typeof(PC_DTMF_REQ_T));
            PC_DTMF_REQ_T pack = new PC_DTMF_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_DTMF_REQ;
            pack.digit = new byte[32];
            digit.CopyTo(pack.digit,0);
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_FLASH_REQ()
        {
            int dataLength = Marshal.SizeOf(typeof(PC_FLASH_REQ_T));
            PC_FLASH_REQ_T pack = new PC_FLASH_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_FLASH_REQ;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HS_MUTE_REQ(byte headSetNumber)
        {
            // headSetNumber goes straight into the headset field with no range check. The same
            // holds for the unmute, volume, connect, status, hook and speaker-mute requests below.
            int dataLength = Marshal.SizeOf(typeof(PC_HS_MUTE_REQ_T));
            PC_HS_MUTE_REQ_T pack = new PC_HS_MUTE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_HS_MUTE_REQ;
            pack.headset = headSetNumber;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HS_UNMUTE_REQ(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_HS_UNMUTE_REQ_T));
            PC_HS_UNMUTE_REQ_T pack = new PC_HS_UNMUTE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_HS_UNMUTE_REQ;
            pack.headset = headSetNumber;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HS_INC_VOLUME_REQ(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_HS_INC_VOLUME_REQ_T));
            PC_HS_INC_VOLUME_REQ_T pack = new PC_HS_INC_VOLUME_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_HS_INC_VOLUME_REQ;
            pack.headset = headSetNumber;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HS_DEC_VOLUME_REQ(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_HS_DEC_VOLUME_REQ_T));
            PC_HS_DEC_VOLUME_REQ_T pack = new PC_HS_DEC_VOLUME_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_HS_DEC_VOLUME_REQ;
            pack.headset = headSetNumber;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_TOGGLE_LINE_REQ()
        {
            // Takes no line argument. The confirmation that comes back names the line that became
            // active and the line that is held.
            int dataLength = Marshal.SizeOf(typeof(PC_TOGGLE_LINE_REQ_T));
            PC_TOGGLE_LINE_REQ_T pack = new PC_TOGGLE_LINE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_TOGGLE_LINE_REQ;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_JOIN_CONFERENCE_REQ()
        {
            int dataLength = Marshal.SizeOf(typeof(PC_JOIN_CONFERENCE_REQ_T));
            PC_JOIN_CONFERENCE_REQ_T pack = new PC_JOIN_CONFERENCE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_JOIN_CONFERENCE_REQ;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }
        
        public void SEND_PC_DROP_LINE_REQ(byte lineId)
        {
            // lineId is passed through without checks, as are the line arguments of the hold,
            // hold-release and call-status requests.
            int dataLength = Marshal.SizeOf(typeof(PC_DROP_LINE_REQ_T));
            PC_DROP_LINE_REQ_T pack = new PC_DROP_LINE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_DROP_LINE_REQ;
            pack.line_id = lineId;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HS_CONNECT_REQ(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_HS_CONNECT_REQ_T));
            PC_HS_CONNECT_REQ_T pack = new PC_HS_CONNECT_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_HS_CONNECT_REQ;
            pack.headset = headSetNumber;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HEADSET_STATUS_REQ(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_HEADSET_STATUS_REQ_T));
            PC_HEADSET_STATUS_REQ_T pack = new PC_HEADSET_STATUS_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_HEADSET_STATUS_REQ;
            pack.headset = headSetNumber;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_RING_IND(RING_STATUS status)
        {
            // Sends a ring indication with the given status. The line is set to 1 on every call.
            int dataLength = Marshal.SizeOf(typeof(PC_RING_IND_T));
            PC_RING_IND_T pack = new PC_RING_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_RING_IND;
            pack.status = status;
            pack.line_id = 1;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_VOICE_ANNOUNCE_START_IND()
        {
            // This overload leaves the headset field at its default value. The overload further
            // below that takes headSetNumber sets it; the same applies to the stop indication that
            // follows.
            int dataLength = Marshal.SizeOf(typeof(PC_VOICE_ANNOUNCE_START_IND_T));
            PC_VOICE_ANNOUNCE_START_IND_T pack = new PC_VOICE_ANNOUNCE_START_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_VOICE_ANNOUNCE_START_IND;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_VOICE_ANNOUNCE_STOP_IND()
        {
            int dataLength = Marshal.SizeOf(typeof(PC_VOICE_ANNOUNCE_STOP_IND_T));
            PC_VOICE_ANNOUNCE_STOP_IND_T pack = new PC_VOICE_ANNOUNCE_STOP_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_VOICE_ANNOUNCE_STOP_IND;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_CALLER_ID_IND(byte[] name, byte[] number)
        {
            // name and number each go into their own zero-filled 32-byte buffer. Either one longer
            // than 32 bytes, or null, makes CopyTo throw before anything is sent.
            int dataLength = Marshal.SizeOf(typeof(PC_CALLER_ID_IND_T));
            PC_CALLER_ID_IND_T pack = new PC_CALLER_ID_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_CALLER_ID_IND;
            pack.name = new byte[32];
            name.CopyTo(pack.name,0);
            pack.number = new byte[32];
            number.CopyTo(pack.number, 0);
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HS_ONHOOK_REQ(byte headSetNumber)
        {
            // The hook requests take a headset number. They are distinct from
            // SEND_PC_HS_OFFHOOK_CFM, which answers the base's own off-hook request.
            int dataLength = Marshal.SizeOf(typeof(PC_HS_ONHOOK_REQ_T));
            PC_HS_ONHOOK_REQ_T pack = new PC_HS_ONHOOK_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.headset = headSetNumber;
            pack.msg_id = Keywords.PC_HS_ONHOOK_REQ;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HS_OFFHOOK_REQ(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_HS_OFFHOOK_REQ_T));
            PC_HS_OFFHOOK_REQ_T pack = new PC_HS_OFFHOOK_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.headset = headSetNumber;
            pack.msg_id = Keywords.PC_HS_OFFHOOK_REQ;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_PATCH_REQ(UInt16 patch_size, byte[] md5)
        {
            // md5 is copied into a 16-byte buffer. Fewer bytes leave the rest zero, and more make
            // CopyTo throw. patch_size is a UInt16, so the size it states is at most 65535.
            int dataLength = Marshal.SizeOf(typeof(PC_PATCH_REQ_T));
            PC_PATCH_REQ_T pack = new PC_PATCH_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_PATCH_REQ;
            pack.len = (UInt16)dataLength;
            pack.patch_size = patch_size;
            pack.md5 = new byte[16];
            md5.CopyTo(pack.md5, 0);
            SendOutputData(pack.ToBytes);
        }

     
        public void SEND_PC_PATCH_IND_T(UInt16 block_id, byte[] patch_data)
        {
            // Sends one patch block in a fixed 54-byte field, but len counts only the data
            // actually given: it is the struct size less the unused part of the block. Example:
            // with 20 data bytes, len is the struct size minus 34; with a full 54-byte block, it
            // is the whole size. The whole struct, zero padding included, is still sent.
            int dataLength = Marshal.SizeOf(typeof(PC_PATCH_IND_T));
            PC_PATCH_IND_T pack = new PC_PATCH_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_PATCH_IND;
            // Computed before the copy. A block longer than 54 bytes still throws in CopyTo below,
            // before anything is sent.
            pack.len = (UInt16)(dataLength - (54 - patch_data.Length));
            pack.block_id = block_id;
            pack.patch_data = new byte[54];
            patch_data.CopyTo(pack.patch_data, 0);
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HOLD_LINE_REQ_T(byte headset, byte line_id)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_HOLD_LINE_REQ_T));
            PC_HOLD_LINE_REQ_T pack = new PC_HOLD_LINE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.line_id = line_id;
            pack.headset = headset;
            pack.msg_id = Keywords.PC_HOLD_LINE_REQ;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HS_SPK_VOLUME_REQ_T()
        {
            // Takes no arguments and sends poll TRUE, volume 0 and headset 2. The mode, lifter and
            // microphone requests differ: they send poll FALSE together with a value.
            int dataLength = Marshal.SizeOf(typeof(PC_HS_SPK_VOLUME_REQ_T));
            PC_HS_SPK_VOLUME_REQ_T pack = new PC_HS_SPK_VOLUME_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_HS_SPK_VOLUME_REQ;
            pack.len = (UInt16)dataLength;
            pack.poll = BOOL.CMW_TRUE;
            pack.volume = 0;
            pack.headset = 2;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HOLD_LINE_RELEASE_REQ_T(byte line_id)
        {
            // Carries only the line to release. The confirmation logs the result and that line's
            // name.
            int dataLength = Marshal.SizeOf(typeof(PC_HOLD_LINE_RELEASE_REQ_T));
            PC_HOLD_LINE_RELEASE_REQ_T pack = new PC_HOLD_LINE_RELEASE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.line_id = line_id;
            pack.msg_id = Keywords.PC_HOLD_LINE_RELEASE_REQ;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HS_SPK_MUTE_REQ_T(byte headSetNumber)
        {
            // The speaker mute and unmute requests take a headset number, like the microphone mute
            // pair above, but use their own message ids.
            int dataLength = Marshal.SizeOf(typeof(PC_HS_SPK_MUTE_REQ_T));
            PC_HS_SPK_MUTE_REQ_T pack = new PC_HS_SPK_MUTE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_HS_SPK_MUTE_REQ;
            pack.headset = headSetNumber;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_HS_SPK_UNMUTE_REQ_T(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_HS_SPK_UNMUTE_REQ_T));
            PC_HS_SPK_UNMUTE_REQ_T pack = new PC_HS_SPK_UNMUTE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_HS_SPK_UNMUTE_REQ;
            pack.headset = headSetNumber;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_RINGER_MUTE_REQ_T(BOOL flag)
        {
            // Sends the given flag as ringer_mute. The confirmation reports both a result and the
            // resulting ringer_mute value.
            int dataLength = Marshal.SizeOf(typeof(PC_RINGER_MUTE_REQ_T));
            PC_RINGER_MUTE_REQ_T pack = new PC_RINGER_MUTE_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_RINGER_MUTE_REQ;
            pack.ringer_mute = flag;
            pack.len = (UInt16)dataLength;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_SETTINGS_REQ_T(byte headSetNumber, BOOL low_alert, BOOL mute_alert, byte range, byte ringer_tone, byte ringer_volume, DIAL_TYPE dial_type, SECOND_CALL_ALERT_TYPE second_call_alert_type)
        {
            // Copies each argument into its field. dial_type goes into dial_mode and
            // second_call_alert_type into sec_alert, while range, ringer_tone and ringer_volume
            // pass through as raw bytes.
            int dataLength = Marshal.SizeOf(typeof(PC_SETTINGS_REQ_T));
            PC_SETTINGS_REQ_T pack = new PC_SETTINGS_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_SETTINGS_REQ;
            pack.len = (UInt16)dataLength;
            pack.headset = headSetNumber;
            pack.low_alert = low_alert;
            pack.mute_alert = mute_alert;
            pack.range = range;
            pack.ringer_tone = ringer_tone;
            pack.ringer_volume = ringer_volume;
            pack.dial_mode = dial_type;
            pack.sec_alert = second_call_alert_type;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_VOICE_RECOG_SESSION_START_CFM()
        {
            // Confirms with result TRUE on every call. It is not sent automatically when
            // PC_VOICE_RECOG_SESSION_START_REQ arrives, so a caller must send it.
            int dataLength = Marshal.SizeOf(typeof(PC_VOICE_RECOG_SESSION_START_CFM_T));
            PC_VOICE_RECOG_SESSION_START_CFM_T pack = new PC_VOICE_RECOG_SESSION_START_CFM_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_VOICE_RECOG_SESSION_START_CFM;
            pack.len = (UInt16)dataLength;
            pack.result = BOOL.CMW_TRUE;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_VOICE_RECOG_CFM()
        {
            // Like the session confirmation above, it sends result TRUE and is not sent
            // automatically when a PC_VOICE_RECOG_REQ is received.
            int dataLength = Marshal.SizeOf(typeof(PC_VOICE_RECOG_CFM_T));
            PC_VOICE_RECOG_CFM_T pack = new PC_VOICE_RECOG_CFM_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_VOICE_RECOG_CFM;
            pack.len = (UInt16)dataLength;
            pack.result = BOOL.CMW_TRUE;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_VOICE_RECOG_SESSION_STOP_IND(byte headSetNumber)
        {
            // This and the voice indications that follow differ only in message id. Each one
            // carries the given headset number.
            int dataLength = Marshal.SizeOf(typeof(PC_VOICE_RECOG_SESSION_STOP_IND_T));
            PC_VOICE_RECOG_SESSION_STOP_IND_T pack = new PC_VOICE_RECOG_SESSION_STOP_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_VOICE_RECOG_SESSION_STOP_IND;
            pack.len = (UInt16)dataLength;
            pack.headset = headSetNumber;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_VOICE_ANNOUNCE_SESSION_START_IND(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_VOICE_ANNOUNCE_SESSION_START_IND_T));
            PC_VOICE_ANNOUNCE_SESSION_START_IND_T pack = new PC_VOICE_ANNOUNCE_SESSION_START_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_VOICE_ANNOUNCE_SESSION_START_IND;
            pack.len = (UInt16)dataLength;
            pack.headset = headSetNumber;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_VOICE_ANNOUNCE_START_IND(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_VOICE_ANNOUNCE_START_IND_T));
            PC_VOICE_ANNOUNCE_START_IND_T pack = new PC_VOICE_ANNOUNCE_START_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_VOICE_ANNOUNCE_START_IND;
            pack.len = (UInt16)dataLength;
            pack.headset = headSetNumber;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_VOICE_ANNOUNCE_STOP_IND(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_VOICE_ANNOUNCE_STOP_IND_T));
            PC_VOICE_ANNOUNCE_STOP_IND_T pack = new PC_VOICE_ANNOUNCE_STOP_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_VOICE_ANNOUNCE_STOP_IND;
            pack.len = (UInt16)dataLength;
            pack.headset = headSetNumber;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_VOICE_RECOG_START_IND(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_VOICE_RECOG_START_IND_T));
            PC_VOICE_RECOG_START_IND_T pack = new PC_VOICE_RECOG_START_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_VOICE_RECOG_START_IND;
            pack.len = (UInt16)dataLength;
            pack.headset = headSetNumber;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_VOICE_RECOG_STOP_IND(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_VOICE_RECOG_STOP_IND_T));
            PC_VOICE_RECOG_STOP_IND_T pack = new PC_VOICE_RECOG_STOP_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_VOICE_RECOG_STOP_IND;
            pack.len = (UInt16)dataLength;
            pack.headset = headSetNumber;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_VOICE_ANNOUNCE_SESSION_STOP_IND(byte headSetNumber)
        {
            int dataLength = Marshal.SizeOf(typeof(PC_VOICE_ANNOUNCE_SESSION_STOP_IND_T));
            PC_VOICE_ANNOUNCE_SESSION_STOP_IND_T pack = new PC_VOICE_ANNOUNCE_SESSION_STOP_IND_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_VOICE_ANNOUNCE_SESSION_STOP_IND;
            pack.len = (UInt16)dataLength;
            pack.headset = headSetNumber;
            SendOutputData(pack.ToBytes);
        }

        public void SEND_PC_CALL_STATUS_REQ(byte lineId)
        {
            // Asks about one line. The PC_CALL_STATUS_CFM reply is logged with that line's name,
            // its call status and its headsets.
            int dataLength = Marshal.SizeOf(typeof(PC_CALL_STATUS_REQ_T));
            PC_CALL_STATUS_REQ_T pack = new PC_CALL_STATUS_REQ_T();
            pack.src = (byte)COMM_MODULE.COMM_MODULE_PC;
            pack.dest = (byte)COMM_MODULE.COMM_MODULE_BASE;
            pack.msg_id = Keywords.PC_CALL_STATUS_REQ;
            pack.len = (UInt16)dataLength;
            pack.line_id = lineId;
            SendOutputData(pack.ToBytes);
        }
    }
}
