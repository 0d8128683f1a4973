using System.Collections;
using System.Collections.Generic;
using DorteZa.Util;
using DorteZa.Request;

namespace DorteZa
{
	/// <summary>
	/// v2.product.delete_model Request .
	/// </summary>
	public class V21_Delete_modelRequest : DorteZa.Request.IShopeeRequest<DorteZa.V21_Delete_modelResponse>
	{

		/// <summary>
		/// Required.
		/// item id
		/// </summary>
		public long item_id { get; set; }

		/// <summary>
		/// Required.
		/// model id
		/// </summary>
		public long model_id { get; set; }
		

		/// <summary>
		/// Execute appends this path to the client's serverUrl. GetApiUrl is empty and is not used
		/// by Execute.
		/// </summary>
		public string GetApiName()
		{
			return "/api/v2/product/delete_model";

		}

		public string GetApiUrl()
		{
			return "";
		}

		/// <summary>
		/// Both ids are longs, so they are always added, as 0 when unset.
		/// </summary>
		public IDictionary<string, string> GetParameters()
		{
			ShopeeDictionary parameters = new ShopeeDictionary();
			parameters.Add("item_id", item_id);
			parameters.Add("model_id", model_id);
			return parameters;
		}
	}
}
