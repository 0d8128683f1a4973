using System;
using System.Text;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// Base64 编码文字
    /// </summary>
    public static class Base64
    {
        public static string ToBase64(string source)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(source ?? string.Empty));
        }

        public static string FromBase64(string source)
        {
            return FromBase64(source, Encoding.UTF8);
        }

        /// <summary>
        /// 还原 Base64，不是 Base64 时返回空串
        /// </summary>
        public static string FromBase64(string source, Encoding encoding)
        {
            if (string.IsNullOrEmpty(source)) return string.Empty;
            try
            {
                return encoding.GetString(Convert.FromBase64String(source));
            }
            catch (FormatException)
            {
                return string.Empty;
            }
        }
    }
}
