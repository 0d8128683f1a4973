/*
 * Builds a GET request for one ranking list of goods and turns the reply into a
 * GetGoodsActivity99RankingResponse. The caller sets Q, Tab_id, Size and Page, then calls
 * GetGoodsCategory. Q picks one of four endpoint forms. Size and Page add paging to the query. The
 * raw reply text is always kept in Body unless parsing returns null.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using DorteZa;

namespace DorteZa
{
    /// <summary>
    /// 获取商品24h榜单
    /// </summary>
    /// <example> 
    /// <code>
    /// GetGoodsActivity99RankingRequest q = new GetGoodsActivity99RankingRequest();
    /// q.Q = "2";
    /// q.Tab_id = "cdb3a1f2-c9ce-467b-8186-82fc43cf1f97";
    /// q.Size = 11;
    /// q.Page = 1;
    /// GetGoodsActivity99RankingResponse tb = q.GetGoodsCategory();
    /// </code> 
    /// </example>
    public class GetGoodsActivity99RankingRequest
    {
        /// <summary>
        /// Backing fields for the four request properties. Nothing checks them, so any value,
        /// including null or a negative number, reaches the URL as it is.
        /// </summary>
        private string _Q;
        private string _Tab_id;
        private int _Size;
        private int _Page;
        /// <summary>
        /// 类型  14 10店 2 热门 16首单 22百亿补贴 17百亿补贴（新）
        /// </summary>
        public string Q
        {
            get { return _Q; }
            set { _Q = value; }
        }
        /// <summary>
        /// 榜单ID
        /// </summary>
        public string Tab_id
        {
            get { return _Tab_id; }
            set { _Tab_id = value; }
        }
        /// <summary>
        /// 每隔取多少个
        /// </summary>
        public int Size
        {
            get { return _Size; }
            set { _Size = value; }
        }
        /// <summary>
        /// 第几页
        /// </summary>
        public int Page
        {
            get { return _Page; }
            set { _Page = value; }
        }
        /// <summary>
        /// 获取榜单商品
        /// </summary>
        /// <returns></returns>
        public GetGoodsActivity99RankingResponse GetGoodsCategory()
        {

            string web = "http://apiv3.yangkeduo.com/api/gentian/" + Q + "/resource_goods?tab_id=" + Tab_id + "&image_mode=2";
            // Q "14", "16", "22" and "17" each replace the default endpoint. Any other Q,
            // including null, keeps the default path with Q spliced into it, so null gives an
            // empty path segment.
            if (Q == "14")
            {
                web = "http://apiv3.yangkeduo.com/ishopping/goods?tab_id=" + Tab_id + "&image_mode=2";
            }
            else if (Q == "16")
            {
                web = "http://apiv3.yangkeduo.com/v2/subject/" + Tab_id + "/goods?image_mode=2";
            }
            else if (Q == "22" || Q == "17")
            {
                web = "http://apiv3.yangkeduo.com/api/fiora/subject/goods?subject_id=" + Tab_id + "&province_id=6&platform=1";
            }
            // Every endpoint form already has a query string, so paging is appended with "&". A
            // value of zero counts as unset: Size 0 becomes 50 and Page 0 becomes 1. With Size=11,
            // Page=1, the URL ends "&size=11&page=1".
            if (Size != 0)
            {
                web = web + "&size=" + Size;
            }
            else
            {
                web = web + "&size=50";
            }
            if (Page != 0)
            {
                web = web + "&page=" + Page;
            }
            else
            {
                web = web + "&page=1";
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(web);
            // Timeout is in milliseconds, so the request fails after 2 seconds without an answer.
            request.Timeout = 2000;
            request.Method = "GET";
            string ret = PostDateFunc.GetDateByUTF8(request);
            // A null or empty reply is not parsed. The caller gets a blank response whose Body
            // holds that same null or empty value.
            if (String.IsNullOrEmpty(ret))
            {
                GetGoodsActivity99RankingResponse entity = new GetGoodsActivity99RankingResponse();
                entity.Body = ret;
                return entity;
            }
            else
            {
                try
                {
                    // If the parser returns null, the method returns null instead of a response.
                    // Callers must therefore handle both null and a Body-only result.
                    GetGoodsActivity99RankingResponse entity = (GetGoodsActivity99RankingResponse)JsonClassDic.JsonStringToEntity(ret, typeof(GetGoodsActivity99RankingResponse));
                    if (entity == null)
                    {
                        return null;
                    }
                    else
                    {
                        entity.Body = ret;
                        return entity;
                    }
                }
                catch
                {
                    // Any exception while parsing is swallowed. The caller gets an empty response
                    // that still carries the raw text in Body for inspection.
                    GetGoodsActivity99RankingResponse entity = new GetGoodsActivity99RankingResponse();
                    entity.Body = ret;
                    return entity;
                }
            }
        }
    }
}
