/*
 * Holds the inputs for adding images to an item and offers two ways to send them. The interface
 * members give a path and a parameter set for a shared sender. GetContent instead posts the same
 * two fields itself to a fixed address through PostDateFunc.ApiPostData and turns the reply text
 * into a response.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using DorteZa.Request;

namespace DorteZa
{
    public class AddItemImgRequest : IShopeeRequest<AddItemImgResponse>
    {
        /// <summary>
        /// required
        /// </summary>
        public string item_id { get; set; }

        /// <summary>
        /// required
        /// </summary>
        public string images { get; set; }
        public string GetApiName()
        {
            return "/api/v1/item/img/add";
        }

        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// These keys must stay in step with the ones GetContent adds, because the two methods
        /// build separate dictionaries.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = new ShopeeDictionary();
            parameters.Add("item_id", item_id);
            parameters.Add("images", images);
            return parameters;
        }


        public AddItemImgResponse GetContent()
        {
            var sURL = "https://partner.shopeemobile.com/api/v1/item/img/add";
            var param = new Dictionary<string, string>();
            param.Add("item_id", item_id);
            param.Add("images", images);
            var resultString = PostDateFunc.ApiPostData(sURL, param);

            // The test is a plain substring match, so any reply that contains the text error
            // anywhere skips parsing and comes back with only Body set.
            if (string.IsNullOrEmpty(resultString) || resultString.Contains("error"))
            {
                return new AddItemImgResponse() { Body = resultString };
            }
            else
            {
                try
                {
                    var sp = (AddItemImgResponse)JsonClassDic.JsonStringToEntity(resultString, typeof(AddItemImgResponse));
                    // A null from the parser is returned as null, so callers must handle a null
                    // result as well as a Body-only one.
                    if (sp == null)
                    {
                        return null;
                    }
                    sp.Body = resultString;
                    return sp;
                }
                catch
                {
                    return new AddItemImgResponse() { Body = resultString };
                }

            }

        }
    }
}
