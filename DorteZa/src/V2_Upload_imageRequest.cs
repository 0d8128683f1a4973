/*
 * Builds the image upload call, whose only parameter is the image value, sent to the upload image
 * path.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 图片上传；image为本地文件路径，以文件发送
    /// </summary>
    public class V2_Upload_imageRequest : IShopeeRequest<V2_Upload_imageResponse>
    {
        public string image { get; set; }

        public string GetApiName()
        {
            return "/api/v2/media_space/upload_image";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            // This class never opens the file; only the path string goes into the dictionary.
            parm.Add("image", image);
            return parm;
        }
    }
}
