// Stands in for the USB HID library's SpecifiedDevice: the open base station. Each output report
// sent is appended to usb.out in the WELRELIX_STUBS folder as one line of hex bytes split by dashes
// (the format is described in UsbHidPort.cs).
using System;
using Stubs;

namespace UsbLibrary
{
    public class SpecifiedDevice
    {
        private Action m_sent;

        internal SpecifiedDevice(Action sent)
        {
            m_sent = sent;
        }

        /// <summary>
        /// The base's output reports are 64 bytes, the report id slot included.
        /// </summary>
        public int OutputReportLength
        {
            get { return 64; }
        }

        public void SendData(byte[] data)
        {
            StubChannel.Write("usb", BitConverter.ToString(data));
            m_sent();
        }
    }
}
