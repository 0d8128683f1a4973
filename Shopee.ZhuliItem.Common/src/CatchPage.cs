using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 抓取类共用的取页面和正则取值
    /// </summary>
    internal static class CatchPage
    {
        public static string Get(string url)
        {
            return Get(url, Encoding.UTF8);
        }

        public static string Get(string url, Encoding encoding)
        {
            // A null reply becomes "", so callers test only for empty.
            return new CommonApiClient().Invoke(url, encoding, "GET") ?? "";
        }

        /// <summary>
        /// 第一个分组的值，没有匹配时为空
        /// </summary>
        public static string Match(string content, string pattern)
        {
            // Singleline lets "." cross newlines, so patterns can span page markup.
            Match m = Regex.Match(content ?? "", pattern, RegexOptions.Singleline);
            // The pattern needs a group 1; without one Groups[1].Value is "" and "" comes back.
            return m.Success ? m.Groups[1].Value.Trim() : "";
        }

        /// <summary>
        /// 所有匹配的第一个分组，去重，补全 // 开头的地址
        /// </summary>
        public static List<string> MatchAll(string content, string pattern)
        {
            List<string> list = new List<string>();
            foreach (Match m in Regex.Matches(content ?? "", pattern, RegexOptions.Singleline))
            {
                string value = m.Groups[1].Value.Trim();
                if (value.StartsWith("//"))
                {
                    // Protocol-relative values get an http: prefix.
                    value = "http:" + value;
                }
                // Empty values and repeats are dropped; first-seen order is kept.
                if (value != "" && !list.Contains(value))
                {
                    list.Add(value);
                }
            }
            return list;
        }

        /// <summary>
        /// 一个或两个属性的全部组合，每个组合一个 SKU
        /// </summary>
        public static List<CatchSku> CombineSkus(Dictionary<string, List<string>> props, decimal price, int num)
        {
            List<string> specs = new List<string>();
            foreach (string name in props.Keys)
            {
                List<string> next = new List<string>();
                foreach (string value in props[name])
                {
                    // The first property seeds the list; later ones multiply it, e.g. 2 colours ×
                    // 3 sizes give 6 specs.
                    if (specs.Count == 0)
                    {
                        next.Add(name + ":" + value);
                    }
                    foreach (string spec in specs)
                    {
                        next.Add(spec + ";" + name + ":" + value);
                    }
                }
                // A property with no values leaves next empty, so no SKUs come back at all; empty
                // props also give none.
                specs = next;
            }
            List<CatchSku> skus = new List<CatchSku>();
            foreach (string spec in specs)
            {
                skus.Add(new CatchSku { specs = spec, price = price, num = num });
            }
            return skus;
        }
    }
}
