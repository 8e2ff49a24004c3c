/*
 * Reads how many GDI or USER object handles a process is currently using, by passing one of two
 * flag values to the Win32 GetGuiResources call. Each count has a Process overload, which rejects
 * null and passes the process handle on, and an overload taking a raw handle.
 */
using System;
using System.Diagnostics;
using System.Security;
using System.Runtime.InteropServices;

namespace BRARETIA.Native
{
    public static class User32
    {
        private const UInt32 GR_GDIOBJECTS = 0;
        private const UInt32 GR_USEROBJECTS = 1;

        /// <summary>
        /// Mittaa process henkilokohtaista GDI kvoottia menossa.
        /// </summary>
        public static UInt32 GetGuiResourcesGDICount(Process process)
        {
            if (null == process)
            {
                throw new ArgumentNullException("process");
            }
            return User32.GetGuiResourcesGDICount(process.Handle);
        }

        /// <summary>
        /// Mittaa process henkilokohtaista GDI kvoottia menossa.
        /// </summary>
        public static UInt32 GetGuiResourcesGDICount(IntPtr hProcess)
        {
            // GetGuiResources returns 0 on failure, so a zero count can also mean the handle could
            // not be queried; SetLastError on the import lets Marshal.GetLastWin32Error tell the
            // cases apart.
            return User32.NativeMethods.GetGuiResources(hProcess, GR_GDIOBJECTS);
        }

        /// <summary>
        /// Mittaa process henkilokohtaista USER kvoottia menossa.
        /// </summary>
        public static UInt32 GetGuiResourcesUserCount(Process process)
        {
            if (null == process)
            {
                throw new ArgumentNullException("process");
            }
            return User32.GetGuiResourcesUserCount(process.Handle);
        }

        /// <summary>
        /// Mittaa process henkilokohtaista USER kvoottia menossa.
        /// </summary>
        public static UInt32 GetGuiResourcesUserCount(IntPtr hProcess)
        {
            return User32.NativeMethods.GetGuiResources(hProcess, GR_USEROBJECTS);
        }
        
        [SuppressUnmanagedCodeSecurity]
        private static class NativeMethods
        {
            [DllImport("user32.dll", SetLastError = true)]
            public static extern uint GetGuiResources(IntPtr hProcess, uint uiFlags);
        }
    }
}
