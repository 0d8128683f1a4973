/*
 * Builds the string parameter map for requests. The object overload turns each value into text and
 * hands it to the string overload, which drops null or empty values before storing them.
 */
using System;
using System.Collections.Generic;

namespace DorteZa
{
    /// <summary>
    /// 参数字典类：值转为字符串，空值不加入。
    /// </summary>
    public class ShopeeDictionary : Dictionary<string, string>
    {
        public ShopeeDictionary() : base() { }
        /// <summary>
        /// Copies entries as they are; the hiding Add below is not virtual, so it does not filter
        /// them.
        /// </summary>
        public ShopeeDictionary(IDictionary<string, string> dictionary) : base(dictionary) { }

        /// <summary>
        /// 添加键及值
        /// </summary>
        public void Add(string key, object value)
        {
            string val;
            if (value == null)
            {
                val = null;
            }
            else if (value is string)
            {
                val = (string)value;
            }
            else if (value is DateTime)
            {
                val = ((DateTime)value).ToString(Constants.DATE_TIME_FORMAT);
            }
            else if (value is bool)
            {
                // bool.ToString gives True or False, which is lowered here to true or false.
                val = ((bool)value).ToString().ToLower();
            }
            else if (value is IFormattable)
            {
                // Numbers go out in invariant culture, so 12.5 stays "12.5" even where the local
                // decimal sign is a comma.
                val = ((IFormattable)value).ToString(null, System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                val = value.ToString();
            }
            Add(key, val);
        }

        /// <summary>
        /// 添加键及值
        /// </summary>
        public new void Add(string key, string value)
        {
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
            {
                // A duplicate key makes the base Add throw.
                base.Add(key, value);
            }
        }
    }
}
