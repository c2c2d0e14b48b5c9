/*
 * Enumerations that describe a Windows installation: its processor architecture, build number,
 * platform family, product type, installed suite flags and named version. No logic lives here; the
 * members are plain constants for other code to compare against.
 */
using System;
using Ionic.Zip;

namespace OsCheckerCommon
{
    public enum OSArchitecture
    {
        x86,
        x64
    }

    /// <summary>
    /// Each member's value is the build number itself, so a raw build integer can be cast straight
    /// to this enum; an unlisted number still casts without error but matches no name.
    /// </summary>
    public enum OSBuildNumber
    {
        None = 0,
        Win2000SP4 = 2195,
        WinXPSP2 = 2600,
        Win2003SP1 = 3790
    }

    public enum OSPlatformId
    {
        Win32s,
        Win32Windows,
        Win32NT,
        WinCE
    }

    public enum OSProductType
    {
        Invalid = 0,
        Workstation = 1,
        DomainController = 2,
        Server = 3
    }

    /// <summary>
    /// Flags allows several suites to be combined with bitwise OR, and None (0) means no bit is
    /// set; for example Enterprise | Terminal gives 0x02 | 0x10 = 0x12.
    /// </summary>
    [Flags]
    public enum OSSuites
    {
        None = 0x00000000,

        SmallBusiness = 0x00000001,
        Enterprise = 0x00000002,
        BackOffice = 0x00000004,
        Communications = 0x00000008,
        Terminal = 0x00000010,
        SmallBusinessRestricted = 0x00000020,
        EmbeddedNT = 0x00000040,
        Datacenter = 0x00000080,
        SingleUserTS = 0x00000100,
        Personal = 0x00000200,
        Blade = 0x00000400,
        EmbeddedRestricted = 0x00000800
    }

    public enum OSVersion
    {
        Win32s,
        Win95,
        Win98,
        WinME,
        WinNT351,
        WinNT4,
        Win2000,
        WinXP,
        Win2003,
        WinXPx64,
        WinCE,
        Vista,
        Win2008,
        Win2008R2,
        Win7
    }
}
