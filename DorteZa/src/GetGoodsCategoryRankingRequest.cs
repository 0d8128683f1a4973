/*
 * Builds a group-list URL with Q as a path segment and paging expressed as an offset, then adds
 * optional list_id and anti_content parameters. It sends a GET with a fixed user agent. Before
 * deserializing into GetGoodsCategoryRankingResponse, it rewrites parts of the JSON text. Return
 * conventions match the other request classes: an empty response on an empty body or parse
 * failure, null only when the deserializer returns null.
 */
using System;
using System.Web;
using System.Net;

namespace DorteZa
{
    public class GetGoodsCategoryRankingRequest
    {
        private string _q;
        public string Q
        {
            get { return _q; }
            set { _q = value; }
        }
        private int _size;
        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }
        private int _page;
        public int Page
        {
            get { return _page; }
            set { _page = value; }
        }
        private string _requery;
        public string Requery
        {
            get { return _requery; }
            set { _requery = value; }
        }
        private string _pdduid;
        public string Pdduid
        {
            get { return _pdduid; }
            set { _pdduid = value; }
        }
        private string _listId;
        public string ListId
        {
            get { return _listId; }
            set { _listId = value; }
        }

        private string _antiContent;
        public string AntiContent
        {
            get { return _antiContent; }
            set { _antiContent = value; }
        }

        public GetGoodsCategoryRankingResponse GetGoodsCategory()
        {
            // Q is concatenated into the path without escaping, and flip= is sent with an empty
            // value.
            string Url = "http://apiv3.yangkeduo.com/operation/" + Q + "/groups?opt_type=3&sort_type=DEFAULT&flip=";
            if (Size != 0)
            {
                Url = Url + "&size=" + Size;
            }
            else
            {
                Url = Url + "&size=50";
            }
            // Page is turned into a zero-based offset using the effective size. Page 3 with Size 0
            // gives (3-1)*50 = 100; Page 3 with Size 20 gives 40. Both Page 0 and Page 1 give
            // offset 0.
            if (Page != 0)
            {
                Url = Url + "&offset=" + ((Page - 1) * (Size != 0 ? Size : 50)).ToString();
            }
            else
            {
                Url = Url + "&offset=0";
            }

            // A missing Pdduid is sent as the fixed value 0, not a random number as in the
            // flash-sale request.
            if (!string.IsNullOrEmpty(Pdduid))
            {
                Url = Url + "&pdduid=" + Pdduid;
            }
            else
            {
                Url = Url + "&pdduid=0";
            }

            // ListId and AntiContent are appended only when non-empty. They are added without URL
            // encoding, so they must already be in encoded form.
            if (!string.IsNullOrEmpty(ListId))
            {
                Url = Url + "&list_id=" + ListId;
            }

            if (!string.IsNullOrEmpty(AntiContent))
            {
                Url = Url + "&anti_content=" + AntiContent;
            }

            var request = (HttpWebRequest)WebRequest.Create(Url);
            request.Timeout = 2000;
            request.Method = "GET";
            // This is the only request class here that sets a user agent. The same string is sent
            // on every call.
            request.UserAgent = "Mozilla/5.0 (iPhone; CPU iPhone OS 9_3_2 like Mac OS X) AppleWebKit/601.1.46 (KHTML, like Gecko) Mobile/13F69 ===  iOS/9.3.2 Model/iPhone6,1 BundleID/com.xunmeng.pinduoduo AppVersion/3.19.0 AppBuild/1704281754 cURL/7.47.0";

            string strDate;
            strDate = PostDateFunc.GetDateByUTF8(request);
            GetGoodsCategoryRankingResponse out_Message;
            if (string.IsNullOrEmpty(strDate))
            {
                out_Message = new GetGoodsCategoryRankingResponse();
                out_Message.Body = strDate;
                return out_Message;
            }

            try
            {
                // The three plain substring replacements turn the value after each "group": key
                // into a JSON array. Each array is closed before the next "goods_name" object and
                // before "opt_infos". Every occurrence is replaced. If the response has another
                // shape, the text may fail to parse and falls into the catch branch. Body later
                // holds this patched text, not the received text.
                strDate = strDate.Replace("group\":", "group\":[").Replace("},{\"goods_name", "]},{\"goods_name").Replace("}],\"opt_infos", "]}],\"opt_infos");
                out_Message = (GetGoodsCategoryRankingResponse)JsonClassDic.JsonStringToEntity(strDate, typeof(GetGoodsCategoryRankingResponse));
            }
            catch
            {
                out_Message = new GetGoodsCategoryRankingResponse();
                out_Message.Body = strDate;
                return out_Message;
            }

            if (out_Message == null)
            {
                // Reached only when the deserializer returns null without throwing.
                return null;
            }

            out_Message.Body = strDate;
            return out_Message;
        }
    }
}
