/*
 * Declares the native calls the program makes: the printer's USB driver helper (open_dev,
 * open_file), the Win32 file calls that move data on its pipes, a plain message box and the display
 * device context read by ReadColours. Under Mono the dllmap entries of the program's .config load
 * the printer stand-in in place of these libraries.
 */
namespace CDEditor
{
    using System;
    using System.Runtime.InteropServices;

    public class DllCall
    {
        /// <summary>
        /// The standard 18-byte USB device descriptor.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct USB_DEVICE_DESCRIPTOR
        {
            public byte bLength;
            public byte bDescriptorType;
            public ushort bcdUSB;
            public byte bDeviceClass;
            public byte bDeviceSubClass;
            public byte bDeviceProtocol;
            public byte bMaxPacketSize0;
            public ushort idVendor;
            public ushort idProduct;
            public ushort bcdDevice;
            public byte iManufacturer;
            public byte iProduct;
            public byte iSerialNumber;
            public byte bNumConfigurations;
        }

        [DllImport("usbhelper.dll")]
        public static extern IntPtr open_dev();

        [DllImport("usbhelper.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr open_file(string pipe);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool ReadFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToRead, ref uint lpNumberOfBytesRead, IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool WriteFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToWrite, ref uint lpNumberOfBytesWritten, IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr hObject);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, out USB_DEVICE_DESCRIPTOR lpInBuffer, uint nInBufferSize, out USB_DEVICE_DESCRIPTOR lpOutBuffer, uint nOutBufferSize, ref uint lpBytesReturned, IntPtr lpOverlapped);

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern int MessageBoxA(int hWnd, string lpText, string lpCaption, uint uType);

        [DllImport("gdi32.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);
    }
}
