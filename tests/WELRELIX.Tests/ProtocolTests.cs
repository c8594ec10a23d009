/*
 * Checks how QuadarixController frames the base's protocol over UsbHidPort. A message travels in
 * 64-byte reports: a flag and a counter, then a header of direction, id and length, then the
 * payload, which is reassembled on the way in. Each test gets its own folder named by
 * WELRELIX_STUBS. Writing to usb.in plays the base, and usb.out collects the PC's reports as one
 * hex line each. Whole messages reach UpdateValues, which stores each with the controller's
 * current id; the waits poll for up to five seconds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BranoRo;
using UsbLibrary;
using Xunit;

namespace WELRELIX.Tests
{
    /// <summary>
    /// The base's protocol through QuadarixController and the USB stand-in, joined as MainForm joins
    /// them; the base's reports are written to usb.in and the PC's read back from usb.out.
    /// </summary>
    public class ProtocolTests : IDisposable
    {
        private readonly string m_oldStubs = Environment.GetEnvironmentVariable("WELRELIX_STUBS");
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "proto" + Guid.NewGuid().ToString("N"));
        private readonly UsbHidPort m_port;
        private readonly QuadarixController m_controller;
        private readonly List<KeyValuePair<UInt16, byte[]>> m_messages = new List<KeyValuePair<UInt16, byte[]>>();

        public ProtocolTests()
        {
            // The folder and an empty usb.in exist before the port is checked, so the base counts
            // as present from the start.
            Directory.CreateDirectory(m_folder);
            Environment.SetEnvironmentVariable("WELRELIX_STUBS", m_folder);
            File.WriteAllText(InFile, string.Empty);
            m_port = new UsbHidPort(new Container());
            m_controller = new QuadarixController(m_port);
            // Both handlers are hooked before CheckDevicePresent, so no report read after it can
            // be missed.
            m_controller.DataHandler += new HandleData(UpdateValues);
            m_port.OnDataRecieved += (sender, args) => m_controller.HandleReceivedData(args);
            m_port.CheckDevicePresent();
        }

        public void Dispose()
        {
            // Unplugging the base stops its reader.
            File.Delete(InFile);
            m_port.CheckDevicePresent();
            Environment.SetEnvironmentVariable("WELRELIX_STUBS", m_oldStubs);
            Directory.Delete(m_folder, true);
        }

        private string InFile
        {
            get { return Path.Combine(m_folder, "usb.in"); }
        }

        private void UpdateValues(byte[] data)
        {
            // Messages arrive on the port's reader thread while the test reads the list, so both
            // sides lock it.
            lock (m_messages)
            {
                // CurrentMessageId is read inside the callback, where it names the message being
                // delivered.
                m_messages.Add(new KeyValuePair<UInt16, byte[]>(m_controller.CurrentMessageId, data));
            }
        }

        /// <summary>
        /// A 64-byte report as dash-separated hex: the given bytes, then zeros.
        /// </summary>
        private static string Report(params byte[] bytes)
        {
            // Pads with zeros to 64 bytes; more than 64 bytes gives a negative array size and
            // throws. BitConverter writes uppercase pairs joined by dashes.
            return BitConverter.ToString(bytes.Concat(new byte[64 - bytes.Length]).ToArray());
        }

        private static byte[] Ascii(string text, int size)
        {
            byte[] bytes = new byte[size];
            Encoding.ASCII.GetBytes(text).CopyTo(bytes, 0);
            return bytes;
        }

        private void Feed(params string[] reports)
        {
            ProgramRun.Append(InFile, string.Join("\n", reports));
        }

        private static bool WaitFor(Func<bool> done)
        {
            // 250 polls 20 ms apart is about five seconds; the final check is returned, so the
            // caller decides what a timeout means.
            for (int i = 0; i < 250 && !done(); i++)
            {
                Thread.Sleep(20);
            }
            return done();
        }

        private string[] Sent(int count)
        {
            string outFile = Path.Combine(m_folder, "usb.out");
            // Waits for at least count lines but returns every line, so a surplus report fails the
            // caller's length checks.
            WaitFor(() => File.Exists(outFile) && File.ReadAllLines(outFile).Length >= count);
            return File.Exists(outFile) ? File.ReadAllLines(outFile) : new string[0];
        }

        private KeyValuePair<UInt16, byte[]>[] Received(int count)
        {
            WaitFor(() => { lock (m_messages) { return m_messages.Count >= count; } });
            lock (m_messages)
            {
                return m_messages.ToArray();
            }
        }

        [Fact]
        public void SettingsRequest_GoesOutAsOneReport()
        {
            // Expected on the wire as 2, 1, 0, 3, 4, 255, 2, 2, so the length is 6 header bytes
            // plus 8.
            m_controller.SEND_PC_SETTINGS_REQ_T(2, BOOL.CMW_TRUE, BOOL.CMW_FALSE, 3, 4, 255, DIAL_TYPE.PULSE, SECOND_CALL_ALERT_TYPE.ONCE);

            // Flag 1 (last), counter 0, PC to base, id 0x64, len 14, then the eight settings.
            Assert.Equal(new[] { Report(1, 0, 1, 2, 0x64, 0, 14, 0, 2, 1, 0, 3, 4, 255, 2, 2) }, Sent(1));
        }

        [Fact]
        public void LongRequest_IsSplitIntoCountedReports()
        {
            // Both fields are padded to 32 bytes, so the message is 6 + 32 + 32 = 70 bytes.
            m_controller.SEND_PC_CALLER_ID_IND(Ascii("Ann", 3), Ascii("0123456789012345678901234567", 28));

            // 70 bytes: 62 in the first report (flag 2, counter 0), the last 8 in the second.
            byte[] message = new byte[] { 1, 2, 0x1D, 0, 70, 0 }.Concat(Ascii("Ann", 32)).Concat(Ascii("0123456789012345678901234567", 32)).ToArray();
            string[] sent = Sent(2);
            Assert.Equal(2, sent.Length);
            // Each report carries 62 message bytes, 64 minus the flag and counter. Flag 2 with
            // counter 0 marks more to come, and flag 1 with counter 1 marks the last report.
            Assert.Equal(Report(new byte[] { 2, 0 }.Concat(message.Take(62)).ToArray()), sent[0]);
            Assert.Equal(Report(new byte[] { 1, 1 }.Concat(message.Skip(62)).ToArray()), sent[1]);
        }

        [Fact]
        public void OneAndTwoReportMessages_ReachDataHandlerWhole()
        {
            byte[] callerId = new byte[] { 2, 1, 0x1D, 0, 70, 0 }.Concat(Ascii("Ann Lee", 32)).Concat(Ascii("0123456789012345678901234567", 32)).ToArray();
            // A one-report mode confirm of length 7 (header plus the mode byte), then the caller
            // ID split over two reports. Exactly two messages must come out.
            Feed(Report(1, 0, 2, 1, 0x15, 0, 7, 0, (byte)MODE.USB_PSTN),
                Report(new byte[] { 2, 0 }.Concat(callerId.Take(62)).ToArray()),
                Report(new byte[] { 1, 1 }.Concat(callerId.Skip(62)).ToArray()));

            KeyValuePair<UInt16, byte[]>[] messages = Received(2);
            Assert.Equal(2, messages.Length);
            Assert.Equal((UInt16)MESSAGE_ID.PC_MODE_CFM, messages[0].Key);
            Assert.Equal(MODE.USB_PSTN, ((PC_MODE_CFM_T)QuadarixController.ArrayToStruct(typeof(PC_MODE_CFM_T), messages[0].Value)).mode);
            Assert.Equal((UInt16)MESSAGE_ID.PC_CALLER_ID_IND, messages[1].Key);
            PC_CALLER_ID_IND_T cid = (PC_CALLER_ID_IND_T)QuadarixController.ArrayToStruct(typeof(PC_CALLER_ID_IND_T), messages[1].Value);
            // The zero padding is not part of either string.
            Assert.Equal("Ann Lee", QuadarixController.ConvertByteAryToString(cid.name));
            Assert.Equal("0123456789012345678901234567", QuadarixController.ConvertByteAryToString(cid.number));
        }

        [Fact]
        public void PingFromBase_IsAnswered()
        {
            // A header-only ping sent from the base to the PC, length 6.
            Feed(Report(1, 0, 2, 1, 0x03, 0, 6, 0));

            // The reply goes out without the test calling anything, and the handler still receives
            // the ping.
            Assert.Equal(new[] { Report(1, 0, 1, 2, 0x04, 0, 6, 0) }, Sent(1));
            Assert.Equal((UInt16)MESSAGE_ID.PC_PING_REQ, Received(1)[0].Key);
        }

        [Fact]
        public void ReportShorterThanSixBytes_IsDropped()
        {
            // A short ping, then a mode confirm: only the confirm arrives, and nothing is answered.
            Feed("01-00-02-01-03", Report(1, 0, 2, 1, 0x15, 0, 7, 0, (byte)MODE.PSTN));

            KeyValuePair<UInt16, byte[]>[] messages = Received(1);
            Assert.Equal((UInt16)MESSAGE_ID.PC_MODE_CFM, Assert.Single(messages).Key);
            // Reports are read in order, so by the time the confirm arrives the short report has
            // been handled, and the missing usb.out shows nothing was sent.
            Assert.False(File.Exists(Path.Combine(m_folder, "usb.out")));
        }
    }
}
