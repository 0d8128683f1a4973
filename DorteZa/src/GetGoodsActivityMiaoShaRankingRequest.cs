/*
 * Builds a GET URL for one of three list endpoints chosen by Tab_id, adds size, page and pdduid
 * parameters with defaults, and reads the body through PostDateFunc.GetDateByUTF8. The text is
 * then deserialized with JsonClassDic.JsonStringToEntity into
 * GetGoodsActivityMiaoShaRankingResponse. Callers set the properties first and then call
 * GetGoodsCategory. Any response object it returns carries the raw text in Body.
 */
using System;
using System.Web;
using System.Net;

namespace DorteZa
{
    public class GetGoodsActivityMiaoShaRankingRequest
    {
        private string _q;
        public string Q
        {
            get { return _q; }
            set { _q = value; }
        }
        private string _tabId;
        public string Tab_id
        {
            get { return _tabId; }
            set { _tabId = value; }
        }
        private string _pdduid;
        public string Pdduid
        {
            get { return _pdduid; }
            set { _pdduid = value; }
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
        public GetGoodsActivityMiaoShaRankingResponse GetGoodsCategory()
        {
            string Url = "http://apiv3.yangkeduo.com/api/spike/v4/list/ongoing?type=1";
            // Tab_id "2" selects the future list and "3" the more list. Any other value, including
            // null, keeps the ongoing URL.
            if (Tab_id == "2")
            {
                Url = "http://apiv3.yangkeduo.com/api/spike/v4/list/future?type=1";
            }
            else if (Tab_id == "3")
            {
                Url = "http://apiv3.yangkeduo.com/api/spike/v4/list/more?type=1";
            }

            // An unset Size stays at the int default 0 and becomes 50. Otherwise the value is
            // appended as is: Size 20 gives "&size=20", and a negative Size is sent unchanged.
            if (Size != 0)
            {
                Url = Url + "&size=" + Size;
            }
            else
            {
                Url = Url + "&size=50";
            }

            // Page is sent directly as a page number, with 0 turned into page=1. The category
            // request instead converts its page into an offset.
            if (Page != 0)
            {
                Url = Url + "&page=" + Page;
            }
            else
            {
                Url = Url + "&page=1";
            }

            // When Pdduid is null or empty, a random integer is sent instead. Random.Next(110,
            // 300) excludes the upper bound, so the value falls in 110–299.
            if (!string.IsNullOrEmpty(Pdduid))
            {
                Url = Url + "&pdduid=" + Pdduid;
            }
            else
            {
                var ran = new Random();
                Url = Url + "&pdduid=" + ran.Next(110, 300);
            }

            var request = (HttpWebRequest)WebRequest.Create(Url);
            // Timeout is in milliseconds, so the request gives up after 2 seconds.
            request.Timeout = 2000;
            request.Method = "GET";
            

            string strDate;
            strDate = PostDateFunc.GetDateByUTF8(request);
            GetGoodsActivityMiaoShaRankingResponse out_Message;
            // A null or empty body yields a fresh empty response, not null, with Body set to that
            // same empty value.
            if (string.IsNullOrEmpty(strDate))
            {
                out_Message = new GetGoodsActivityMiaoShaRankingResponse();
                out_Message.Body = strDate;
                return out_Message;
            }
            // Any deserialization exception is swallowed. The caller gets an empty response whose
            // Body holds the unparsed text.
            try
            {
                out_Message = (GetGoodsActivityMiaoShaRankingResponse)JsonClassDic.JsonStringToEntity(strDate, typeof(GetGoodsActivityMiaoShaRankingResponse));
            }
            catch
            {
                out_Message = new GetGoodsActivityMiaoShaRankingResponse();
                out_Message.Body = strDate;
                return out_Message;
            }

            // Only a null result from the deserializer produces a null return, so callers must
            // handle both null and empty responses.
            if (out_Message == null)
            {
                return null;
            }

            // Assigned after parsing, so it overwrites any Body value the JSON may have filled.
            out_Message.Body = strDate;
            return out_Message;
        }
    }
}
