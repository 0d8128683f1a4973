/*
 * Goods record read from JSON that holds every scalar field as a string, plus a list of group
 * entries and an ad object.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;

using Newtonsoft.Json;
namespace DorteZa { 
public class GoodInfo3
{
	[JsonProperty("goods_id")]
	public string goods_id {
		get; set; }

	[JsonProperty("goods_name")]
	public string goods_name {
		get; set; }

	/// <summary>
	/// The short_name key fills the ranking property, so the property name and the key differ.
	/// </summary>
	[JsonProperty("short_name")]
	public string ranking {
		get; set; }

	[JsonProperty("normal_price")]
	public string normal_price {
		get; set; }

	[JsonProperty("market_price")]
	public string market_price {
		get; set; }

	[JsonProperty("thumb_url")]
	public string thumb_url {
		get; set; }

	[JsonProperty("group")]
	public List<group> group {
		get; set; }

	[JsonProperty("ad")]
	public GoodInfo3_ad ad {
		get; set; }

}
}
