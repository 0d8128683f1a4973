/*
 * Picture layer entry read from JSON, giving the layer's size, rank, id, image URL and column
 * count.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;

using Newtonsoft.Json;
namespace DorteZa { 
public class Picture_layersItem
{
	[JsonProperty("height")]
	public int height {
		get; set; }

	[JsonProperty("width")]
	public int width {
		get; set; }

	/// <summary>
	/// Read from a JSON array of strings, and stays null when the key is absent.
	/// </summary>
	[JsonProperty("jump")]
	public List<string> jump {
		get; set; }

	[JsonProperty("rank")]
	public int rank {
		get; set; }

	[JsonProperty("layer_id")]
	public int layer_id {
		get; set; }

	[JsonProperty("image_url")]
	public string image_url {
		get; set; }

	[JsonProperty("column_num")]
	public int column_num {
		get; set; }

}
}
