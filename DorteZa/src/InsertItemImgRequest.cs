/*
 * Adds an image to an item at a given position by posting item_id, image_url and image_position to
 * the item image insert endpoint. Every non-null result keeps the raw reply in Body.
 */
using Newtonsoft.Json;
using DorteZa.Request;
using DorteZa.Response;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorteZa
{
    public class InsertItemImgRequest : IShopeeRequest<InsertItemImgResponse>
    {
        public string item_id { get; set; }
        public string image_url { get; set; }
        public int image_position { get; set; }

        public string GetApiName()
        {
            return "/api/v1/item/img/insert";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            // image_position is an int and goes into ShopeeDictionary as is. GetContent converts
            // it with ToString instead, so 2 becomes "2".
            return new ShopeeDictionary()
            {
            {"item_id",item_id},
            {"image_url",image_url},
            {"image_position",image_position}
            };
        }

        public InsertItemImgResponse GetContent()
        {
            // The full endpoint address is written out here rather than built from GetApiName, so
            // both must change together.
            string apiUrl = "https://partner.shopeemobile.com/api/v1/item/img/insert";
            IDictionary<string, string> dicInsert = new Dictionary<string, string>();
            dicInsert.Add("item_id", item_id);
            dicInsert.Add("image_url", image_url);
            dicInsert.Add("image_position", image_position.ToString());
            var getPostJson = PostDateFunc.ApiPostData(apiUrl, dicInsert);
            // Any reply containing the lowercase substring "error" anywhere is returned with only
            // Body set, before deserialization is tried.
            if (string.IsNullOrEmpty(getPostJson) || getPostJson.Contains("error")) { return new InsertItemImgResponse { Body = getPostJson }; }
            try
            {
                InsertItemImgResponse insertItemImgResponse = (InsertItemImgResponse)JsonClassDic.JsonStringToEntity(getPostJson, typeof(InsertItemImgResponse));
                if (insertItemImgResponse == null)
                {
                    // A null deserializer result is returned as null, not wrapped.
                    return null;
                }
                insertItemImgResponse.Body = getPostJson;
                return insertItemImgResponse;
            }
            catch
            {
                return new InsertItemImgResponse { Body = getPostJson };
            }
        }
    }
}
