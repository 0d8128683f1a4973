/*
 * Carries item_id, tier_variation and variation for the tier_var/init call. The interface members
 * describe the call for a shared sender. GetContent posts the same three strings to a fixed
 * address and parses the reply.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using DorteZa.Request;

namespace DorteZa
{
    public class InitTierVariationRequest : IShopeeRequest<InitTierVariationResponse>
    {
        public string item_id { get; set; }
        /// <summary>
        /// tier_variation and variation are plain strings, so any structured data must already be
        /// encoded as text before they are set.
        /// </summary>
        public string tier_variation { get; set; }
        public string variation { get; set; }
        public string GetApiName()
        {
            return "/api/v1/item/tier_var/init";
        }

        public IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = new ShopeeDictionary();
            parameters.Add("item_id", item_id);
            parameters.Add("tier_variation", tier_variation);
            parameters.Add("variation", variation);

            return parameters;
        }

        public string GetApiUrl()
        {
            return "";
        }

        public InitTierVariationResponse GetContent()
        {
            var sURL = "https://partner.shopeemobile.com/api/v1/item/tier_var/init";
            var param = new Dictionary<string, string>();
            param.Add("item_id", item_id);
            param.Add("tier_variation", tier_variation);
            param.Add("variation", variation);
            var resultString = PostDateFunc.ApiPostData(sURL, param);
            // Empty replies, and replies that contain the text error anywhere, are wrapped
            // unparsed, with Body holding the raw text.
            if (string.IsNullOrEmpty(resultString) || resultString.Contains("error"))
            {
                return new InitTierVariationResponse() { Body = resultString };
            }
            else
            {
                try
                {
                    var sp = (InitTierVariationResponse)JsonClassDic.JsonStringToEntity(resultString, typeof(InitTierVariationResponse));
                    if (sp == null)
                    {
                        // A null from the parser ends the call with null rather than with a
                        // Body-only response.
                        return null;
                    }
                    sp.Body = resultString;
                    return sp;
                }
                catch
                {
                    return new InitTierVariationResponse() { Body = resultString };
                }

            }

        }

    }
}
