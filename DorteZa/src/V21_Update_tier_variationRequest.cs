/*
 * Describes a tier-variation update: GetApiName gives the path, and GetParameters sends item_id
 * with the tier_variation JSON string and its name, option_list, option, image and image_id pieces
 * as flat keys, all through ShopeeDictionary.
 */
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    public class V21_Update_tier_variationRequest : IShopeeRequest<V21_Update_tier_variationResponse>
    {
        public long item_id { get; set; }
        public string tier_variation { get; set; }
        public string name { get; set; }
        public string option_list { get; set; }
        public string option { get; set; }
        public string image { get; set; }
        public string image_id { get; set; }
        public string GetApiName()
        {
            return "/api/v2/product/update_tier_variation";

        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            // item_id is a long, so when unset Add receives 0; the string properties pass as they
            // are, null included.
            parm.Add("item_id", item_id);
            parm.Add("tier_variation", tier_variation);
            parm.Add("name", name);
            parm.Add("option_list", option_list);
            parm.Add("option", option);
            parm.Add("image", image);
            parm.Add("image_id", image_id);
            return parm;
        }
    }
}
