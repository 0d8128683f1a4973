using System;
using System.Text;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 十六进制编码（UTF-8 文字）
    /// </summary>
    public static class Base16
    {
        public static string Byte2HEX(byte[] data)
        {
            if (data == null) return string.Empty;
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 十六进制还原为文字，不是十六进制时返回空串
        /// </summary>
        public static string FromBase16(string hex)
        {
            if (string.IsNullOrEmpty(hex) || hex.Length % 2 != 0) return string.Empty;
            byte[] data = new byte[hex.Length / 2];
            try
            {
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                }
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            return Encoding.UTF8.GetString(data);
        }
    }
}
