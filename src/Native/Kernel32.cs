using System;
using System.Text;
using System.Security;
using System.Runtime.InteropServices;

namespace BRARETIA.Native
{
    /// <summary>
    /// Only Beep is exposed publicly. Its arguments go straight to the Win32 call.
    /// </summary>
    public static class Kernel32
    {
        /// <summary>
        /// Generates a simple tone on the speaker.
        /// </summary>
        /// <param name="frequency">Tone frequency in hertz.</param>
        /// <param name="duration">Tone duration in milliseconds.</param>
        /// <returns>If the function succeeds, the return value is true; otherwise, it is false.</returns>
        public static bool Beep(int frequency, int duration)
        {
            return NativeMethods.Beep(frequency, duration);
        }

        /// <summary>
        /// Skips the per-call security stack walk under .NET Framework; on .NET Core and later it
        /// has no effect.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        private static class NativeMethods
        {
            /// <summary>
            /// Generates a simple tone on the speaker.
            /// </summary>
            /// <param name="frequency">Tone frequency in hertz.</param>
            /// <param name="duration">Tone duration in milliseconds.</param>
            /// <returns>If the function succeeds, the return value is true; otherwise, it is false.</returns>
            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            internal static extern bool Beep(int frequency, int duration);
            /// <summary>
            /// Buffer sizes are counted in characters. CharSet.Auto binds to the Unicode entry
            /// points, so IntPtr buffers need two bytes per character. Multi-string results are
            /// null-separated and end with an extra null.
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            internal static extern uint GetPrivateProfileSectionNames(IntPtr lpszReturnBuffer, uint nSize, string lpFileName);
            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            internal static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);
            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            internal static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, [In, Out] char[] lpReturnedString, uint nSize, string lpFileName);
            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            internal static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, IntPtr lpReturnedString, uint nSize, string lpFileName);
            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            internal static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int lpDefault, string lpFileName);
            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            internal static extern uint GetPrivateProfileSection(string lpAppName, IntPtr lpReturnedString, uint nSize, string lpFileName);
            /// <summary>
            /// Only this import sets the last error, so Marshal.GetLastWin32Error is meaningful
            /// after a false return here and not after the others.
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            internal static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
        }
    }
}
