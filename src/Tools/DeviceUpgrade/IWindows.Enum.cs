namespace ZENNEVAN.CS.Tools.DeviceUpgrade
{
    /// <summary>设备类型</summary>
    public enum EM_DEVICE_TYPE
    {
        /// <summary>未知设备</summary>
        Unknown = -1,

        /// <summary>自有设备</summary>
        ALDevice = 0,

        /// <summary>海康设备</summary>
        HKDevice = 1,

        /// <summary>大华设备</summary>
        DHDevice = 2
    }

    /// <summary>升级状态</summary>
    public enum EM_UPGRADE_STATUS
    {
        /// <summary>准备升级</summary>
        Prepare = 0,

        /// <summary>正在升级</summary>
        Running = 1,

        /// <summary>升级成功</summary>
        Success = 2,

        /// <summary>升级失败</summary>
        Fail = 3
    }
}
