/*
 * Defines the enums and fixed-layout structures that cross the native boundary. Enum values are
 * sent as their underlying int, so each member's numeric value, not its name, is what the native
 * side sees. The structures carry no StructLayout attribute, so they get C#'s default sequential
 * layout. Their text and reserved fields are ByValArray blocks stored inline, which makes field
 * order and every SizeConst part of the binary contract.
 */
namespace ZENNEVAN.CS.LIB.NetLibrary
{
    using System.Runtime.InteropServices;
    using System.Security;

    // ===== EM_ORDER_TYPE =====

    public enum EM_ORDER_TYPE
    {
        ORDER_TYPE_ASCENT,
        /// <summary>
        /// ORDER_TYPE_ASCENT is 0 and ORDER_TYPE_DESCENT is 1; Net_PreFindFile uses DESCENT when no
        /// order is passed.
        /// </summary>
        ORDER_TYPE_DESCENT
    }

    // ===== EM_REALPLAY_DISCONNECT_EVENT_TYPE =====

    public enum EM_REALPLAY_DISCONNECT_EVENT_TYPE
    {
        /// <summary>
        /// The members take implicit values 0 to 3 in the order listed, so reordering them changes
        /// what native code receives.
        /// </summary>
        DISCONNECT_EVENT_REAVE,
        DISCONNECT_EVENT_NETFORBID,
        DISCONNECT_EVENT_SUBCONNECT,
        DISCONNECT_EVENT_NETERROR
    }

    // ===== EM_INTERFACE_TYPE =====

    public enum EM_INTERFACE_TYPE
    {
        Unknown,
        RealPlay,
        Preview,
        PlayBack,
        Download,
        RealLoadPicture
    }

    // ===== EM_REALPLAY_STREAM_TYPE =====

    public enum EM_REALPLAY_STREAM_TYPE
    {
        REALPLAY_STREAM_TYPE_REAL,
        REALPLAY_STREAM_TYPE_MULTI,
        REALPLAY_STREAM_TYPE_REAL_MASTER,
        REALPLAY_STREAM_TYPE_REAL_SLAVE_1,
        REALPLAY_STREAM_TYPE_REAL_SLAVE_2,
        REALPLAY_STREAM_TYPE_REAL_SLAVE_3,
        REALPLAY_STREAM_TYPE_REAL_MULTI_1,
        /// <summary>
        /// The members above take implicit values 0 to 6, so this explicit 7 equals what MULTI_4
        /// would have received anyway, and the members after it continue on; MULTI_36 is 14.
        /// Inserting a member above this line would give it or a later implicit member the value 7,
        /// colliding with MULTI_4.
        /// </summary>
        REALPLAY_STREAM_TYPE_REAL_MULTI_4 = 7,
        REALPLAY_STREAM_TYPE_REAL_MULTI_8,
        REALPLAY_STREAM_TYPE_REAL_MULTI_9,
        REALPLAY_STREAM_TYPE_REAL_MULTI_16,
        REALPLAY_STREAM_TYPE_REAL_MULTI_6,
        REALPLAY_STREAM_TYPE_REAL_MULTI_12,
        REALPLAY_STREAM_TYPE_REAL_MULTI_25,
        REALPLAY_STREAM_TYPE_REAL_MULTI_36
    }

    // ===== EM_EVENT_SP_TYPE =====

    public enum EM_EVENT_SP_TYPE
    {
        EVENT_SP_ALL = 1,
        EVENT_SP_FACE_SNAP_WHOLE = 0x1000,
        /// <summary>
        /// Takes the next value after FACE_SNAP_WHOLE, which is 0x1001.
        /// </summary>
        EVENT_SP_FACE_SNAP_PART,
        EVENT_SP_TRAFFIC_SNAP_MANUAL = 0x4000
    }

    // ===== EM_ST_FILE_TYPE =====

    public enum EM_ST_FILE_TYPE
    {
        /// <summary>
        /// UNKNOWN is set to -1 so that RECORD and IMAGE take 0 and 1. As a result,
        /// default(EM_ST_FILE_TYPE) is RECORD, not UNKNOWN.
        /// </summary>
        ST_FILE_TYPE_UNKNOWN = -1,
        ST_FILE_TYPE_RECORD,
        ST_FILE_TYPE_IMAGE
    }

    // ===== EM_CATCH_PIC_TYPE =====

    public enum EM_CATCH_PIC_TYPE
    {
        /// <summary>
        /// The values run from BMP32 at 0 to JPEG_10 at 8.
        /// </summary>
        BMP32,
        BMP24,
        TIFF,
        JPEG_100,
        JPEG_80,
        JPEG_60,
        JPEG_40,
        JPEG_20,
        JPEG_10
    }

    // ===== EM_CONFIG_FILE_TYPE =====

    public enum EM_CONFIG_FILE_TYPE
    {
        CONFIG_FILE_ALL,
        CONFIG_FILE_LOCAL,
        CONFIG_FILE_NETWORK,
        CONFIG_FILE_USER
    }

    // ===== EM_DATABASE_TYPE =====

    public enum EM_DATABASE_TYPE
    {
        DB_TYPE_FACE_PICTRUE,
        /// <summary>
        /// FACE_PICTRUE is 0 and RECORD is set to 10. Values 1 to 9 have no name here but can still
        /// be cast to the enum.
        /// </summary>
        DB_TYPE_RECORD = 10
    }

    // ===== EM_VIDEO_STREAM_TYPE =====

    public enum EM_VIDEO_STREAM_TYPE
    {
        /// <summary>
        /// VIDEO_STREAM_ERROR is 0, so an unset field of this type reads as ERROR, and MASTER
        /// starts at 1.
        /// </summary>
        VIDEO_STREAM_ERROR,
        VIDEO_STREAM_MASTER,
        VIDEO_STREAM_SLAVE_1,
        VIDEO_STREAM_SLAVE_2,
        VIDEO_STREAM_SLAVE_3
    }

