/*
 * Holds an image upload reply read by Newtonsoft.Json: the main image address and a thumbnail
 * address, on top of ShopeeResponse.
 */
using Renrafen.CommonUtil;
using Newtonsoft.Json;

namespace DorteZa.Response.shopeechat
{
    public class UploadImageResponse: ShopeeResponse
    {

        /// <summary>
        /// 主图
        /// </summary>
        [JsonProperty("url")]
        public string url { get; set; }

        /// <summary>
        /// 缩略图
        /// </summary>
        [JsonProperty("thumbnail")]
        public string thumbnail { get; set; }
       
       
    }
}
