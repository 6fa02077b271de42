using System;
using System.Runtime.InteropServices;

namespace ZENNEVAN.CS.LIB.NetLibrary
{
    /// <summary> 提供给SDK音视频解码字节流数据的回调接口</summary>
    /// <param name="talkHandle">回调主体,对应函数 NetFuncEx.cs->NetFunc->CLIENT_StartTalkEx</param>
    /// <param name="buffer">数据BUFF</param>
    /// <param name="bufSize">数据BUFF大小</param>
    /// <param name="user">用户数据,对应函数 NetFuncEx.cs->NetFunc->CLIENT_StartTalkEx</param>
    /// <param name="flag">可选参数标识,其他结构的参数,扩展结构</param>
    public delegate void fAudioDataCallBack(uint talkHandle, IntPtr buffer, int bufSize, byte flag, IntPtr user);

    /// <summary> 提供给用户获取各种类型数据的回调函数，通过CLIENT_GetRealPlayerEX接口获取</summary>
    /// <param name="realHandle">这个参数通过CLIENT_RealPlayEx的参数回传回来</param>
    /// <param name="dataType">数据类型，能区分数据类型是音视频还是其他数据</param>
    /// <param name="pBuffer">这个是指向音视频数据的首地址指针</param>
    /// <param name="bufSize">音视频数据缓冲区的长度，单位为字节</param>
    /// <param name="user">用户数据，即用户提供给CLIENT_RealPlayEx接口的参数</param>
    public delegate int fDataCallBack(uint realHandle, int dataType, IntPtr pBuffer, int bufSize, IntPtr user);

    /// <summary> 提供给用户获取设备断线通知的回调接口[一般而言一个设备第一次断线会走DisConnectFunc（直接断线）或者SubDisconnFunc（订阅断线）中的一个，重连不成功以后依然会走这个离线回调，可调用CLIENT_Login重新登录]</summary>
    /// <param name="loginId">设备登陆ID，即其句柄</param>
    /// <param name="ip">设备IP</param>
    /// <param name="port">设备端口号</param>
    /// <param name="user">用户数据，即用户提供给CLIENT_SetAutoReconnect的参数</param>
    public delegate void fDisConnectCallBack(int loginId, [MarshalAs(UnmanagedType.LPStr)] string ip, int port, IntPtr user);

    /// <summary>提供给用户绘制图形的回调函数。通过CLIENT_RigisterDrawFun接口获取</summary>
    /// <param name="loginId">登录连接句柄</param>
    /// <param name="playHandle">播放句柄</param>
    /// <param name="dc">这个是DC句柄</param>
    /// <param name="user">用户数据,和设置时传入的用户数据一样</param>
    public delegate void fDrawCallBack(uint loginId, uint playHandle, IntPtr dc, IntPtr user);

    /// <summary>提供给用户获取下载进度的回调接口</summary>
    /// <param name="playHandle">播放句柄</param>
    /// <param name="totalSize">下载的录像总大小，0xffffffff无效</param>
    /// <param name="downLoadSize">已下载的录像大小</param>
    /// <param name="user">传人用户自定义参数</param>
    public delegate void fLoadPosCallBack(uint playHandle, int totalSize, int downLoadSize, IntPtr user);

    /// <summary>按文件名的方式批量下载进度回调函数</summary>
    /// <param name="downLoadHandle">批量下载句柄</param>
    /// <param name="fileID">文件ID</param>
    /// <param name="fileTotalSize">文件大小，单位字节</param>
    /// <param name="downLoadSize">已下载大小，单位字节；如果fileID的文件下载完成，downLoadSize 设置为文件大小</param>
    /// <param name="nError">0 ~ 传输正常或下载完成，1~ 设备侧磁盘不足，2 ~ 服务端主动停止下载，3 ~ 客户端停止下载</param>
    /// <param name="user">传人用户自定义参数</param>
    /// <param name="reserved">保留参数</param>
    public delegate void fMultiFileDownLoadPosCallBack(uint downLoadHandle, uint fileID, uint fileTotalSize, uint downLoadSize, int nError, IntPtr user, IntPtr reserved);

