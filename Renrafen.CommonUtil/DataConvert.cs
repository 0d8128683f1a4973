using System;
using System.Globalization;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 数据转换：空值、DBNull 和无法转换的值都转成该类型的默认值（0、false、空串、DateTime.MinValue），不抛异常。
    /// </summary>
    public static class DataConvert
    {
        private static string Text(object obj)
        {
            if (obj == null || obj is DBNull)
            {
                return null;
            }
            string str = obj.ToString().Trim();
            return str.Length == 0 ? null : str;
        }

        public static string ToString(object obj)
        {
            if (obj == null || obj is DBNull)
            {
                return string.Empty;
            }
            return obj.ToString();
        }

        public static decimal ToDecimal(object obj)
        {
            if (obj is bool)
            {
                return (bool)obj ? 1 : 0;
            }
            string str = Text(obj);
            if (str == null)
            {
                return 0;
            }
            decimal value;
            if (decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            double dbl;
            if (double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out dbl) && !double.IsNaN(dbl) && !double.IsInfinity(dbl)
                && Math.Abs(dbl) < (double)decimal.MaxValue)
            {
                return (decimal)dbl;
            }
            return 0;
        }

        public static int ToInt(object obj)
        {
            decimal value = ToDecimal(obj);
            if (value > int.MaxValue || value < int.MinValue)
            {
                return 0;
            }
            return (int)value;
        }

        public static long ToLong(object obj)
        {
            decimal value = ToDecimal(obj);
            if (value > long.MaxValue || value < long.MinValue)
            {
                return 0;
            }
            return (long)value;
        }

        public static double ToDouble(object obj)
        {
            string str = Text(obj);
            double value;
            if (str != null && !(obj is bool) && double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return (double)ToDecimal(obj);
        }

        /// <summary>
        /// true、"true"、"1" 及非零数字为真，其余（含空值和无法识别的文字）为假。
        /// </summary>
        public static bool ToBoolean(object obj)
        {
            if (obj is bool)
            {
                return (bool)obj;
            }
            string str = Text(obj);
            if (str == null)
            {
                return false;
            }
            bool value;
            if (bool.TryParse(str, out value))
            {
                return value;
            }
            decimal num;
            if (decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out num))
            {
                return num != 0;
            }
            return false;
        }

        public static DateTime ToDateTime(object obj)
        {
            if (obj is DateTime)
            {
                return (DateTime)obj;
            }
            string str = Text(obj);
            DateTime value;
            if (str != null && (DateTime.TryParse(str, out value) || DateTime.TryParse(str, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)))
            {
                return value;
            }
            return DateTime.MinValue;
        }
    }
}
