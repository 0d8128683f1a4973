/*
 * Static helpers that read one character of a value's text and convert text to a 32-bit signed
 * integer.
 */
using System;
using System.Web;
using System.Windows.Forms;

namespace Shopee.ZhuliItem.Common
{
    public static class tools
    {
        public static char charAt(object obj,int index)
        {
            char[] cc = obj.ToString().ToCharArray();
            return cc[index];
        }

        public static int charCodeAt(object obj, int index)
        {
            char[] cc = obj.ToString().ToCharArray();
            // The char converts implicitly to its UTF-16 code unit, so "A" at index 0 gives 65.
            return cc[index];
        }


        /// <summary>
        /// 转换成 数字型
        /// </summary>
        public static int Number(object cc)
        {
            try
            {
                long jsnumber = Convert.ToInt64(cc.ToString());
                // Values above Int32.MaxValue wrap by subtracting 2^32, so 4294967295 becomes -1.
                int anumber = jsnumber > Int32.MaxValue ? (int)(jsnumber - 0x100000000) : jsnumber < -2147483647L ? (int)(jsnumber + 0x100000000) : (int)jsnumber;
                return anumber;
            }
            catch (Exception)
            {
                // Null input or text that is not a whole number gives 0.
                return 0;
            }
        }
    }




}
