/*
 * Json.NET fills this shape from a response's JSON by the "server_time" and "items" keys; Body has
 * no attribute, so it is matched only by its own name or set directly.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DorteZa
{
    public class GetGoodsActivityMiaoShaRankingResponse
    {
        string _body = null;
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }

		/// <summary>
		/// Held as int, so a JSON server_time beyond the int range makes deserialization fail.
		/// </summary>
		int _server_time;
		[JsonProperty ("server_time")]
		public int server_time {
			get { return _server_time; }
			set { _server_time = value; }
		}

		IList<GetGoodsActivityMiaoShaRanking_Items> _items;
		[JsonProperty ("items")]
		public IList<GetGoodsActivityMiaoShaRanking_Items> items {
			get { return _items; }
			set { _items = value; }
		}
    }
}