    // ===== EM_REALPLAY_TYPE =====

    public enum EM_REALPLAY_TYPE
    {
        Realplay,
        Multiplay,
        Realplay_0,
        Realplay_1,
        Realplay_2,
        Realplay_3
    }

    // ===== STU_COLOR_BCSH =====

    public struct STU_COLOR_BCSH
    {
        /// <summary>
        /// Field order is memory order: saturation comes before hue here.
        /// </summary>
        public int nBirghtness;
        public int nContrast;
        public int nSaturation;
        public int nHue;
    }

    // ===== STU_DEVICE_ACTIVATE_INFO =====

    public struct STU_DEVICE_ACTIVATE_INFO
    {
        public uint dwSize;
        /// <summary>
        /// Each char array is marshalled as ANSI, one byte per element, because the struct sets no
        /// CharSet. The managed array must have exactly SizeConst elements, or marshalling throws
        /// because the length does not match the declared layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=40)]
        public char[] szMac;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] szPassword;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x20)]
        public char[] szEncType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public char[] szDeviceIpv4;
        /// <summary>
        /// 240 inline bytes that only pad the struct to the size the native side expects.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=240)]
        public byte[] reserved;
    }

    // ===== STU_COLOR_RGBA =====

    public struct STU_COLOR_RGBA
    {
        public int nRed;
        public int nGreen;
        public int nBlue;
        public int nAlpha;
    }

    // ===== STU_DEVICE_DST_CFG =====

    public struct STU_DEVICE_DST_CFG
    {
        public uint size;
        public int dstType;
        /// <summary>
        /// STU_DST_POINT is embedded by value, so its fields and its own reserved block sit inline
        /// here, twice.
        /// </summary>
        public STU_DST_POINT dstStart;
        public STU_DST_POINT dstEnd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public uint[] reserved;
    }

    // ===== STU_DEVICE_IP_SEARCH_INFO =====

    public struct STU_DEVICE_IP_SEARCH_INFO
    {
        public uint dwSize;
        public int nIpNum;
        /// <summary>
        /// szIPs is a single inline block of 0x4000, that is 16384, one-byte chars.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x4000)]
        public char[] szIPs;
    }

    // ===== STU_DEVICE_NETCFG_MODIFY_INFO =====

    public struct STU_DEVICE_NETCFG_MODIFY_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] szEthname;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=40)]
        public char[] szMac;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] szUser;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] szPassword;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public byte[] reserved1;
        public ushort nDtsPort;
        public ushort nHttpPort;
        public ushort nHttpsPort;
        public ushort nRtspPort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public byte[] reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public char[] IPv4_Address;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public char[] IPv4_SubnetMask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public char[] IPv4_DefaultGateway;
        /// <summary>
        /// A bool inside a marshalled struct defaults to a 4-byte Win32 BOOL, so IPv4_DhcpEnable
        /// occupies four bytes, not one.
        /// </summary>
        public bool IPv4_DhcpEnable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] IPv6_Address;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] IPv6_SubnetMask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] IPv6_DefaultGateway;
        public bool IPv6_DhcpEnable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public char[] szDeviceIpv4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x70)]
        public byte[] reserved3;
    }

    public struct STU_DEVICE_SEARCH_CONDITION_INFO
    {
        public uint dwSize;
        public bool bMac;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=40)]
        public char[] szMac;
        public bool bIPv4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public char[] szStartIPv4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public char[] szEndIPv4;
        /// <summary>
        /// reserved1 and reserved2 are declared as char rather than byte, but under ANSI
        /// marshalling they still take one byte per element.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] reserved1;
        public bool bIPv6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] szStartIPv6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] szEndIPv6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x80)]
        public char[] reserved2;
    }

    public struct STU_DEVICE_SEARCH_INFO
    {
        [MarshalAs(UnmanagedType.I4)]
        public int nProtocolType;
        /// <summary>
        /// The explicit UnmanagedType.Bool matches the default 4-byte BOOL, just as I4 above
        /// matches int's default, so neither attribute changes the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool bActivated;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] szDeviceClass;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] szDeviceType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] szSerialNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x20)]
        public char[] szSoftVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public char[] szVendorName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=40)]
        public char[] szMac;
        public int nCurNetCardIndex;
        public int nDtsPort;
        public int nHttpPort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public char[] szDefaultNetCard;
        /// <summary>
        /// Eight STU_SEARCH_NETCARD structs are embedded inline, so any change to that struct's
        /// size is multiplied by eight here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
        public STU_SEARCH_NETCARD[] stuNetCardArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x100)]
        public byte[] reserved;
    }

    // ===== STU_DST_POINT =====

    public struct STU_DST_POINT
    {
        public int year;
        public int month;
        public int hour;
        public int minute;
        public int weekOrDayType;
        public int weekOrDayValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
        public uint[] reserved;
    }

    public struct STU_EVENT_COMMON_INFO
    {
        /// <summary>
        /// picType and the three bytes of reserved1 together fill four bytes ahead of
        /// stuResolution.
        /// </summary>
        public byte picType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
        public byte[] reserved1;
        public STU_RESOLUTION stuResolution;
        /// <summary>
        /// 0x3f8 is 1016 bytes of inline padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x3f8)]
        public byte[] reserved2;
    }

    public struct STU_EVENT_FACE_INFO
    {
        public uint objcetID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x20)]
        public char[] szObjectType;
        public STU_RECT_L stuBoundingBox;
        /// <summary>
        /// 0x4c is 76 bytes of inline padding after the bounding box.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x4c)]
        public byte[] reserved;
    }
}
