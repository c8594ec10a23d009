// Stands in for the USB HID library's handler of its input reports.
namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);
}
