/*
 * Names the device list columns with explicit values 0 (Index) through 12 (UpgradeResultDesc),
 * covering device identity, ports, and upgrade progress and result.
 */
namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Components
{
    /// <summary>列表框栏位类型</summary>
    public enum EM_COLUMN_TYPE
    {
        Index = 0,
        DeviceActivated = 1,
        DeviceIpv4 = 2,
        DeviceType = 3,
        DeviceDesc = 4,
        DeviceMAC = 5,
        DeviceSN = 6,
        DeviceSoftVer = 7,
        DevicePort = 8,
        DeviceHttpPort = 9,
        UpgradeProgress = 10,
        UpgradeResult = 11,
        UpgradeResultDesc = 12
    }
}
