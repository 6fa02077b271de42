/*
 * Declares the managed entry points into a native network library, one static extern method per
 * exported function, all loaded from the same relative DLL path with the stdcall convention.
 * Handles move between these calls as plain uint values. Net_LoginDevice yields a login ID that
 * the device-scoped calls take. The start and search calls return handles that their matching
 * stop, pause and seek calls take. Net_PreFindFile returns a find handle that Net_FindOneFile
 * reads and Net_CloseFindFile releases. Structures cross the boundary in one of three ways: by
 * ref, by value, or as an IntPtr the caller has already marshalled into unmanaged memory.
 */
namespace ZENNEVAN.CS.LIB.NetLibrary
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Text;

    /// <summary>
    /// Holds no instance state: every member is either the path constant or a static extern method,
    /// so callers use it only through the type name.
    /// </summary>
    public class NetClient
    {
        /// <summary>
        /// The DllImport attributes below repeat this path as a literal instead of reading the
        /// constant, so moving the DLL means editing every attribute as well as this value.
        /// </summary>
        public const string dll_name = ".\\MyApi\\netmanager.dll";

        /// <summary>
        /// ptrInfo and ptrIp are raw addresses, so the caller must allocate, fill and keep that
        /// unmanaged memory valid for the whole call. The default 0xbb8 is 3000. As with every
        /// optional parameter in this class, that default is compiled into each calling site, so
        /// changing it here has no effect until callers are rebuilt.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_ActivateDevice", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_ActivateDevice(IntPtr ptrInfo, IntPtr ptrIp, int waitTime = 0xbb8);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_AdjustFluency", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_AdjustFluency(uint realPlayHandle, int level);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_AdjustStrategyWhenPlayHD", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_AdjustStrategyWhenPlayHD(uint playHandle, bool isEnable);
        /// <summary>
        /// picFilePath is marshalled as an ANSI string, the P/Invoke default when no CharSet is
        /// given, so characters outside the system code page may not survive. emPicType is sent as
        /// its underlying int; for example, JPEG_80 is 4.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_CapturePicture", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_CapturePicture(uint playHandle, string picFilePath, EM_CATCH_PIC_TYPE emPicType);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_CloseFindFile", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_CloseFindFile(uint loginID, uint findHandle, int nWaitTime = 0xbb8);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_CloseSound", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_CloseSound();
        /// <summary>
        /// inParam and outParam are raw pointers, so their layout, size and lifetime are entirely
        /// the caller's responsibility. The default wait 0x1388 is 5000.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_DownLoadMultiFile", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_DownLoadMultiFile(uint loginID, IntPtr inParam, IntPtr outParam, int waitTime = 0x1388);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_Exit", CallingConvention=CallingConvention.StdCall)]
        public static extern void Net_Exit();
        /// <summary>
        /// cbDownLoadPos is handed to native code as a function pointer. The delegate instance must
        /// stay referenced from managed code while progress can still be reported, or the garbage
        /// collector may reclaim it while native code still holds the pointer.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_ExportConfigFile", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_ExportConfigFile(uint loginID, EM_CONFIG_FILE_TYPE emConfigFileType, string savedFilePath, fLoadPosCallBack cbDownLoadPos, IntPtr user);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_FastPlayBack", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_FastPlayBack(uint playHandle);
        /// <summary>
        /// Returns int rather than the bool most calls here use, so its result must be read by
        /// value, not as success or failure. file is filled in place through ref.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_FindOneFile", CallingConvention=CallingConvention.StdCall)]
        public static extern int Net_FindOneFile(uint loginID, uint findHandle, ref STU_T_FILE file, int nWaitTime = 0xbb8);
        /// <summary>
        /// deviceTime is passed by ref, so the native side writes straight into the caller's
        /// STU_TIME. The default wait 0x5dc is 1500.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_GetDeviceTime", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_GetDeviceTime(uint loginId, ref STU_TIME deviceTime, int waitTime = 0x5dc);
        /// <summary>
        /// The native side writes into the caller's buffer, so nSize must not exceed
        /// serialNumber.Capacity.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_GetSerialNumber", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_GetSerialNumber(uint loginId, StringBuilder serialNumber, int nSize, int nWaitTime = 0x5dc);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_GetSessionID", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_GetSessionID(uint loginId);
        /// <summary>
        /// nSysInfoSize tells the native side how many bytes are available at pSysInfo, so the two
        /// must agree or the write can run past the buffer. The default wait 0x7d0 is 2000.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_GetSpecifiedSysInfo", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_GetSpecifiedSysInfo(uint loginId, int nType, IntPtr pSysInfo, int nSysInfoSize, int nWaitTime = 0x7d0);
        /// <summary>
        /// Returns a 64-bit long, unlike the uint handles elsewhere in this class.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_GetStatisticFlux", CallingConvention=CallingConvention.StdCall)]
        public static extern long Net_GetStatisticFlux(uint loginId, uint playHandle);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_GetSysInfo", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_GetSysInfo(uint loginId, ref STU_SYS_INFO pSysInfo, int nWaitTime = 0x7d0);
        /// <summary>
        /// Each out value is a single byte, so every component reads as 0 to 255, the same range
        /// Net_SetVideoBasicEffect accepts.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_GetVideoBasicEffect", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_GetVideoBasicEffect(uint playHandle, out byte brightness, out byte contrast, out byte hue, out byte saturation);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_ImportConfigFile", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_ImportConfigFile(uint loginID, string filename, fLoadPosCallBack cbUploadPos, IntPtr user);
        /// <summary>
        /// fDisConnCB becomes a native function pointer. If the native side keeps it after Net_Init
        /// returns, the delegate must be held in a long-lived field so the garbage collector cannot
        /// reclaim it.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_Init", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_Init(fDisConnectCallBack fDisConnCB, IntPtr user);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_LastError", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_LastError();
        /// <summary>
        /// ip, userName and password go out as ANSI strings. error is passed by ref so the native
        /// side can write a code into the caller's int. The returned uint is the login ID that the
        /// loginId and loginID parameters below take.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_LoginDevice", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_LoginDevice(string ip, int port, string userName, string password, IntPtr reserved, ref int error);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_LogoutDevice", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_LogoutDevice(uint loginId);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_ModifyDevice", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_ModifyDevice(IntPtr ptrInfo, IntPtr ptrIp, int nWaitTime = 0xbb8);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_NormalPlayBack", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_NormalPlayBack(uint playHandle);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_OpenSound", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_OpenSound(uint playHandle);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_PausePlayBack", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_PausePlayBack(uint playHandle, bool pause);
        /// <summary>
        /// Two separate user pointers let the position callback and the data callback each receive
        /// their own context. Both delegates must stay referenced while playback can still call
        /// them.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_PlayBackByRecordFile", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_PlayBackByRecordFile(uint loginID, IntPtr file, IntPtr hWnd, fLoadPosCallBack cbLoadPos, IntPtr posUser, fDataCallBack cbData, IntPtr dataUser);
        /// <summary>
        /// startTime, endTime, events and dirs are raw pointers the caller prepares. emOrderType
        /// defaults to ORDER_TYPE_DESCENT, value 1, and nWaitTime to 5000.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_PreFindFile", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_PreFindFile(uint loginID, int channel, EM_DATABASE_TYPE emDBType, IntPtr startTime, IntPtr endTime, IntPtr events, IntPtr dirs, EM_VIDEO_STREAM_TYPE emVStreamType, EM_ORDER_TYPE emOrderType = EM_ORDER_TYPE.ORDER_TYPE_DESCENT, int nWaitTime = 0x1388);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_RealLoadPicture", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_RealLoadPicture(uint loginId, int nChannelId, uint eventType, int dataType, fSubscribeDataCallBack cbSubscribeData, IntPtr user, IntPtr reserved);
        /// <summary>
        /// type defaults to EM_REALPLAY_TYPE.Realplay, the zero value of that enum.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_RealPlay", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_RealPlay(uint loginId, int channelId, IntPtr wnd, EM_REALPLAY_TYPE type = EM_REALPLAY_TYPE.Realplay);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_RebootDevice", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_RebootDevice(uint loginId);
        /// <summary>
        /// The DLL is searched by the EntryPoint string, so that string must stay exactly as
        /// written. The C# method name could change without affecting the lookup. cbDraw must stay
        /// referenced while drawing can occur.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_RigisterDrawCallBack", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_RigisterDrawCallBack(fDrawCallBack cbDraw, IntPtr user);
        /// <summary>
        /// nWaitTime has no default here, unlike most timeouts in this class, so every caller must
        /// pass it explicitly.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SearchDevicesByIPs", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SearchDevicesByIPs(IntPtr pIpSearchInfo, fSearchDevicesCallBack cbSearchDevices, IntPtr dwUserData, IntPtr szLocalIp, IntPtr pReserved, int nWaitTime);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SeekPlayBackByTime", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SeekPlayBackByTime(uint playHandle, IntPtr seekTime);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SendUpgrade", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SendUpgrade(uint upgradeId);
        /// <summary>
        /// Returns void, so callers get no status from this call.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetConnectTime", CallingConvention=CallingConvention.StdCall)]
        public static extern void Net_SetConnectTime(int waitTime, int tryTimes);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetDataDrawEnable", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SetDataDrawEnable(int renderType, uint lHandle, bool enable, uint reserved = 0);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetDeviceTelnet", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SetDeviceTelnet(bool bEnable, IntPtr ptrDstIp, IntPtr ptrLocalIp, int nWaitTime = 0x7d0);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetDeviceTime", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SetDeviceTime(uint loginId, IntPtr deviceTime, int waitTime = 0x5dc);
        /// <summary>
        /// rect is passed by value, so the native side works on a copy of STU_RECT_D, and nothing
        /// it does reaches the caller's struct.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetDisplayRegion", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SetDisplayRegion(uint playHandle, int regionNumber, STU_RECT_D rect, IntPtr wnd, bool isEnable);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetLogOption", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SetLogOption(byte nOption);
        /// <summary>
        /// netParam is passed by value and the call returns void, so there is no result to check.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetNetworkParam", CallingConvention=CallingConvention.StdCall)]
        public static extern void Net_SetNetworkParam(STU_NET_PARAM netParam);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetPlayMethod", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SetPlayMethod(uint realPlayHandle, int startTime, int slowTime, int fastTime, int failedTime);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetReconnectCallBack", CallingConvention=CallingConvention.StdCall)]
        public static extern void Net_SetReconnectCallBack(fReConnectedCallBack fReConnectedCB, IntPtr user);
        /// <summary>
        /// cbRealData must stay referenced for as long as data can arrive on realPlayHandle.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetRealDataCallBack", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SetRealDataCallBack(uint realPlayHandle, fRealplayDataCallBack cbRealData, IntPtr user);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetSubDisconnCallBack", CallingConvention=CallingConvention.StdCall)]
        public static extern void Net_SetSubDisconnCallBack(fSubDisConnectCallBack fSubDisConnCB, IntPtr user);
        /// <summary>
        /// Takes hue before saturation, the reverse of the field order in STU_COLOR_BCSH, so values
        /// copied between the two must be matched by name, not by position.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetVideoBasicEffect", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SetVideoBasicEffect(uint playHandle, byte brightness, byte contrast, byte hue, byte saturation);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SetVolume", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SetVolume(uint playHandle, int volume);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_ShutDownDevice", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_ShutDownDevice(uint loginId);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_SlowPlayBack", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_SlowPlayBack(uint playHandle);
        /// <summary>
        /// waitTime is uint here while the other timeouts are int; its default 0x2710 is 10000.
        /// Both callbacks share the single user pointer, so they receive the same context value.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StartRealPlay", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_StartRealPlay(uint loginID, int channel, IntPtr hWnd, EM_REALPLAY_STREAM_TYPE emType, fRealDataCallBackEx fRealDataCB, fRealPlayDisConnectCallBack fRealPlayDisconnCB, IntPtr user, uint waitTime = 0x2710);
        /// <summary>
        /// dataFilePath is marshalled as ANSI, like every string parameter in this class.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StartSaveRealData", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_StartSaveRealData(uint realPlayHandle, string dataFilePath);
        /// <summary>
        /// The callback must outlive the search, and the returned handle is what
        /// Net_StopSearchDevices takes.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StartSearchDevices", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_StartSearchDevices(fSearchDevicesCallBack cbSearchDevices, IntPtr pUserData, IntPtr szLocalIp);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StartSearchDevicesByCondition", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_StartSearchDevicesByCondition(IntPtr ptrSearchCondition, fSearchDevicesCallBack cbSearchDevices, IntPtr pUserData, IntPtr szLocalIp);
        /// <summary>
        /// The default wait 0x7530 is 30000, the largest default in this class.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StartUpgrade", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_StartUpgrade(uint loginId, string filePath, fUpgradeCallBack cbUpgrade, IntPtr user, int waitTime = 0x7530);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StepPlayBack", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_StepPlayBack(uint playHandle, bool stop);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StopExportCfgFile", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_StopExportCfgFile(uint exportHandle);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StopImportCfgFile", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_StopImportCfgFile(uint importHandle);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StopLoadMultiFile", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_StopLoadMultiFile(uint downloadHandle);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StopLoadPicture", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_StopLoadPicture(uint subscribeDataHandle);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StopPlayBack", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_StopPlayBack(uint playHandle);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StopRealPlay", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_StopRealPlay(uint realPlayHandle);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StopSaveRealData", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_StopSaveRealData(uint realPlayHandle);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StopSearchDevices", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_StopSearchDevices(uint searchHandle);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_StopUpgrade", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_StopUpgrade(uint upgradeId);
        /// <summary>
        /// The reply is written into the caller's buffer, so outBufSize must not exceed
        /// outBuffer.Capacity.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_TransJsonByRpc", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_TransJsonByRpc(uint loginId, string inBuffer, uint inBufSize, StringBuilder outBuffer, uint outBufSize, IntPtr reserved, int waitTime = 0xbb8);
        /// <summary>
        /// info is filled in place through ref. The login handle parameter is spelled logindId
        /// here.
        /// </summary>
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_UpgradeProgress", CallingConvention=CallingConvention.StdCall)]
        public static extern bool Net_UpgradeProgress(uint logindId, ref STU_UPGRADE_PROGRESS_INFO info, int waitTime = 0x7d0);
        [DllImport(".\\MyApi\\netmanager.dll", EntryPoint="Net_Version", CallingConvention=CallingConvention.StdCall)]
        public static extern uint Net_Version();
    }
}
