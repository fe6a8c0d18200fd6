using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Watches for removal of the open serial port. On Windows the main window registers for
    /// COM-port device-interface notifications, so it gets WM_DEVICECHANGE when a port goes; a
    /// removal counts once the port name is no longer listed. Elsewhere (Mono on Linux) there is no
    /// user32 and no such message, so nothing is registered and the program still starts.
    /// </summary>
    class ClassComPortDetection
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_DEVICEINTERFACE = 0x00000005;
        private const int DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;
        // GUID_DEVINTERFACE_COMPORT
        private static readonly Guid GuidComPort = new Guid("86E0D1E0-8089-11D0-9CE4-08003E301F73");

        [StructLayout(LayoutKind.Sequential)]
        private struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            public short dbcc_name;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, int Flags);

        private IntPtr NotificationHandle = IntPtr.Zero;

        /// <summary>
        /// Registers the window for COM-port arrival and removal notifications on Windows only.
        /// </summary>
        public void RegisterComPortNotification(IntPtr WindowHandle)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;

            DEV_BROADCAST_DEVICEINTERFACE filter = new DEV_BROADCAST_DEVICEINTERFACE();
            filter.dbcc_size = Marshal.SizeOf(filter);
            filter.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
            filter.dbcc_classguid = GuidComPort;
            IntPtr buffer = Marshal.AllocHGlobal(filter.dbcc_size);
            try
            {
                Marshal.StructureToPtr(filter, buffer, false);
                NotificationHandle = RegisterDeviceNotification(WindowHandle, buffer, DEVICE_NOTIFY_WINDOW_HANDLE);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// True when the port is among the port names the system lists now.
        /// </summary>
        public bool Device_Check_Matched_ComPort(string ComPort)
        {
            return Array.IndexOf(SerialPort.GetPortNames(), ComPort) >= 0;
        }

        /// <summary>
        /// Called for every window message. Returns false only for a device-removal message that
        /// leaves the port unlisted, true for everything else.
        /// </summary>
        public bool Check_WndProc_Message(string ComPort, ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE && m.WParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)
                return Device_Check_Matched_ComPort(ComPort);
            return true;
        }
    }
}
