/*
 * Wraps the Win32 private-profile functions so callers can read and write string values by section
 * and key in one ini file, whose path is fixed at construction.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using System.Drawing.Imaging;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    /// <summary>
    /// ini配置文件读取
    /// </summary>
    public class Ini
    {
        //写入
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);
        //读取
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
            string key, string def, StringBuilder retVal,
            int size, string filePath);

        //路径
        public string Path { get; private set; }

        public Ini(string path)
        {
            Path = path;
        }

        //将值写到INI文件中
        public void WriteVal(string section, string key, string value)
        {
            // Writes straight to the file at Path, creating the section or key if it is absent.
            WritePrivateProfileString(section, key, value, Path);
        }

        //从INI文件中读出对应键的值
        public string ReadVal(string section, string key)
        {
            // Reads into a 255-character buffer with an empty default, so a missing section or key
            // yields an empty string and longer values come back cut short.
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(section, key, "", temp, 255, Path);
            return temp.ToString();
        }
    }
}
