// Stands in for the USB HID library's UsbHidPort and, behind it, the headset base station (a device,
// not rebuilt). The base is plugged in while usb.in exists in the WELRELIX_STUBS folder: found by
// CheckDevicePresent, which raises OnSpecifiedDeviceArrived. Without the folder no base is present.
// Deleting usb.in unplugs it (OnSpecifiedDeviceRemoved on the UI thread); creating it plugs it back in.
// Each line of usb.in and usb.out is one whole HID report in hex, as QuadarixController reads and
// writes it (usb.in may split the bytes by spaces or dashes; usb.out splits them by dashes):
//   [0] flag: 1 = the last report of a message, 2 = more follow
//   [1] counter (0, 1, ...) in each report the PC sends and in the first report of a message from
//       the base; a later report from the base carries the message on from [1]
//   then the message: src, dest (PC 01, base 02), msg_id (UInt16, low byte first), len (UInt16), the
//   fields of its BranoRo.PC_*_T struct. The PC's reports are 64 bytes, zero-filled; the base's are
//   passed on as written.
// usb.in: the base's input reports, raised in order as OnDataRecieved on a worker thread,
//   e.g. a ping: 01 00 02 01 03 00 06 00
// usb.out: each output report the program sends (SpecifiedDevice.SendData).
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Stubs;

namespace UsbLibrary
{
    public class UsbHidPort : Component
    {
        private const string InFile = "usb.in";
        private SpecifiedDevice m_specifiedDevice;
        private bool m_watching;

        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDeviceRemoved;
        public event DataRecievedEventHandler OnDataRecieved;
        public event EventHandler OnDataSend;

        public UsbHidPort(IContainer container)
        {
            container.Add(this);
        }

        public int ProductId { get; set; }

        public int VendorId { get; set; }

        /// <summary>
        /// The base while it is plugged in, otherwise null.
        /// </summary>
        public SpecifiedDevice SpecifiedDevice
        {
            get { return m_specifiedDevice; }
        }

        /// <summary>
        /// Opens the base when usb.in has appeared and follows its reports, or drops it when usb.in
        /// has gone, raising the matching event.
        /// </summary>
        public void CheckDevicePresent()
        {
            bool present = StubChannel.Exists(InFile);
            if (present && m_specifiedDevice == null)
            {
                SpecifiedDevice device = new SpecifiedDevice(() => OnDataSend?.Invoke(this, EventArgs.Empty));
                m_specifiedDevice = device;
                OnSpecifiedDeviceArrived?.Invoke(this, EventArgs.Empty);
                StubChannel.Follow("usb", ReceiveLine, () => m_specifiedDevice == device);
            }
            else if (!present && m_specifiedDevice != null)
            {
                m_specifiedDevice = null;
                OnSpecifiedDeviceRemoved?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stands in for the window's device notifications: a change in whether usb.in exists is
        /// posted to the registering (UI) thread, where WM_DEVICECHANGE would reach ParseMessages.
        /// </summary>
        public void RegisterHandle(IntPtr handle)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            if (m_watching || context == null || StubChannel.Folder == null)
            {
                return;
            }
            m_watching = true;
            Thread watcher = new Thread(() =>
            {
                bool present = StubChannel.Exists(InFile);
                while (true)
                {
                    Thread.Sleep(200);
                    if (StubChannel.Exists(InFile) != present)
                    {
                        present = !present;
                        context.Post(DeviceChanged, present);
                    }
                }
            });
            watcher.IsBackground = true;
            watcher.Start();
        }

        /// <summary>
        /// Device changes come from the watcher that RegisterHandle starts, so no window message
        /// needs handling here.
        /// </summary>
        public void ParseMessages(ref Message m)
        {
        }

        private void DeviceChanged(object arrived)
        {
            ((bool)arrived ? OnDeviceArrived : OnDeviceRemoved)?.Invoke(this, EventArgs.Empty);
            CheckDevicePresent();
        }

        private void ReceiveLine(string line)
        {
            string hex = line.Replace(" ", string.Empty).Replace("-", string.Empty);
            byte[] report = new byte[hex.Length / 2];
            for (int i = 0; i < report.Length; i++)
            {
                report[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            OnDataRecieved?.Invoke(this, new DataRecievedEventArgs(report));
        }
    }
}
