using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// Rijndael(AES-256/CBC) 加解密，密文为 Base64。密钥由配置 Sys.Config/CryptKey 的文字经 SHA256 导出，
    /// 向量取其 MD5；未配置时用本程序的默认口令。
    /// </summary>
    public static class RijndaelCrypt
    {
        private const string DefaultPassphrase = "RenrafenToolBox.LocalData";

        private static Rijndael CreateAlgorithm()
        {
            string passphrase = AppConfig.GetConfig("Sys.Config", "CryptKey", null);
            if (string.IsNullOrEmpty(passphrase))
            {
                passphrase = DefaultPassphrase;
            }
            byte[] source = Encoding.UTF8.GetBytes(passphrase);
            Rijndael alg = Rijndael.Create();
            alg.Mode = CipherMode.CBC;
            alg.Padding = PaddingMode.PKCS7;
            using (SHA256 sha = SHA256.Create())
            {
                alg.Key = sha.ComputeHash(source);
            }
            using (MD5 md5 = MD5.Create())
            {
                alg.IV = md5.ComputeHash(source);
            }
            return alg;
        }

        /// <summary>
        /// 加密，null 或空串原样返回空串
        /// </summary>
        public static string EncryptTo(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }
            using (Rijndael alg = CreateAlgorithm())
            using (ICryptoTransform encryptor = alg.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(source);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// 解密，空串或不是本类加密的文字返回空串
        /// </summary>
        public static string DecryptTo(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }
            try
            {
                byte[] data = Convert.FromBase64String(source);
                using (Rijndael alg = CreateAlgorithm())
                using (ICryptoTransform decryptor = alg.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }
    }
}
