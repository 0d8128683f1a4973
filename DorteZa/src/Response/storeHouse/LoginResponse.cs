/*
 * Maps a reply whose Seller object carries one string, sellerId, into nested classes.
 */
using Newtonsoft.Json;

namespace DorteZa.Response.storeHouse
{
    public class LoginResponse: ShopeeResponse
    {
        [JsonProperty("Seller")]
        public Seller Seller { get; set; }
    }
    public class Seller
    {
        [JsonProperty("sellerId")]
        public string sellerId { get; set; }
    }
}
