/*
 * Group entry holding price and customer_num as strings, used by GoodInfo3's group list.
 */
using System.Web;
using System.Security.Cryptography;

using Newtonsoft.Json;
namespace DorteZa { 
public class group
{
	[JsonProperty("price")]
	public string price {
		get; set; }

	[JsonProperty("customer_num")]
	public string customer_num {
		get; set; }

}
}