    /// <summary>提供给用户获取设备重连通知的回调接口，断线重连成功以后触发此回调；接口使用CLIENT_SetAutoReconnect设置</summary>
    /// <param name="loginId">设备ID</param>
    /// <param name="ip">设备IP</param>
    /// <param name="port">设备端口号</param>
    /// <param name="user">用户数据</param>
    public delegate void fReConnectedCallBack(int loginId, [MarshalAs(UnmanagedType.LPStr)]string ip, int port, IntPtr user);

    /// <summary>提供给SDK视频解码的回调接口，[对应CLIENT_GetRealPlayerEx]</summary>
    /// <param name="realPlayHandle">实时监视句柄</param>
    /// <param name="dataType">数据类型，如：实时监视数据、音视频复合数据、音视频数据、音频数据、视频裸数据数据类型</param>
    /// <param name="buffer">数据BUFF</param>
    /// <param name="bufSize">数据BUFF大小</param>
    /// <param name="param">CFrame，数据类型参数</param>
    /// <param name="user">用户数据</param>
    public delegate void fRealDataCallBackEx(uint realPlayHandle, int dataType, IntPtr buffer, int bufSize, int param, IntPtr user);

    /// <summary>提供给用户获取通道断线通知的回调接口[对应CLIENT_RealPlayEx]</summary>
    /// <param name="operateHandle">操作句柄</param>
    /// <param name="eventType">监视断线类型</param>
    /// <param name="param">保留参数</param>
    /// <param name="user">用户数据</param>
    public delegate void fRealPlayDisConnectCallBack(uint operateHandle, EM_REALPLAY_DISCONNECT_EVENT_TYPE eventType, IntPtr param, IntPtr user);

    /// <summary>提供给SDK视频解码的回调接口，[对应CLIENT_RealPlay]</summary>
    /// <param name="realPlayHandle">实时监视句柄</param>
    /// <param name="dataType">数据类型，如：实时监视数据、音视频复合数据、音视频数据、音频数据、视频裸数据数据类型</param>
    /// <param name="buffer">数据BUFF</param>
    /// <param name="bufSize">数据BUFF大小</param>
    /// <param name="user">用户数据</param>
    public delegate void fRealplayDataCallBack(uint realPlayHandle, int dataType, IntPtr buffer, int bufSize, IntPtr user);

    /// <summary>搜索设备完成后的回调</summary>
    /// <param name="pDevSearchInfo">搜索到的设备信息</param>
    /// <param name="pUser">用户数据</param>
    public delegate void fSearchDevicesCallBack(IntPtr pDevSearchInfo, IntPtr pUser);

    /// <summary>提供给用户获取订阅断线通知的回调接口</summary>
    /// <param name="emInterfaceType">断线的接口类型</param>
    /// <param name="isOnline">是否在线</param>
    /// <param name="operateHandle">设备ID</param>
    /// <param name="loginId">登陆句柄</param>
    /// <param name="user">用户数据</param>
    public delegate void fSubDisConnectCallBack(EM_INTERFACE_TYPE emInterfaceType, [MarshalAs(UnmanagedType.U1)]bool isOnline, int operateHandle, int loginId, IntPtr user);

    /// <summary>提供给用户订阅的数据回调接口</summary>
    /// <param name="subscribeHandle">事件订阅句柄</param>
    /// <param name="eventType">事件名称</param>
    /// <param name="dataInfo">订阅到的数据的简要信息</param>
    /// <param name="buffer">订阅到的数据</param>
    /// <param name="bufSize">订阅到的数据大小</param>
    /// <param name="user">用户数据，设置订阅接口时传入的用户数据</param>
    /// <param name="sequence">事件的序号</param>
    /// <param name="reserved">保留参数</param>
    public delegate void fSubscribeDataCallBack(uint subscribeHandle, int eventType, IntPtr dataInfo, IntPtr buffer, int bufSize, IntPtr user, int sequence, IntPtr reserved);

    /// <summary>提供给用户获取升级进度的回调接口</summary>
    /// <param name="loginId">登入句柄</param>
    /// <param name="upgradeId">升级句柄</param>
    /// <param name="totalSize">本次升级总进度，0xffffffff表示无效总进度 1：代表下载进度（以Kbyte为单位）2：代表升级进度（0~100）</param>
    /// <param name="sendSize">已发总进度，0xffffffff表示无效总进度</param>
    /// <param name="user">用户数据</param>
    public delegate void fUpgradeCallBack(uint loginId, uint upgradeId, int totalSize, int sendSize, IntPtr user);
}
