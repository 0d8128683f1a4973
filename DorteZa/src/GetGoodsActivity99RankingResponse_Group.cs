/*
 * Nested group object of a ranking goods entry, mapping the price and customer_num keys to ints.
 */
using System.Web;
using System.Security.Cryptography;

using Newtonsoft.Json;
namespace DorteZa { 
public class GetGoodsActivity99RankingResponse_Group
{
	[JsonProperty("price")]
	public int price {
		get; set; }

	[JsonProperty("customer_num")]
	public int customer_num {
		get; set; }

}
}
