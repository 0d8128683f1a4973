/*
 * Fetches a menu list with a GET request and turns the reply into a
 * GetGoodsActivityTypeHTResponse. The caller may set Q first, then calls GetGoodsCategory. Q only
 * changes the collection number in the URL. Reply handling matches the ranking request: an empty
 * reply and a parse exception both give a blank response with the raw text in Body, and a null
 * parse result is returned as null.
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
    /// 获取惠特菜单列表
    /// </summary>
    /// <example> 
    /// <code>
    /// GetGoodsActivityTypeHTRequest q = new GetGoodsActivityTypeHTRequest();
    /// GetGoodsActivityTypeHTResponse tb = q.GetGoodsCategory();
    /// </code> 
    /// </example>
    public class GetGoodsActivityTypeHTRequest
    {
        /// <summary>
        /// Backing field for Q. It is never checked, and only the values "22" and "17" change the
        /// URL.
        /// </summary>
        private string _Q;
        /// <summary>
        /// 类型  2 热门 16首单 22百亿补贴  17百亿补贴新
        /// </summary>
        public string Q
        {
            get { return _Q; }
            set { _Q = value; }
        }
        /// <summary>
        /// 获取菜单列表
        /// </summary>
        /// <returns></returns>
        public GetGoodsActivityTypeHTResponse GetGoodsCategory()
        {
            string web = "http://apiv3.yangkeduo.com/subject_collection/2?pdduid=";
            // Only "22" and "17" replace the collection number with Q. Every other value,
            // including "16" and null, falls back to collection 2. The pdduid parameter is always
            // sent with no value.
            if (Q == "22" || Q == "17")
            {
                web = "http://apiv3.yangkeduo.com/subject_collection/" + Q + "?pdduid=";
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(web);
            // A 2000 ms timeout, the same as the ranking request.
            request.Timeout = 2000;
            request.Method = "GET";
            string ret = PostDateFunc.GetDateByUTF8(request);
            // A null or empty reply skips parsing and returns a blank response carrying that value
            // in Body.
            if (String.IsNullOrEmpty(ret))
            {
                GetGoodsActivityTypeHTResponse entity = new GetGoodsActivityTypeHTResponse();
                entity.Body = ret;
                return entity;
            }
            else
            {
                try
                {
                    // A null from the parser is passed back to the caller as null, not as an empty
                    // response.
                    GetGoodsActivityTypeHTResponse entity = (GetGoodsActivityTypeHTResponse)JsonClassDic.JsonStringToEntity(ret, typeof(GetGoodsActivityTypeHTResponse));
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
                    // Any parse exception is swallowed, and the raw reply is kept in Body of a new
                    // empty response.
                    GetGoodsActivityTypeHTResponse entity = new GetGoodsActivityTypeHTResponse();
                    entity.Body = ret;
                    return entity;
                }
            }
        }
    }
}
