// Stand-in for the Taobao open-platform (TOP) SDK: the parameter dictionary that requests and
// callers fill. Written from the callers in this project; see README, "Stand-ins".
using System;
using System.Collections.Generic;

namespace Top.Api
{
    /// <summary>
    /// 请求参数表：空值不加入，日期按 TOP 的时间格式写成文本
    /// </summary>
    public class TopDictionary : Dictionary<string, string>
    {
        public TopDictionary()
        {
        }

        public TopDictionary(IDictionary<string, string> dictionary)
            : base(dictionary)
        {
        }

        /// <summary>
        /// 加入一个参数；值为空时不加入，同名参数以后加的为准
        /// </summary>
        public new void Add(string key, string value)
        {
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
            {
                this[key] = value;
            }
        }

        /// <summary>
        /// 加入一个参数：日期写成 yyyy-MM-dd HH:mm:ss，布尔值写成 true/false
        /// </summary>
        public void Add(string key, object value)
        {
            string strValue;
            if (value == null)
            {
                strValue = null;
            }
            else if (value is DateTime)
            {
                strValue = ((DateTime)value).ToString(Constants.DATE_TIME_FORMAT);
            }
            else if (value is bool)
            {
                strValue = ((bool)value) ? "true" : "false";
            }
            else
            {
                strValue = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            this.Add(key, strValue);
        }
    }
}
