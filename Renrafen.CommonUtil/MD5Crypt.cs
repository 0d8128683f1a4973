using System.Security.Cryptography;
using System.Text;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// MD5 摘要，结果为 32 位小写十六进制
    /// </summary>
    public static class MD5Crypt
    {
        public static string Encrypt(string source)
        {
            return Encrypt(Encoding.UTF8.GetBytes(source ?? string.Empty));
        }

        public static string Encrypt(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Base16.Byte2HEX(md5.ComputeHash(data)).ToLowerInvariant();
            }
        }
    }
}
