/*
 * Describes one tab of an activity list as read by Newtonsoft.Json, and its mix key yields a list
 * of MixItem entries.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;

using Newtonsoft.Json;
namespace DorteZa { 
public class GetGoodsActivityType99_ListItem
{
	[JsonProperty("tab_id")]
	public int tab_id {
		get; set; }

	[JsonProperty("tab")]
	public string tab {
		get; set; }

	[JsonProperty("subject")]
	public string subject {
		get; set; }

	[JsonProperty("column_num")]
	public int column_num {
		get; set; }

	[JsonProperty("share_image")]
	public string share_image {
		get; set; }

	[JsonProperty("desc")]
	public string desc {
		get; set; }

	[JsonProperty("mix")]
	public List<MixItem> mix {
		get; set; }

	/// <summary>
	/// Typed string, unlike the int fields beside it, so any check must compare its text form.
	/// </summary>
	[JsonProperty("is_main")]
	public string is_main {
		get; set; }

	[JsonProperty("linked_promotion_id")]
	public int linked_promotion_id {
		get; set; }

}
}
