/*
 * Holds shared settings for calls to a Taobao-style REST service: a timestamp format, two endpoint
 * URLs, fixed article codes, and an app key and secret assigned at runtime.
 */
using Renrafen.CommonUtil;
using System;

namespace Renrafen.ToolBox.Service.Cache
{
    internal static class TaobaoAppInfo
    {
        internal const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        private static String _tbAppKey;
        private static String _tbAppSecret;

        /// <summary>
        /// API Rest接口服务器地址
        /// </summary>
        internal const String TOP_REST_URL = "http://tp.shopassist.example/Handlers/TopApiDefaultTopClientHandler.ashx";

        /// <summary>
        /// Rest服务的转发地址
        /// </summary>
        internal const String TOP_REST_TRANS_URL = "http://topjd.shopassist.example/Handlers/TopApiDefaultTopClientHandler.ashx";

        /// <summary>
        /// Plain static storage with no default, so the key and secret stay null until a caller
        /// assigns them, and one value is shared by the whole process.
        /// </summary>
        internal static string TbAppKey
        {
            get { return _tbAppKey; }
            set { _tbAppKey = value; }
        }
        internal static string TbAppSecret
        {
            get { return _tbAppSecret; }
            set { _tbAppSecret = value; }
        }

        /// <summary>
        /// 文章ID，新媒体
        /// </summary>
        internal const string ArticleCode = "FW_GOODS-XXXXXXX";
        internal const string ArticleCode2 = "FW_GOODS-XXXXXXX-v2";
        internal const string ArticleCode3 = "FW_GOODS-XXXXXXX-1";
    }
}
