using System;
using System.Runtime.InteropServices;

namespace OsCheckerCommon
{
    /// <summary>
    /// The running system's product type and major version.
    /// </summary>
    public abstract class OSVersionInfo
    {
        public OSProductType OSProductType { get; protected set; }
        public int OSMajorVersion { get; protected set; }
    }

    /// <summary>
    /// Reads the version from GetVersionEx on Windows NT; on other platforms the product type is
    /// Invalid and the major version is Environment.OSVersion's.
    /// </summary>
    public class OperatingSystemVersion : OSVersionInfo
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public short wServicePackMajor;
            public short wServicePackMinor;
            public short wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetVersionEx(ref OSVERSIONINFOEX osVersionInfo);

        public OperatingSystemVersion()
        {
            OSMajorVersion = Environment.OSVersion.Version.Major;
            OSProductType = OSProductType.Invalid;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                OSVERSIONINFOEX info = new OSVERSIONINFOEX();
                info.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));
                if (GetVersionEx(ref info))
                {
                    OSMajorVersion = info.dwMajorVersion;
                    OSProductType = (OSProductType)info.wProductType;
                }
            }
        }
    }
}
