using System.Collections.Generic;
using System.Text;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 把一组值连成一个字符串（常用于 SQL 的 in (...)）
    /// </summary>
    public static class ValuesConnectUtil
    {
        public static string ConnectValuesWithChar(IList<EntityCustom> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            List<string> values = new List<string>();
            if (list != null)
            {
                foreach (EntityCustom entity in list)
                {
                    values.Add(entity.GetString(fieldName));
                }
            }
            return Connect(values, connectChar, wrapCharType, trim);
        }

        public static string ConnectValuesWithComma(IList<string> list, WrapCharType wrapCharType, bool trim)
        {
            return Connect(list, ',', wrapCharType, trim);
        }

        private static string Connect(IList<string> list, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            StringBuilder sb = new StringBuilder();
            if (list == null)
            {
                return string.Empty;
            }
            foreach (string item in list)
            {
                string value = item ?? string.Empty;
                if (trim)
                {
                    value = value.Trim();
                }
                if (sb.Length > 0)
                {
                    sb.Append(connectChar);
                }
                if (wrapCharType == WrapCharType.SingleQuot)
                {
                    sb.Append('\'').Append(value.Replace("'", "''")).Append('\'');
                }
                else
                {
                    sb.Append(value);
                }
            }
            return sb.ToString();
        }
    }
}
