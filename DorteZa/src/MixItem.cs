/*
 * One mixed-content entry of a tab, with its type and position as ints and a nested Value object.
 */
using System.Web;
using System.Security.Cryptography;

using Newtonsoft.Json;
namespace DorteZa { 
public class MixItem
{
	[JsonProperty("type")]
	public int type {
		get; set; }

	[JsonProperty("position")]
	public int position {
		get; set; }

	[JsonProperty("value")]
	public Value value {
		get; set; }

}
}
