/*
 * Declares a JSON-mapped tab or collection list item, a request class that picks an endpoint from
 * Q and deserializes into GetGoodsActivityType99Response, and an item pairing an integer type with
 * a GetGoodsActivityMiaoShaRanking_Data payload. The JsonProperty attributes map each snake_case
 * key to the property with the same name. Keys absent from the JSON leave ints at 0 and strings at
 * null.
 */
using System.Web;
using System.Net;
using Newtonsoft.Json;

namespace DorteZa
{
    /// <summary>
    /// Holds one subject entry: its id, title, description, share image, and the column_num and
    /// style integers. A missing column_num or style reads as 0, which cannot be told apart from an
    /// explicit 0.
    /// </summary>
    public class GetGoodsActivityTypeHT_ListItem
    {
        private int _subjectId;
        [JsonProperty("subject_id")]
        public int subject_id
        {
            get { return _subjectId; }
            set { _subjectId = value; }
        }
        private string _subject;
        [JsonProperty("subject")]
        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        private string _desc;
        [JsonProperty("desc")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private string _shareImage;
        [JsonProperty("share_image")]
        public string share_image
        {
            get { return _shareImage; }
            set { _shareImage = value; }
        }
        private int _columnNum;
        [JsonProperty("column_num")]
        public int column_num
        {
            get { return _columnNum; }
            set { _columnNum = value; }
        }
        private int _style;
        [JsonProperty("style")]
        public int style
        {
            get { return _style; }
            set { _style = value; }
        }
    }

    public class GetGoodsActivityType99Request
    {
        private string _q;
        public string Q
        {
            get { return _q; }
            set { _q = value; }
        }

        /// <summary>
        /// Picks a URL from Q, fetches it with a 2-second timeout and no user agent, and parses it
        /// the same way as the other request classes.
        /// </summary>
        public GetGoodsActivityType99Response GetGoodsCategory()
        {
            string Url = "http://apiv3.yangkeduo.com/api/gentian/" + Q + "/resource_tabs?pdduid=";
            // Q "14" and "16" replace the default URL completely; "16" maps to collection 2. "22"
            // and "17" place Q itself in the subject_collection path. Every other Q, including
            // null, uses the resource_tabs path with Q as a segment. In each case pdduid is left
            // empty.
            if (Q == "14")
            {
                Url = "http://apiv3.yangkeduo.com/ishopping/tablist?pdduid=";
            }
            else if (Q == "16")
            {
                Url = "http://apiv3.yangkeduo.com/subject_collection/2?pdduid=";
            }
            else if (Q == "22" || Q == "17")
            {
                Url = "http://apiv3.yangkeduo.com/subject_collection/" + Q + "?pdduid=";
            }


            var request = (HttpWebRequest)WebRequest.Create(Url);
            request.Timeout = 2000;
            request.Method = "GET";

            string strDate;
            strDate = PostDateFunc.GetDateByUTF8(request);
            GetGoodsActivityType99Response out_Message;
            // A null or empty body returns an empty response. An exception while parsing also
            // returns an empty response, with the raw text in Body.
            if (string.IsNullOrEmpty(strDate))
            {
                out_Message = new GetGoodsActivityType99Response();
                out_Message.Body = strDate;
                return out_Message;
            }
            try
            {
                out_Message = (GetGoodsActivityType99Response)JsonClassDic.JsonStringToEntity(strDate, typeof(GetGoodsActivityType99Response));
            }
            catch
            {
                out_Message = new GetGoodsActivityType99Response();
                out_Message.Body = strDate;
                return out_Message;
            }

            if (out_Message == null)
            {
                // A null return means the deserializer produced nothing, which differs from the
                // empty-response cases above.
                return null;
            }

            out_Message.Body = strDate;
            return out_Message;
        }
    }

    /// <summary>
    /// Pairs an integer type tag with a data object. The data object is deserialized into
    /// GetGoodsActivityMiaoShaRanking_Data whatever the tag value.
    /// </summary>
    public class GetGoodsActivityMiaoShaRanking_Items
    {
        private int _type;
        [JsonProperty("type")]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private GetGoodsActivityMiaoShaRanking_Data _data;
        [JsonProperty("data")]
        public GetGoodsActivityMiaoShaRanking_Data data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
    
}
