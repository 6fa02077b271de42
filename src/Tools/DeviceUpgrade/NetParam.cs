/*
 * Groups login and upgrade identifiers, user name, password, port and an error value into one
 * struct.
 */
using ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade
{
    /// <summary>
    /// 网络参数
    /// </summary>
    public struct NetParam
    {
        public int _error;              //错误信息
        public uint _loginId;           //登录ID
        public string _username;        //用户名
        public string _password;        //密码
        public int _port;               //端口
        public uint _upgradeId;         //升级ID
        public int _loginId_hk;
        public int _upgradeId_hk;

        /// <summary>
        /// Despite its name, this assigns rather than compares: it copies all eight fields from
        /// param into this instance. The two strings are shared references and are not duplicated.
        /// </summary>
        public void equal(NetParam param)
        {
            this._error = param._error;
            this._loginId = param._loginId;
            this._username = param._username;
            this._password = param._password;
            this._port = param._port;
            this._upgradeId = param._upgradeId;
            this._loginId_hk = param._loginId_hk;
            this._upgradeId_hk = param._upgradeId_hk;
        }
    }
}
