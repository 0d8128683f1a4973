using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 图片上传返回
    /// </summary>
    public class ImageUploadResponse : ShopeeResponse
    {
        [JsonProperty("images")]
        public List<ImageUploadResponse_Image> images { get; set; }
    }

    public class ImageUploadResponse_Image
    {
        [JsonProperty("image_url")]
        public string image_url { get; set; }

        [JsonProperty("shopee_image_url")]
        public string shopee_image_url { get; set; }
    }
}
