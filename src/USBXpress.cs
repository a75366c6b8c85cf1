/*
 * P/Invoke bindings to the USB bridge library plus thin wrappers. The static externs take a handle
 * explicitly, as Module1 and Program use them with FormMain's handle, while the instance methods
 * pass the Handle field. Status codes are returned raw, except that Read turns a zero status into
 * true and GetProductString turns a failure into an empty string.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CYSABEX
{
    /// <summary>
    /// Calls into the USB driver library SiUSBXp.dll. Every call returns the library's status,
    /// 0 (SI_SUCCESS) on success.
    /// </summary>
    public class USBXpress
    {
        private const string DLL = "SiUSBXp.dll";
        /// <summary>
        /// Flag value passed to SI_GetProductString to ask for the product description.
        /// </summary>
        private const int SI_RETURN_DESCRIPTION = 1;

        /// <summary>
        /// Used only by the instance wrappers below; the static calls ignore it.
        /// </summary>
        public nint Handle;

        [DllImport(DLL)]
        public static extern int SI_GetNumDevices(ref int lpdwNumDevices);

        [DllImport(DLL)]
        private static extern int SI_GetProductString(int dwDeviceNum, StringBuilder lpvDeviceString, int dwFlags);

        [DllImport(DLL)]
        public static extern int SI_Open(int dwDevice, ref nint cyHandle);

        [DllImport(DLL)]
        public static extern int SI_Close(nint cyHandle);

        [DllImport(DLL)]
        public static extern int SI_Read(nint cyHandle, byte[] lpBuffer, int dwBytesToRead, ref int lpdwBytesReturned, nint o);

        [DllImport(DLL)]
        public static extern int SI_Write(nint cyHandle, byte[] lpBuffer, int dwBytesToWrite, ref int lpdwBytesWritten, nint o);

        [DllImport(DLL)]
        public static extern int SI_FlushBuffers(nint cyHandle, byte FlushTransmit, byte FlushReceive);

        [DllImport(DLL)]
        public static extern int SI_CheckRXQueue(nint cyHandle, ref int lpdwNumBytesInQueue, ref int lpdwQueueStatus);

        /// <summary>
        /// Sets timeouts library-wide; it takes no device handle.
        /// </summary>
        [DllImport(DLL)]
        public static extern int SI_SetTimeouts(int dwReadTimeout, int dwWriteTimeout);

        [DllImport(DLL)]
        public static extern int SI_SetBaudRate(nint cyHandle, int dwBaudRate);

        /// <summary>
        /// The product description of a device, or "" when the library has none for it.
        /// </summary>
        public static string GetProductString(int deviceNumber)
        {
            // 256 characters of room for the description the library writes.
            StringBuilder description = new StringBuilder(256);
            if (SI_GetProductString(deviceNumber, description, SI_RETURN_DESCRIPTION) != 0)
            {
                return "";
            }
            return description.ToString();
        }

        public int FlushBuffers(byte flushTransmit, byte flushReceive)
        {
            return SI_FlushBuffers(Handle, flushTransmit, flushReceive);
        }

        public int Write(ref byte[] buffer, int bytesToWrite, ref int bytesWritten, nint o)
        {
            return SI_Write(Handle, buffer, bytesToWrite, ref bytesWritten, o);
        }

        /// <summary>
        /// Unlike FlushBuffers and Write, this collapses the status into a bool, so the specific
        /// error code is lost.
        /// </summary>
        public bool Read(byte[] buffer, int bytesToRead, ref int bytesRead, nint o)
        {
            return SI_Read(Handle, buffer, bytesToRead, ref bytesRead, o) == 0;
        }
    }
}
