/*
 * Holds one goods entry of a ranking response as read by Newtonsoft.Json, with each property bound
 * by JsonProperty to its lowercase JSON key. Prices, counts and flags are ints, and the nested
 * group object carries its own price and customer count.
 */
using System.Web;
using System.Security.Cryptography;

using Newtonsoft.Json;
namespace DorteZa { 
public class GetGoodsActivity99RankingResponse_Goods_listItem
{
	/// <summary>
	/// Typed long here, whereas GoodInfo3 reads goods_id as a string.
	/// </summary>
	[JsonProperty("goods_id")]
	public long goods_id {
		get; set; }

	[JsonProperty("goods_name")]
	public string goods_name {
		get; set; }

	[JsonProperty("short_name")]
	public string short_name {
		get; set; }

	[JsonProperty("thumb_url")]
	public string thumb_url {
		get; set; }

	[JsonProperty("hd_thumb_url")]
	public string hd_thumb_url {
		get; set; }

	[JsonProperty("hd_thumb_wm")]
	public string hd_thumb_wm {
		get; set; }

	[JsonProperty("is_app")]
	public int is_app {
		get; set; }

	[JsonProperty("event_type")]
	public int event_type {
		get; set; }

	/// <summary>
	/// Read into GetGoodsActivity99RankingResponse_Group, whose fields are ints, unlike the
	/// string-typed group class that GoodInfo3 uses.
	/// </summary>
	[JsonProperty("group")]
	public GetGoodsActivity99RankingResponse_Group group {
		get; set; }

	[JsonProperty("sales")]
	public int sales {
		get; set; }

	[JsonProperty("cnt")]
	public int cnt {
		get; set; }

	[JsonProperty("market_price")]
	public int market_price {
		get; set; }

	[JsonProperty("normal_price")]
	public int normal_price {
		get; set; }

	[JsonProperty("country")]
	public string country {
		get; set; }

	[JsonProperty("is_onsale")]
	public int is_onsale {
		get; set; }

	[JsonProperty("quantity")]
	public int quantity {
		get; set; }

	[JsonProperty("has_mall_coupon")]
	public int has_mall_coupon {
		get; set; }

}
}
