/*
 * Mirrors native SDK data layouts as sequential structs so P/Invoke can copy them field by field
 * between managed code and unmanaged buffers. StructLayout defaults to the Ansi char set, so each
 * Char in a ByValArray takes one native byte and SizeConst equals the native byte count. The
 * face-snap and traffic-pass event records share one header: channel, group id and position,
 * event/class/action names, PTS, UTC and time zone. Reserved blocks, nested structs and a large
 * trailing reserve follow that header, so every offset depends on all fields before it. The
 * embedded fMultiFileDownLoadPosCallBack delegate is marshaled as a native function pointer and
 * must stay referenced while native code may call it.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENNEVAN.CS.LIB.NetLibrary
{
    /// <summary>人脸抓拍图片（头像分组）</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_EVENT_FACE_SNAP_PART
    {
        /// <summary>图像通道</summary>
        public Int32 nChannel;
        /// <summary>相同事件图片组ID</summary>
        public UInt32 nGroupID;
        /// <summary>此组图中的图片序号</summary>
        public UInt32 nIndexInGroup;
        /// <summary>本次传送的单个组合中的图片数量</summary>
        public UInt32 nCountInGroup;
        /// <summary>事件名称</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szEvent;
        /// <summary>检测物体类型,Human(人体),Vehicle(机动车)</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szClass;
        /// <summary>动作状态,Appear(出现),Disappear(离开),Update(特征提取完成),Update_Best(获取最优特征),Blink(出现后消失),Delete(数据库中删除),MTP(多目标分割完成)</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szAction;
        /// <summary>(DTS)</summary>
        public Double dPTS; // double 8
        /// <summary>UTC 高32位</summary>
        public UInt32 nUTC;
        /// <summary>UTC 低16位</summary>
        public UInt16 nUTCMS;
        /// <summary>
        /// With one-byte chars the header reaches offset 222 after nUTCMS, and these two bytes move
        /// szTimeZone to 224 and nTimeZoneMS to 240. Without them szTimeZone would start at 222,
        /// while the runtime's own alignment would still put nTimeZoneMS at 240, so the time zone
        /// text would be read two bytes early.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] reserved1;   // 保留节
        /// <summary>时区字符串</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Char[] szTimeZone;
        /// <summary>时区部分，单位：分钟</summary>
        public Int32 nTimeZoneMS;
        /// <summary>
        /// Occupies offsets 244 to 499 and pushes stuFaceInfo past it. Changing this SizeConst, or
        /// any field above, shifts stuFaceInfo, stuCommInfo and reserved3 together and changes
        /// Marshal.SizeOf for the whole struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public Byte[] reserved2;
        /// <summary>人脸信息</summary>
        public STU_EVENT_FACE_INFO stuFaceInfo;
        /// <summary>公共信息</summary>
        public STU_EVENT_COMMON_INFO stuCommInfo;
        /// <summary>
        /// This trailing reserve is counted in Marshal.SizeOf, so a native buffer passed to
        /// Marshal.PtrToStructure for this type must be at least that long, reserve included, or
        /// the copy reads past its end.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public Byte[] reserved3;
    };

    /// <summary>人脸抓拍图片（全图）</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_EVENT_FACE_SNAP_WHOLE
    {
        /// <summary>图像通道</summary>
        public Int32 nChannel;
        /// <summary>相同事件图片组ID</summary>
        public UInt32 nGroupID;
        /// <summary>此组图中的图片序号</summary>
        public UInt32 nIndexInGroup;
        /// <summary>本次传送的单个组合中的图片数量</summary>
        public UInt32 nCountInGroup;
        /// <summary>事件名称</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szEvent;
        /// <summary>检测物体类型,Human(人体),Vehicle(机动车)</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szClass;
        /// <summary>动作状态,Appear(出现),Disappear(离开),Update(特征提取完成),Update_Best(获取最优特征),Blink(出现后消失),Delete(数据库中删除),MTP(多目标分割完成)</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szAction;
        /// <summary>(DTS)</summary>
        public Double dPTS; // double 8
        /// <summary>UTC 高32位</summary>
        public UInt32 nUTC;
        /// <summary>UTC 低16位</summary>
        public UInt16 nUTCMS;
        /// <summary>时区字符串</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Char[] szTimeZone;
        /// <summary>时区部分，单位：分钟</summary>
        public Int32 nTimeZoneMS;
        /// <summary>有效人脸矩形框数量</summary>
        public UInt16 faceCount;
        /// <summary>人脸信息数组指针</summary>
        public IntPtr pstuFaceInfoArray;
        /// <summary>
        /// Unlike the part-image struct, no two-byte filler follows nUTCMS, so szTimeZone starts at
        /// 222. faceCount ends at 246 and the pointer is aligned to its own size, so
        /// pstuFaceInfoArray sits at 248 in both 32- and 64-bit processes. This reserve then starts
        /// at 252 or 256, so every later offset depends on process bitness. The face records are
        /// not inside this struct: the pointer only holds their native address, and faceCount gives
        /// how many there are.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public Byte[] reserved1;   // 保留节
        /// <summary>公共信息</summary>
        public STU_EVENT_COMMON_INFO stuCommInfo;
        /// <summary>
        /// A 1024-byte trailing reserve included in Marshal.SizeOf, so reading this type from a
        /// native event buffer copies it along with the data fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public Byte[] reserved2;
    };

    /// <summary>交通类通过开启抓拍事件通知信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_EVENT_TRAFFIC_PASS
    {
        /// <summary>图像通道</summary>
        public Int32 nChannel;
        /// <summary>相同事件图片组ID</summary>
        public UInt32 nGroupID;
        /// <summary>此组图中的图片序号</summary>
        public UInt32 nIndexInGroup;
        /// <summary>本次传送的单个组合中的图片数量</summary>
        public UInt32 nCountInGroup;
        /// <summary>事件名称</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szEvent;
        /// <summary>检测物体类型,Human(人体),Vehicle(机动车)</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szClass;
        /// <summary>动作状态,Appear(出现),Disappear(离开),Update(特征提取完成),Update_Best(获取最优特征),Blink(出现后消失),Delete(数据库中删除),Move(移动),Stop(停止),SizeChange(尺寸变化),DirectionChange(方向变化)</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szAction;
        /// <summary>(DTS)</summary>
        public Double dPTS; // double 8
        /// <summary>UTC 高32位</summary>
        public UInt32 nUTC;
        /// <summary>UTC 低16位</summary>
        public UInt16 nUTCMS;
        /// <summary>
        /// Same role as in the face-snap part struct: it lifts szTimeZone from offset 222 to 224,
        /// so the 16 time zone characters and nTimeZoneMS at 240 line up with the native header.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] reserved1;   // 保留节
        /// <summary>时区字符串</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Char[] szTimeZone;
        /// <summary>时区部分，单位：分钟</summary>
        public Int32 nTimeZoneMS;
        /// <summary>
        /// Spans 244 to 499, and with one-byte chars the nested blocks follow back to back.
        /// stuTrafficCommInfo starts at 500 and is 2568 bytes (two Int32 plus a 2560-byte reserve).
        /// stuPlateInfo starts at 3068 and stuVehicleInfo at 5300, each STU_TRAFFIC_OBJECT_INFO
        /// being 2232 bytes, and stuCommInfo starts at 7532. Those four fields carry no access
        /// modifier, so they are private to the struct. Sequential marshaling still copies them,
        /// but code outside the struct cannot read them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public Byte[] reserved2;
        /// <summary>交通类通用信息</summary>
        STU_TRAFFIC_COMMON_INFO stuTrafficCommInfo;
        /// <summary>车牌信息</summary>
        STU_TRAFFIC_OBJECT_INFO stuPlateInfo;
        /// <summary>机动车信息</summary>
        STU_TRAFFIC_OBJECT_INFO stuVehicleInfo;
        /// <summary>公共信息</summary>
        STU_EVENT_COMMON_INFO stuCommInfo;
        /// <summary>
        /// A 1280-byte trailing reserve after stuCommInfo, part of Marshal.SizeOf, so the native
        /// event buffer has to cover it as well.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1280)]
        public Byte[] reserved3;
    };

    /// <summary>交通类通过开启抓拍事件通知信息(抠图)</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_EVENT_TRAFFIC_PASS_CUTOUT
    {
        /// <summary>图像通道</summary>
        public Int32 nChannel;
        /// <summary>相同事件图片组ID</summary>
        public UInt32 nGroupID;
        /// <summary>此组图中的图片序号</summary>
        public UInt32 nIndexInGroup;
        /// <summary>本次传送的单个组合中的图片数量</summary>
        public UInt32 nCountInGroup;
        /// <summary>事件名称</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szEvent;
        /// <summary>检测物体类型,Human(人体),Vehicle(机动车)</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szClass;
        /// <summary>动作状态,Appear(出现),Disappear(离开),Update(特征提取完成),Update_Best(获取最优特征),Blink(出现后消失),Delete(数据库中删除),Move(移动),Stop(停止),SizeChange(尺寸变化),DirectionChange(方向变化)</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] szAction;
        /// <summary>(DTS)</summary>
        public Double dPTS; // double 8
        /// <summary>UTC 高32位</summary>
        public UInt32 nUTC;
        /// <summary>UTC 低16位</summary>
        public UInt16 nUTCMS;
        /// <summary>
        /// Two-byte filler after nUTCMS, as in the non-cutout traffic struct, keeping szTimeZone at
        /// 224 and nTimeZoneMS at 240.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] reserved1;   // 保留节
        /// <summary>时区字符串</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Char[] szTimeZone;
        /// <summary>时区部分，单位：分钟</summary>
        public Int32 nTimeZoneMS;
        /// <summary>
        /// Ends at 499 like its counterpart, but only one STU_TRAFFIC_OBJECT_INFO follows the
        /// 2568-byte traffic common block. So stuObjectInfo sits at 3068 and stuCommInfo at 5300,
        /// and these three fields are also private by default.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public Byte[] reserved2;
        /// <summary>交通类通用信息</summary>
        STU_TRAFFIC_COMMON_INFO stuTrafficCommInfo;
        /// <summary>抠图对象信息</summary>
        STU_TRAFFIC_OBJECT_INFO stuObjectInfo;
        /// <summary>公共信息</summary>
        STU_EVENT_COMMON_INFO stuCommInfo;
        /// <summary>
        /// A 1280-byte trailing reserve matching the one in STU_EVENT_TRAFFIC_PASS, so the two
        /// structs differ only in how many object blocks come before stuCommInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1280)]
        public Byte[] reserved3;
    };

    /// <summary>文件下载参数</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_FILE_DOWNLOAD_PARAM
    {
        /// <summary>结构体大小</summary>
        public uint size;
        /// <summary>文件ID(非0则代表开始下载)</summary>
        public uint fileID;
        /// <summary>文件大小 单位：byte</summary>
        [MarshalAs(UnmanagedType.I4)]
        public int fileSize;
        /// <summary>远程文件路径</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)] 
        public char[] szSourceFilePath;
        /// <summary>本地文件路径</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
        public char[] szSavedFileName;
    }

    /// <summary>输入-批量文件下载参数</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_IN_MULTI_FILE_DOWNLOAD_PARAM
    {
        /// <summary>结构体大小</summary>
        public uint size;
        /// <summary>STU_DOWNLOAD_FILE_INFO (文件下载信息)数量</summary>
        public int fileCount;
        /// <summary>文件信息数组指针</summary>
        public IntPtr fileInfos;
        /// <summary>下载进度回调函数</summary>
        public fMultiFileDownLoadPosCallBack cbPosCallBack;
        /// <summary>用户自定义参数(传进回调)</summary>
        public IntPtr userData;
    };

    /// <summary>网络参数</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_NET_PARAM
    {
        /// <summary>网络类型</summary>
        public Byte networkType;
        /// <summary>登录超时时间</summary>
        public Int32 loginTimeout;
        /// <summary>连接超时时间</summary>
        public Int32 connectTimeout;
        /// <summary>连接尝试次数</summary>
        public Int32 connectTryNum;
        /// <summary>子连接间隔时间</summary>
        public Int32 subConnectTimespan;
        /// <summary>获取设备信息超时时间</summary>
        public Int32 getDevInfoTimeout;
        /// <summary>获取子连接超时时间</summary>
        public Int32 getSubConnectTimeout;
        /// <summary>查询录像超时时间</summary>
        public Int32 searchRecordTimeout;
        /// <summary>检测子连接断线超时时间</summary>
        public Int32 detectSubDisconnTimeout;
        /// <summary>连接缓冲区大小</summary>
        public Int32 connectBufSize;
        /// <summary>图片缓冲区大小</summary>
        public Int32 picBufSize;
        /// <summary>回放缓冲区大小</summary>
        public Int32 playbackBufSize;
        /// <summary>128 reserved bytes, marshaled inline.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public Byte[] reserved;     // 保留字节
    };

    /// <summary>输出-批量文件下载参数</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_OUT_MULTI_FILE_DOWNLOAD_PARAM
    {
        /// <summary>结构体大小</summary>
        public int size;
        /// <summary>批量文件下载句柄</summary>
        public uint downLoadHandle;
    };

    /// <summary>点坐标</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_POINT
    {
        /// <summary>点X坐标，取值范围 [0,8191]</summary>
        public Int16 ptX;
        /// <summary>点Y坐标，取值范围 [0,8191]</summary>
        public Int16 ptY;
    };

    /// <summary>区域坐标</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_POLY_POINTS
    {
        /// <summary>区域点数，范围[3, 20]</summary>
        public Int32 pointNum;
        /// <summary>区域坐标点集，对应的有效区域范围 [0,8191][0,8191]</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public STU_POINT[] points;
    };

    /// <summary>矩形区域，double类型</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_RECT_D
    {
        /// <summary>
        /// Each Double is 8 bytes, so left, right, top and bottom lie at offsets 0, 8, 16 and 24
        /// and the struct is 32 bytes. This left-right-top-bottom order differs from the
        /// left-top-right-bottom order of STU_RECT_L, so copy between them by field name, never by
        /// position or raw bytes.
        /// </summary>
        public Double left;
        /// <summary>
        /// The second slot holds right, not top; reordering these declarations changes which value
        /// native code sees in each slot.
        /// </summary>
        public Double right;
        public Double top;
        public Double bottom;
    };

    /// <summary>矩形区域，float类型</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_RECT_F
    {
        /// <summary>
        /// Same field order as STU_RECT_D but with 4-byte Single values: offsets 0, 4, 8 and 12, 16
        /// bytes in all.
        /// </summary>
        public Single left;
        public Single right;
        public Single top;
        public Single bottom;
    };

    /// <summary>相对坐标的矩形，对应的图像分辨率范围 [0,8191][0,8191]</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_RECT_I
    {
        /// <summary>
        /// Int32 version of the same left-right-top-bottom order, 16 bytes in all, holding relative
        /// coordinates in the 0..8191 range given by the struct summary.
        /// </summary>
        public Int32 left;
        public Int32 right;
        public Int32 top;
        public Int32 bottom;
    };

    /// <summary>矩形区域</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_RECT_L
    {
        /// <summary>矩形框左边X坐标，取值范围 [0,8191]</summary>
        public Int32 left;
        /// <summary>矩形框上边Y坐标，取值范围 [0,8191]</summary>
        public Int32 top;
        /// <summary>矩形框右边X坐标，取值范围 [0,8191]</summary>
        public Int32 right;
        /// <summary>矩形框下边Y坐标，取值范围 [0,8191]</summary>
        public Int32 bottom;
    };

    /// <summary>分辨率</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_RESOLUTION
    {
        /// <summary>
        /// Int16 fields, so each dimension tops out at 32767 and the struct is 4 bytes. It cannot
        /// be copied by position into STU_SIZE, whose fields are 4-byte ints.
        /// </summary>
        public Int16 width;
        public Int16 hight;
    };

    /// <summary>网卡信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_SEARCH_NETCARD
    {
        // bool [
        /// <summary>此键值中网卡相关信息是否有效</summary>
        public bool bValide;
        // bool ]

        // char[] [
        /// <summary>网卡名称</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public Char[] szName;
            
        /// <summary>Mac 地址</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public Char[] szMac;
        /// <summary>
        /// Offsets with one-byte chars: the default 4-byte BOOL bValide takes 0-3, szName 4-35,
        /// szMac 36-75 and this reserve 76-139, so the IPv4 block below starts at 140.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] reserved1;

        // IPv4 网卡信息
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Char[] IPv4_Address;
        /// <summary>
        /// The longest dotted-quad text is 15 characters, which leaves one of these 16 for the
        /// terminating '\0'.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Char[] IPv4_SubnetMask;
        /// <summary>
        /// Each text field keeps its full fixed length after marshaling, so only the characters
        /// before the first '\0' should become a string.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Char[] IPv4_DefaultGateway;
        /// <summary>
        /// A bool with no MarshalAs is marshaled as a 4-byte Win32 BOOL (0 false, anything else
        /// true), so it occupies 188-191 and the IPv6 block starts at 192. Marking it U1 would
        /// shift every later field.
        /// </summary>
        public bool IPv4_DhcpEnable;

        // IPv6 网卡信息
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] IPv6_Address;
        /// <summary>
        /// 64 characters, more than the 39 of a fully written eight-group IPv6 address.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] IPv6_SubnetMask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Char[] IPv6_DefaultGateway;
        /// <summary>
        /// Another 4-byte BOOL at 384-387; reserved2 then runs from 388 to 515, which makes the
        /// struct 516 bytes.
        /// </summary>
        public bool IPv6_DhcpEnable;

        /// <summary>
        /// The array must have exactly 128 elements, since a shorter one fails when marshaled to
        /// native.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public Char[] reserved2;
        // char[] ]
    };

    /// <summary>尺寸</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_SIZE
    {
        /// <summary>
        /// Two 4-byte ints, 8 bytes in all, twice the size of STU_RESOLUTION.
        /// </summary>
        public int width;
        public int height;
    };

    /// <summary>设备信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_SYS_DEVICE_INFO
    {
        /// <summary>设备类型</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] deviceType;
        /// <summary>设备物理类型，与注册包BundleDesc相同</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] deviceClass;
        /// <summary>设备序列号</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] serialNumber;
        /// <summary>保留字节</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1280)]
        public byte[] reserved;
    }

    /// <summary>系统硬件版本信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_SYS_HARDWARE_VERSION
    {
        /// <summary>硬件版本信息</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] version;
        /// <summary>硬件型号</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] model;
        /// <summary>预留字节</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] reserved;
    }

    /// <summary>系统信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_SYS_INFO
    {
        /// <summary>开机自动启动应用程序</summary>
        public bool appAutoStart;
        /// <summary>支持的语言数量</summary>
        public Int32 supportLangNum;
        /// <summary>支持的语言类型，使用域默认语言编码0x00、简体中文编码0x01、英文编码0x02、繁体中文编码0x03、意大利语编码0x04、西班牙编码0x05、法语编码0x06、德语编码0x07、土耳其语编码0x08、葡萄牙语编码0x09</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 640)]
        public char[] languages;
        /// <summary>处理器数量</summary>
        public Int32 processorNum;
        /// <summary>处理器信息数组</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public STU_SYS_PROCESSOR_INFO[] processorInfoArray;
        /// <summary>设备信息</summary>
        public STU_SYS_DEVICE_INFO deviceInfo;
        /// <summary>软件版本信息</summary>
        public STU_SYS_SOFTWARE_VERSION softWareVer;
        /// <summary>硬件版本信息</summary>
        public STU_SYS_HARDWARE_VERSION hardWareVer;
        /// <summary>系统内存信息</summary>
        public STU_SYS_MEMORY_INFO memoryInfo;
        /// <summary>保留字节</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public byte[] reserved;
    }

    /// <summary>系统存储器信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_SYS_MEMORY_INFO
    {
        /// <summary>储存器总容量,单位KB</summary>
        public UInt32 totalSize;
        /// <summary>储存器剩余容量,单位KB</summary>
        public UInt32 freeSize;
        /// <summary>保留字节</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] reserved;
    }

    /// <summary>系统处理器信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_SYS_PROCESSOR_INFO
    {
        /// <summary>型号</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] model;
        /// <summary>频率</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] frequency;
        /// <summary>占用率,单位1/256</summary>
        public byte usage;
        /// <summary>当前温度,单位:摄氏度</summary>
        public byte temperature;
        /// <summary>保留字节</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserved1;
        /// <summary>保留字节</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public byte[] reserved2;
    }

    /// <summary>系统软件版本信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_SYS_SOFTWARE_VERSION
    {
        /// <summary>软件版本信息</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] version;
        /// <summary>软件版本构建日期, 如:"2008-8-8"</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] buildDate;
        /// <summary>预留字节</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] reserved;
    }

    /// <summary>时间</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_TIME
    {
        /// <summary>
        /// Six separate UInt32 calendar fields of 4 bytes each, 24 bytes in all. This is
        /// broken-down time, not a count from an epoch, and STU_T_FILE embeds three of them for
        /// start, end and snapshot time.
        /// </summary>
        public UInt32 year;
        public UInt32 month;
        public UInt32 day;
        public UInt32 hour;
        public UInt32 minute;
        public UInt32 second;
    };

    /// <summary>扩展时间，增加毫秒信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_TIME_EX
    {
        /// <summary>
        /// The first six fields match STU_TIME exactly, so the leading 24 bytes of both structs
        /// share one layout.
        /// </summary>
        public UInt32 year;
        public UInt32 month;
        public UInt32 day;
        public UInt32 hour;
        public UInt32 minute;
        public UInt32 second;
        /// <summary>
        /// Occupies offsets 24-27. With the 2-byte reserve the fields end at 30, and 4-byte UInt32
        /// alignment rounds Marshal.SizeOf up to 32.
        /// </summary>
        public UInt32 millisecond;
        /// <summary>2 reserved bytes, marshaled inline.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] reserved;     // 保留对齐
    };

    /// <summary>自定义时间类件，精度为分钟</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_TIME_MIN
    {
        /// <summary>从2000年1月1日起的分钟数</summary>
        public UInt32 nTime;
    };

    /// <summary>时间段，支持开始/结束的时/分/秒</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_TIME_SECTION
    {
        /// <summary>使能</summary>
        public Int32 nEnable;
        /// <summary>开始时间 时</summary>
        public Int32 nStartHour;
        /// <summary>开始时间 分</summary>
        public Int32 nStartMinute;
        /// <summary>开始时间 秒</summary>
        public Int32 nStartSecond;
        /// <summary>结束时间 时</summary>
        public Int32 nEndHour;
        /// <summary>结束时间 分</summary>
        public Int32 nEndMinute;
        /// <summary>结束时间 秒</summary>
        public Int32 nEndSecond;
    };

    /// <summary>交通类通用信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_TRAFFIC_COMMON_INFO
    {
        /// <summary>当前车道</summary>
        public Int32 nLane;
        /// <summary>当前所检测到的速度值，单位:km/h</summary>
        public Int32 nSpeed;
        /// <summary>保留字节</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2560)]
        public byte[] reserved;
    };

    /// <summary>交通类对象信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_TRAFFIC_OBJECT_INFO
    {
        /// <summary>目标对象之编码ID</summary>
        public uint nObjectID;
        /// <summary>目标对象关联的编码ID</summary>
        public uint nRelatedID;
        /// <summary>检测物体类型,Vehicle(机动车),NonMotor(非机动车),Motorcycle(摩托车),Pedestrian(行人),Plate(车牌)</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] szObjectType;
        /// <summary>扩展子类型</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] szObjectSubType;
        /// <summary>车牌/物体类型</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] szLabel;
        /// <summary>颜色</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] szColor;
        /// <summary>边框数据</summary>
        public STU_RECT_L stuBoundingBox;
        /// <summary>保留字节</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2080)]
        public byte[] reserved;
    };

    /// <summary>查询结果回调确认信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_T_FILE
    {
        /// <summary>录像通道</summary>
        public Int32 channel;
        /// <summary>文件名</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 240)]
        public char[] filename;
        /// <summary>录像大小，单位字节</summary>
        public Int32 size;
        /// <summary>录像开始时间</summary>
        public STU_TIME starttime;
        /// <summary>录像结束时间</summary>
        public STU_TIME endtime;
        /// <summary>抓拍时间</summary>
        public STU_TIME snaptime;
        /// <summary>媒体文件类型</summary>
        public EM_ST_FILE_TYPE filetype;
        /// <summary>录像的码流类型</summary>
        public EM_VIDEO_STREAM_TYPE emVStreamType;
        /// <summary>录像关联的事件</summary>
        public IntPtr pEvents;
        /// <summary>保留字节</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] reserved;
    };

    /// <summary>升级进度信息</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STU_UPGRADE_PROGRESS_INFO
    {
        // Int32 [
        /// <summary>升级进度(0-100),100表示升级完成</summary>
        public Int32 progress;
        // Int32 ]

        // char [
        /// <summary>升级状态</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] status;
        // char ]
    };
}
