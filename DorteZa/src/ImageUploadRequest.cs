/*
 * Carries one base64 image for upload, either through ShopeeClient.Execute using GetApiName and
 * GetParameters, or directly through GetContent, which posts to a fixed upload URL and maps the
 * reply on its own.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using DorteZa.Request;
using DorteZa.Response;
using DorteZa.Parser;
using DorteZa.Util;

namespace DorteZa
{
    public class ImageUploadRequest : IShopeeRequest<ImageUploadResponse>
    {
        /// <summary>
        /// 7>0	string			 required	Base 64 image，一次只能上传一张照片
        /// </summary>
        public string images { get;set; }

        public string GetApiName()
        {
            return "/api/v1/image/upload";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary dataDict = new ShopeeDictionary();
            dataDict.Add("images", images);
            return dataDict;
        }

        /// <summary>
        /// 自定义上传
        /// </summary>
        /// <returns></returns>
        public ImageUploadResponse GetContent()
        {
            string url = "https://partner.shopeemobile.com/api/v1/image/upload";
            IDictionary<string, string> dataDict = new Dictionary<string, string>();

            dataDict.Add("images", this.images);

            // The two-argument ApiPostData call is given only the URL and the image, with no app
            // key, secret or token from this class.
            string result = PostDateFunc.ApiPostData(url, dataDict);
            // An empty reply, or one containing "error" anywhere in its text, is returned unparsed
            // in Body.
            if (string.IsNullOrEmpty(result) || result.Contains("error"))
            {
                return new ImageUploadResponse() { Body = result };
            }

            try
            {
                ImageUploadResponse model = JsonClassDic.JsonStringToEntity(result, typeof(ImageUploadResponse)) as ImageUploadResponse;
                if (model == null)
                {
                    // A null from JsonStringToEntity gives the caller null, while a parse
                    // exception still returns an object holding the raw text.
                    return null;
                }
                model.Body = result;
                return model;
            }
            catch
            {
                return new ImageUploadResponse() { Body = result };
            }
        }

    }
}
