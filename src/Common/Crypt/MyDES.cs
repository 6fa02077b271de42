/*
 * Encrypts UTF-8 text with DES into Base64 and reverses it. Both directions build a transform from
 * the same 8-byte array and push the whole input through Transform, a write-mode CryptoStream over
 * a MemoryStream.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZENNEVAN.CS.Common.Crypt
{
    /// <summary>DES 加解密，密钥与向量都取 key 的前 8 字节</summary>
    public class MyDES
    {
        private readonly byte[] _key;

        public MyDES(string key)
        {
            _key = new byte[8];
            // A key with fewer than 8 UTF-8 bytes makes Array.Copy throw ArgumentException, and
            // bytes past the eighth are ignored.
            Array.Copy(Encoding.UTF8.GetBytes(key), _key, 8);
        }

        /// <summary>加密，结果为 Base64</summary>
        public string Encrypt(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (DES des = DES.Create())
                return Convert.ToBase64String(Transform(des.CreateEncryptor(_key, _key), data));
        }

        /// <summary>解密 Base64 密文</summary>
        public string Decrypt(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            using (DES des = DES.Create())
                return Encoding.UTF8.GetString(Transform(des.CreateDecryptor(_key, _key), data));
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Disposing the CryptoStream flushes the final padded block into ms, so ToArray is
                // called only after the inner using ends.
                using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                    cs.Write(data, 0, data.Length);
                return ms.ToArray();
            }
        }
    }
}
