using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using PDDZHULISDK;
using PDDZHULISDK.Response;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 拼多多/虾皮助理的公用方法。商家后台（mms）和批发（pifa）的网页接口以 JSON POST 到 PDDSDK.AppInfo.RequestUrl，
    /// 带店铺的登录 cookie（用户设置 PddCookie/Shop/店铺Id）或批发 cookie（TOOL\\XPSPGGMK\\PDDPifaCookies.txt）。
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
        /// 取店铺在拼多多商家后台（带店铺的登录 cookie）的运费模板；取不到时为空，
        /// 调用方（OrderListService.reflushCastTemplate）改用开放平台接口的结果。
        /// </summary>
        public static List<PDDZHULISDK.Response.CostTemplate> GetCastTemplateListByid(int shopId)
        {
            // Call never returns null, so only UploadResult needs checking. A failed request
            // yields null here.
            pddLogisticsTemplateGetResponse response = Call<pddLogisticsTemplateGetResponse>("GetCostTemplateList", new Dictionary<string, object>(), ShopCookie(shopId));
            return response.UploadResult == null ? null : response.UploadResult.costTemplateList;
        }

        private static string ConvertChinese(string text, VbStrConv conversion)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            try
            {
                // Only PlatformNotSupportedException is caught; other conversion errors reach the
                // caller.
                return Strings.StrConv(text, conversion, 0x0804);
            }
            catch (PlatformNotSupportedException)
            {
                return text;
            }
        }

        #region 文字
        /// <summary>
        /// 规格值名称：去掉首尾空白和换行，不可见字符和规格分隔符 ; : 换成空格
        /// </summary>
        public static string GetSellProName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            // Line breaks are removed, not replaced by spaces: "红\n色;大" becomes "红色 大". ASCII and
            // full-width ; and : both become spaces.
            return Regex.Replace(name.Replace("\r", "").Replace("\n", ""), "[;:；：\t]", " ").Trim();
        }

        /// <summary>
        /// 截取到 length 个字符；from 为 "End" 时保留末尾，否则保留开头
        /// </summary>
        public static string GetSubString(string text, int length, string from)
        {
            if (string.IsNullOrEmpty(text) || text.Length <= length)
            {
                return text;
            }
            // Any from other than "End", including null, keeps the start.
            return from == "End" ? text.Substring(text.Length - length) : text.Substring(0, length);
        }

        /// <summary>
        /// 从 cookie 文本中取名为 name 的值，没有时为空
        /// </summary>
        public static string getRankingFormat(string cookies, string name)
        {
            if (string.IsNullOrEmpty(cookies))
            {
                return "";
            }
            // The first matching name wins, and names are trimmed and compared case-sensitively.
            // The value is everything after the first '=', so values holding '=' stay whole.
            foreach (string part in cookies.Split(';'))
            {
                int index = part.IndexOf('=');
                // index > 0 skips parts with no '=' or an empty name.
                if (index > 0 && part.Substring(0, index).Trim() == name)
                {
                    return part.Substring(index + 1).Trim();
                }
            }
            return "";
        }
        #endregion

        #region 商家后台
        /// <summary>
        /// 是否开通一键下单（用户设置 PddUpload/YJXD/IsOpen）
        /// </summary>
        public static bool isUseYJXD()
        {
            return DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PddUpload", "YJXD", "IsOpen", ""));
        }

        private static string ShopCookie(int shopId)
        {
            return ToolServer.ConfigData.GetUserConfig("PddCookie", "Shop", DataConvert.ToString(shopId), "");
        }

        private static string PifaCookie()
        {
            // Read on every call, so a replaced file applies to the next request.
            string path = AppConfig.CurrentDomainDirectory + @"TOOL\XPSPGGMK\PDDPifaCookies.txt";
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        /// <summary>
        /// 以 JSON POST 一个接口，失败时返回空串
        /// </summary>
        private static string Post(string type, Dictionary<string, object> parms, string cookie)
        {
            try
            {
                // Writes into the caller's dictionary and overrides any "type" key it already
                // holds.
                parms["type"] = type;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(PDDSDK.AppInfo.RequestUrl);
                request.Method = "POST";
                request.ContentType = "application/json;charset=UTF-8";
                request.Timeout = 30000;
                // Without a cookie the request is sent with no Cookie header.
                if (!string.IsNullOrEmpty(cookie))
                {
                    request.Headers[HttpRequestHeader.Cookie] = cookie;
                }
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(parms));
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    // Read as UTF-8 whatever charset the response declares.
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a non-success status that GetResponse throws on, is
                // logged and returned as an empty string.
                Log.WriteLog(type + "调用失败", ex);
                return "";
            }
        }

        private static T Call<T>(string type, Dictionary<string, object> parms, string cookie) where T : class, new()
        {
            // An empty or unparsable body gives a new T with default fields instead of null, so
            // callers must check result fields, not the reference.
            T response = JsonClassDic.JsonStringToEntity(Post(type, parms, cookie), typeof(T)) as T;
            return response ?? new T();
        }

        /// <summary>
        /// 商品类目；level 为层级（"1" 起），isFirst 时取店铺可发布的一级类目
        /// </summary>
        public static GetSortResponse GetSort(int shopId, string parentId, string level, bool isFirst = false)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms["parentId"] = parentId;
            parms["level"] = level;
            parms["isFirst"] = isFirst;
            return Call<GetSortResponse>("GetSort", parms, ShopCookie(shopId));
        }

        public static NewUploadPicResponse newUploadPic(int shopId, string path)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            // An existing local file is sent as base64 content. Any other value is sent unchanged,
            // e.g. an address already online.
            parms["image"] = File.Exists(path) ? Convert.ToBase64String(File.ReadAllBytes(path)) : path;
            string body = Post("NewUploadPic", parms, ShopCookie(shopId));
            NewUploadPicResponse response = JsonClassDic.JsonStringToEntity(body, typeof(NewUploadPicResponse)) as NewUploadPicResponse ?? new NewUploadPicResponse();
            // Body keeps the raw reply so callers can inspect fields the response class does not
            // map.
            response.Body = body;
            return response;
        }

        public static UploadSpecResponse uploadSpec(int shopId, string parentId, string name)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms["parent_id"] = parentId;
            parms["name"] = name;
            return Call<UploadSpecResponse>("UploadSpec", parms, ShopCookie(shopId));
        }

        public static UploadItemResponse uploadItem(int shopId, UploadItemEntity item)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms["goods"] = item;
            return Call<UploadItemResponse>("UploadItem", parms, ShopCookie(shopId));
        }

        public static SubmitItemResponse submitItem(int shopId, UploadItemEntity item)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms["goods"] = item;
            return Call<SubmitItemResponse>("SubmitItem", parms, ShopCookie(shopId));
        }

        public static QueryCommitListResponse GetQueryCommitList(int shopId, int page, int pageSize)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms["page"] = page;
            parms["pageSize"] = pageSize;
            return Call<QueryCommitListResponse>("QueryCommitList", parms, ShopCookie(shopId));
        }

        #endregion

        #region 批发
        public static PifaQueryGoodsDetailResponse PifaQueryGoodsDetail(string goodsId, int type)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms["goodsId"] = goodsId;
            // Batch calls use the shared batch cookie file, not a shop cookie. A missing file
            // sends no cookie.
            return Call<PifaQueryGoodsDetailResponse>("PifaQueryGoodsDetail", parms, PifaCookie());
        }

        public static PifaQueryGoodsPropertyResponse PifaQueryGoodsProperty(string goodsId, int type)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms["goodsId"] = goodsId;
            return Call<PifaQueryGoodsPropertyResponse>("PifaQueryGoodsProperty", parms, PifaCookie());
        }

        /// <summary>
        /// skus：SKU 编号和数量，由调用方拼好
        /// </summary>
        public static PifaQueryCalAllSkuPriceResponse PifaQueryCalAllSkuPrice(string goodsId, string skus, int type)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms["goodsId"] = goodsId;
            parms["skus"] = skus;
            return Call<PifaQueryCalAllSkuPriceResponse>("PifaQueryCalAllSkuPrice", parms, PifaCookie());
        }
        #endregion
    }
}
