/*
 * A call-status indication that holds four fixed line_id, status and hdsinv triples after the
 * six-byte header. They are packed without padding, so each slot follows the last directly, and
 * the digit suffix on the field names gives the slot number.
 */
using System;
using System.Runtime.InteropServices;

namespace BranoRo
{
    /// <summary>
    /// One slot per line: 0 landline, 1 PC line, 2 voice announce, 3 voice recognition.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PC_CALL_STATUS_IND_T
    {
        public byte src;
        public byte dest;
        public UInt16 msg_id;
        public UInt16 len;
        public byte line_id0;
        public CALL_STATUS status0;
        public byte hdsinv0;
        public byte line_id1;
        public CALL_STATUS status1;
        public byte hdsinv1;
        public byte line_id2;
        public CALL_STATUS status2;
        public byte hdsinv2;
        public byte line_id3;
        public CALL_STATUS status3;
        public byte hdsinv3;
    }
}
