/*
 * Searches a public storefront. GetData fills defaults into unset properties, then builds a GET
 * URL from the site base chosen by DictionToSite and the query properties. It fetches that URL and
 * parses the text into a GetGoodsByRankingResponse whose Body keeps the raw reply.
 */
using System;
using System.Collections.Generic;

namespace DorteZa
{
   public class GetGoodsByRankingRequest
    {
        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string keyword { set; get; }

        /// <summary>
        ///假如存在类别,则过滤出该种类类别中的货品。 
        /// </summary>
        public string categoryid { set; get; }

        /// <summary>
        /// 	返回结果的大小
        /// </summary>
        public string limit { set; get; }

        /// <summary>
        ///结果中要选择结果的偏移量
        /// </summary>
        public string newest { set; get; }

        /// <summary>
        ///  将结果升序（asc）或降序（desc）排序
        /// </summary>
        public string order { set; get; }

        /// <summary>
        ///  网站编号
        /// </summary>
        public string siteNo { set; get; }

        /// <summary>
        /// 网址转换
        /// </summary>
        /// <param name="type">网站编号</param>
        /// <returns></returns>
        public static string DictionToSite(string type)
        {
            // Only these eight codes resolve. Any other siteNo makes the indexer throw
            // KeyNotFoundException, and a null siteNo throws ArgumentNullException, both before
            // any request is sent.
            var sitedic = new Dictionary<string, string>
            {
                {"TW", "https://xiapi.xiapibuy.com"},
                {"SG", "https://shopee.sg"},
                {"MY", "https://shopee.com.my"},
                {"PH", "https://shopee.ph"},
                {"ID", "https://shopee.co.id"},
                {"TH", "https://shopee.co.th"},
                {"VN", "https://shopee.vn"},
                {"BR", "https://shopee.com.br"}
            };
            return sitedic[type].ToString();
        }

        /// <summary>
        ///  关键字搜索
        /// </summary>
        public GetGoodsByRankingResponse GetData()
        {
            // Defaults are written back into the properties, so after the call the object keeps
            // limit 50, newest 0 and order desc.
            if (string.IsNullOrEmpty(limit))
            {
                limit = "50";
            }
            if (string.IsNullOrEmpty(newest))
            {
                newest = "0";
            }
            if (string.IsNullOrEmpty(order))
            {
                order = "desc";
            }
            string categoryParam = "";
            if (!string.IsNullOrEmpty(categoryid))
            {
                categoryParam = "&fe_categoryids=" + categoryid;
            }
            string keywordParam = "";
            if (!string.IsNullOrEmpty(keyword))
            {
                // Only the keyword is escaped: "red shoe" becomes "red%20shoe". categoryid, limit,
                // newest and order go into the URL as given.
                keywordParam = "&keyword=" + System.Uri.EscapeDataString(keyword);
            }
            string sitepath = DictionToSite(siteNo);
            // With siteNo SG and nothing else set, the text after the shop base reads
            // by=relevancy&limit=50&newest=0&order=desc&page_type=search&version=2.
            string methodURl = sitepath + string.Format(
                    "/api/v2/search_items/?by=relevancy{0}{1}&limit={2}&newest={3}&order={4}&page_type=search&version=2",
                    categoryParam, keywordParam, limit, newest, order);
            var webRequest = PostDateFunc.GetWebRequest(methodURl, "POST");
            webRequest.Timeout = 6000;
            // The request is created with POST and then switched to GET, so what gets sent is a
            // GET with a timeout of 6000.
            webRequest.Method = "GET";
            var postDateContent = PostDateFunc.GetDateByUTF8(webRequest);
            // There is no empty-reply check here, unlike GetCategoriesRequest.GetContent, so a
            // null or empty reply goes straight to JsonStringToEntity.
            try
            {
                var content =
                    (GetGoodsByRankingResponse)JsonClassDic.JsonStringToEntity(postDateContent,
                        typeof(GetGoodsByRankingResponse));
                if (content == null)
                {
                    return null;
                }
                content.Body = postDateContent;
                return content;
            }
            catch
            {
                // Any parse exception ends here, returning only the raw text in Body with every
                // other field at its default.
                return new GetGoodsByRankingResponse
                {
                    Body = postDateContent
                };
            }
        }
    }
}
