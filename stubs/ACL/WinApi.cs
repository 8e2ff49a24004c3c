// Stand-in for the maker's Win32 helpers. GlobalMemoryStatusEx calls kernel32 on Windows;
// elsewhere it fills what the runtime knows (total and available physical memory, load).
using System;
using System.Runtime.InteropServices;

namespace ACL.Sys
{
    public static class WinApi
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class MEMORYSTATUSEX
        {
            public uint dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
            public uint dwMemoryLoad;
            public long ullTotalPhys;
            public long ullAvailPhys;
            public long ullTotalPageFile;
            public long ullAvailPageFile;
            public long ullTotalVirtual;
            public long ullAvailVirtual;
            public long ullAvailExtendedVirtual;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true, EntryPoint = "GlobalMemoryStatusEx")]
        private static extern bool NativeGlobalMemoryStatusEx([In, Out] MEMORYSTATUSEX buffer);

        public static void GlobalMemoryStatusEx(MEMORYSTATUSEX status)
        {
            if (OperatingSystem.IsWindows())
            {
                NativeGlobalMemoryStatusEx(status);
                return;
            }
            var info = GC.GetGCMemoryInfo();
            status.ullTotalPhys = info.TotalAvailableMemoryBytes;
            status.ullAvailPhys = Math.Max(0, info.TotalAvailableMemoryBytes - info.MemoryLoadBytes);
            status.dwMemoryLoad = info.TotalAvailableMemoryBytes > 0 ? (uint)(100 * info.MemoryLoadBytes / info.TotalAvailableMemoryBytes) : 0;
        }
    }
}
