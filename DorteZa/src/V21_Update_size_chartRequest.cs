using System.Collections;
using System.Collections.Generic;
using DorteZa.Util;
using DorteZa.Request;

namespace DorteZa
{
	/// <summary>
	/// v2.product.update_size_chart Request .
	/// </summary>
	public class V21_Update_size_chartRequest : DorteZa.Request.IShopeeRequest<DorteZa.V21_Update_size_chartResponse>
	{

		/// <summary>
		/// Required.
		/// item id
		/// </summary>
		public long item_id { get; set; }

		/// <summary>
		/// Required.
		/// size chart picture id , please call v2.product.upload_size_chart_picture get ID
		/// </summary>
		public string size_chart { get; set; }
		

		public string GetApiName()
		{
			// Execute appends this path to the client's serverUrl. The empty GetApiUrl is not
			// used.
			return "/api/v2/product/update_size_chart";

		}

		public string GetApiUrl()
		{
			return "";
		}

		public IDictionary<string, string> GetParameters()
		{
			ShopeeDictionary parameters = new ShopeeDictionary();
			parameters.Add("item_id", item_id);
			// An empty size_chart is dropped by BuildQuery, so the request is then signed and sent
			// with item_id only.
			parameters.Add("size_chart", size_chart);
			return parameters;
		}
	}
}
