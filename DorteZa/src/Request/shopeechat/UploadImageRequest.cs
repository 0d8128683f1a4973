/*
 * Describes the v2 chat image upload. It offers the file value as a form parameter or inside an
 * encrypted JSON body built by GetJson.
 */
using DorteZa.Response.shopeechat;
using Renrafen.CommonUtil;
using System.Collections.Generic;

namespace DorteZa.Request.shopeechat
{
    /// <summary>
    /// 图片上传
    /// </summary>
    public class UploadImageRequest : IShopeeRequest<UploadImageResponse>
    {
        /// <summary>
        /// POST方式表单上传应用视频，formdata_key为file
        /// </summary>
        public string file { get; set; }

        /// <summary>
        /// Path only; the host comes from GetApiUrl.
        /// </summary>
        public string GetApiName()
        {
            return "/api/v2/chat/upload_image";
        }

        public string GetApiUrl()
        {
            // Returns only the host, without the path.
            return "https://partner.shopeemobile.com";
        }

        /// <summary>
        /// The file string is added as given; this class does not read or encode any file contents.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new ShopeeDictionary
            {
                {"file",file },
            };
            return parameters;
        }

        /// <summary>
        /// Returns the encrypted JSON body for callers that post JSON rather than form fields.
        /// </summary>
        public string GetJson()
        {
            // The value is put between quotes as it stands; for example, a file value of a.png
            // gives {"file":"a.png" } before encryption.
            string CMD = "{\"file\":\"" + file + "\" }";
            CMD = RijndaelCrypt.EncryptTo(CMD);
            return CMD;
        }
    }
}
