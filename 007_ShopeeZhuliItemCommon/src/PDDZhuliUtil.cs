using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 拼多多/虾皮助理的公用方法。这里只有商品数据层用到的成员（B10）；其余成员随 007 的其他调用方补上。
    /// </summary>
    public static class PDDZhuliUtil
    {
        /// <summary>
        /// 简体转繁体（Windows 的简繁转换）。没有这项系统转换的平台（如 Mono）上原样返回。
        /// </summary>
        public static string SimplifiedToTraditional(string text)
        {
            return ConvertChinese(text, VbStrConv.TraditionalChinese);
        }

        /// <summary>
        /// 繁体转简体（Windows 的简繁转换）。没有这项系统转换的平台（如 Mono）上原样返回。
        /// </summary>
        public static string TraditionalToSimplified(string text)
        {
            return ConvertChinese(text, VbStrConv.SimplifiedChinese);
        }

        /// <summary>
        /// 取店铺在拼多多商家后台（本地登录）的运费模板。商家后台的模板接口不在本程序中，这里取不到模板，
        /// 调用方（OrderListService.reflushCastTemplate）因此改用开放平台接口的结果。
        /// </summary>
        public static List<PDDZHULISDK.Response.CostTemplate> GetCastTemplateListByid(int shopId)
        {
            return null;
        }

        private static string ConvertChinese(string text, VbStrConv conversion)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            try
            {
                return Strings.StrConv(text, conversion, 0x0804);
            }
            catch (PlatformNotSupportedException)
            {
                return text;
            }
        }
    }
}
