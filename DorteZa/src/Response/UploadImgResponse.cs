/*
 * Holds an image-upload reply: the raw text plus a list of entries, each with one image_url.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa.Response
{
  public  class UploadImgResponse : ShopeeResponse
    {

        /// <summary>
        /// Lowercase body, unlike the Body of the other responses.
        /// </summary>
        public string body { get; set; }

        [JsonProperty("images")]

        public List<images> images { get; set; }


    }

    public class images
    {

        /// <summary>
        /// 图片地址
        /// </summary>
        [JsonProperty("image_url")]
        public string image_url { get; set; }

    }
}
