namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Windows
{
    /// <summary>IP 搜索类型</summary>
    public enum EM_IP_SEARCH_TYPE
    {
        /// <summary>IPv4</summary>
        IPv4 = 0,

        /// <summary>Ipv6</summary>
        Ipv6 = 1,

        /// <summary>All</summary>
        All = 2
    }
}
