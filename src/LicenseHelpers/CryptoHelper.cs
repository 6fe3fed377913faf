using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Config;

namespace LicenseHelpers
{
    /// <summary>
    /// The licence's cipher and this machine's identity.
    /// </summary>
    internal static class CryptoHelper
    {
        /// <summary>
        /// The product the licence is for.
        /// </summary>
        public static string ProductTag
        {
            get { return AppSetup.SelectedSoftware.ToString(); }
        }

        /// <summary>
        /// AES of the UTF-8 text with a key and vector drawn from key, as Base64.
        /// </summary>
        public static string Encrypt(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// 25 hexadecimal characters drawn from this machine's name, network cards and disk.
        /// </summary>
        public static string GetMachineCode()
        {
            string source = Environment.MachineName + AppConfig.ConfigFlags.DisplaySettings2.MacAddress + GetLocalDiskInfo();
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(source));
                return string.Concat(hash.Select(b => b.ToString("X2"))).Substring(0, 25);
            }
        }

        /// <summary>
        /// The format and size of the disk that holds the program.
        /// </summary>
        public static string GetLocalDiskInfo()
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory));
            return drive.DriveFormat + drive.TotalSize;
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            using (MD5 md5 = MD5.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            return aes;
        }
    }
}
