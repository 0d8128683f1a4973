// Stand-in for the 1688 open-platform SDK: the parameter dictionary that requests fill.
// See README, "Stand-ins".
using System;
using System.Collections.Generic;

namespace Alibaba.Api
{
    /// <summary>
    /// 请求参数表：空值不加入，日期写成 1688 的时间格式 yyyyMMddHHmmssfff+0800
    /// </summary>
    public class AlibabaDictionary : Dictionary<string, string>
    {
        public const string DATE_TIME_FORMAT = "yyyyMMddHHmmssfff";

        public AlibabaDictionary()
        {
        }

        public AlibabaDictionary(IDictionary<string, string> dictionary)
            : base(dictionary)
        {
        }

        public new void Add(string key, string value)
        {
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
            {
                this[key] = value;
            }
        }

        public void Add(string key, object value)
        {
            string strValue;
            if (value == null)
            {
                strValue = null;
            }
            else if (value is DateTime)
            {
                strValue = ((DateTime)value).ToString(DATE_TIME_FORMAT) + "+0800";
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
