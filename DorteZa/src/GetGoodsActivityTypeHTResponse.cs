/*
 * Json.NET fills this shape from a response's JSON through the "server_time", "list", "name" and
 * "style" keys, while Body, lacking an attribute, is matched only by its own name or set directly.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DorteZa
{
    public class GetGoodsActivityTypeHTResponse
    {
        string _body = null;
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }

        /// <summary>
        /// Held as long, so server_time values past the int range still deserialize.
        /// </summary>
        long _server_time;
        [JsonProperty("server_time")]
        public long server_time
        {
            get { return _server_time; }
            set { _server_time = value; }
        }

        /// <summary>
        /// Stays null when the JSON has no "list" key, so iterating it needs a null check.
        /// </summary>
        List<GetGoodsActivityTypeHT_ListItem> _list;
        [JsonProperty("list")]
        public List<GetGoodsActivityTypeHT_ListItem> list
        {
            get { return _list; }
            set { _list = value; }
        }

        string _name;
        [JsonProperty("name")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Left at 0 when the JSON omits "style".
        /// </summary>
        int _style;
        [JsonProperty("style")]
        public int style
        {
            get { return _style; }
            set { _style = value; }
        }
    }
}
