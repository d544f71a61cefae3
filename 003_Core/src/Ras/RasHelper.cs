/*
 * Managed counterparts of Windows Remote Access Service constants and structures, used to describe
 * phonebook entries and list active connections. The option, framing and protocol enums hold
 * single-bit values that are OR-ed into one entry field. Entry and encryption types are plain
 * selectors. RASCONN and RASEAPINFO must keep their field order and sizes, because the native API
 * reads them by layout.
 */
namespace Core.Ras
{
    using System;

    public enum EncryptionTypes
    {
        ET_None,
        ET_Require,
        ET_RequireMax,
        ET_Optional
    }
}

namespace Core.Ras
{
    using System;

    public enum EntryFramingProtocols
    {
        RASFP_Ppp = 1,
        RASFP_Slip = 2,
        RASFP_Ras = 4
    }
}

namespace Core.Ras
{
    using System;

    /// <summary>
    /// Backed by uint because RASEO_CustomScript uses bit 31, which does not fit in a positive int.
    /// </summary>
    public enum EntryOptions : uint
    {
        RASEO_UseCountryAndAreaCodes = 1,
        RASEO_SpecificIpAddr = 2,
        RASEO_SpecificNameServers = 4,
        RASEO_IpHeaderCompression = 8,
        RASEO_RemoteDefaultGateway = 0x10,
        RASEO_DisableLcpExtensions = 0x20,
        RASEO_TerminalBeforeDial = 0x40,
        RASEO_TerminalAfterDial = 0x80,
        RASEO_ModemLights = 0x100,
        RASEO_SwCompression = 0x200,
        RASEO_RequireEncryptedPw = 0x400,
        RASEO_RequireMsEncryptedPw = 0x800,
        RASEO_RequireDataEncryption = 0x1000,
        RASEO_NetworkLogon = 0x2000,
        RASEO_UseLogonCredentials = 0x4000,
        RASEO_PromoteAlternates = 0x8000,
        RASEO_SecureLocalFiles = 0x10000,
        RASEO_RequireEAP = 0x20000,
        RASEO_RequirePAP = 0x40000,
        RASEO_RequireSPAP = 0x80000,
        RASEO_Custom = 0x100000,
        RASEO_PreviewPhoneNumber = 0x200000,
        RASEO_SharedPhoneNumbers = 0x800000,
        RASEO_PreviewUserPw = 0x1000000,
        RASEO_PreviewDomain = 0x2000000,
        RASEO_ShowDialingProgress = 0x4000000,
        RASEO_RequireCHAP = 0x8000000,
        RASEO_RequireMsCHAP = 0x10000000,
        RASEO_RequireMsCHAP2 = 0x20000000,
        RASEO_RequireW95MSCHAP = 0x40000000,
        RASEO_CustomScript = 0x80000000
    }
}

namespace Core.Ras
{
    using System;

    public enum EntryProtocols
    {
        RASNP_NetBEUI = 1,
        RASNP_Ipx = 2,
        RASNP_Ip = 4
    }
}

namespace Core.Ras
{
    using System;

    public enum EntryTypes
    {
        RASET_Phone = 1,
        RASET_Vpn = 2,
        RASET_Direct = 3,
        RASET_Internet = 4
    }
}

namespace Core.Ras
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CharSet.Auto marshals the strings as wide characters on current Windows, and callers must
    /// set dwSize to the marshalled struct size before the native call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
    internal struct RASCONN
    {
        public int dwSize;
        public IntPtr hrasconn;
        /// <summary>
        /// Each SizeConst counts characters including the terminating null, so 0x101 holds a name
        /// of at most 0x100 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x101)]
        public string szEntryName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x11)]
        public string szDeviceType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x81)]
        public string szDeviceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
        public string szPhonebook;
        public int dwSubEntry;
        public GUID guidEntry;
    }
}

namespace Core.Ras
{
    using System;

    internal struct RASEAPINFO
    {
        public uint dwSizeofEapInfo;
        public int pbEapInfo;
    }
}
