using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 虾皮商品采集：从商品链接取店铺和商品编号，经同一站点（或代理站点）的商品接口取商品 JSON
    /// </summary>
    public class CatchShopee
    {
        public CatchEntity GetShopeeEntityByProxy(string url, string userName)
        {
            CatchEntity entity = new CatchEntity();
            entity.imgList = new List<string>();
            entity.goodsContentImgList = new List<string>();
            entity.SkuPropertyDic = new Dictionary<string, List<string>>();
            entity.PropertyPicDic = new Dictionary<string, string>();
            entity.skuList = new List<CatchSku>();
            // 链接形如 .../名称-i.店铺编号.商品编号 或 .../product/店铺编号/商品编号
            string shopId = CatchPage.Match(url, @"i\.(\d+)\.\d+");
            string itemId = CatchPage.Match(url, @"i\.\d+\.(\d+)");
            // The product/ form is tried only when the i. form is absent.
            if (shopId == "")
            {
                shopId = CatchPage.Match(url, @"product/(\d+)/\d+");
                itemId = CatchPage.Match(url, @"product/\d+/(\d+)");
            }
            string host = CatchPage.Match(url, @"^(https?://[^/]+)");
            if (shopId == "" || host == "")
            {
                // Unlike the other catchers this returns null, not an empty entity, so callers
                // must null-check.
                return null;
            }
            entity.onlinekey = itemId;
            // The API is called on the link's own host, so the site follows the URL.
            string json = CatchPage.Get(host + "/api/v4/item/get?itemid=" + itemId + "&shopid=" + shopId);
            // Parse throws on a non-JSON reply; only an empty reply becomes null here.
            JToken item = string.IsNullOrEmpty(json) ? null : JObject.Parse(json)["data"];
            if (item == null || item.Type == JTokenType.Null)
            {
                return null;
            }
            // The image host is the page host with "cf." inserted after the scheme, plus "/file/".
            string imageUrl = host.Replace("://", "://cf.") + "/file/";
            entity.goodsName = DataConvert.ToString(item["name"]);
            entity.goodsContent = DataConvert.ToString(item["description"]);
            // Prices arrive scaled by 100000, e.g. 1990000 becomes 19.9.
            entity.price = DataConvert.ToDecimal(item["price"]) / 100000;
            foreach (JToken img in item["images"] ?? new JArray())
            {
                entity.imgList.Add(imageUrl + DataConvert.ToString(img));
            }
            List<string> names = new List<string>();
            foreach (JToken tier in item["tier_variations"] ?? new JArray())
            {
                string name = DataConvert.ToString(tier["name"]);
                names.Add(name);
                List<string> options = new List<string>();
                JArray optionImages = tier["images"] as JArray;
                int i = 0;
                foreach (JToken option in tier["options"])
                {
                    options.Add(DataConvert.ToString(option));
                    // Images pair with options by position; options past the end of the image list
                    // get no picture.
                    if (optionImages != null && optionImages.Count > i)
                    {
                        // Keyed by option text, so equal options in different tiers overwrite each
                        // other.
                        entity.PropertyPicDic[DataConvert.ToString(option)] = imageUrl + DataConvert.ToString(optionImages[i]);
                    }
                    i++;
                }
                entity.SkuPropertyDic[name] = options;
            }
            foreach (JToken model in item["models"] ?? new JArray())
            {
                CatchSku sku = new CatchSku();
                List<string> specs = new List<string>();
                JArray index = model.SelectToken("extinfo.tier_index") as JArray;
                // Indexes pair with tiers by position; indexes past the known tiers are ignored.
                for (int i = 0; index != null && i < index.Count && i < names.Count; i++)
                {
                    // A tier index outside that tier's options throws here.
                    specs.Add(names[i] + ":" + entity.SkuPropertyDic[names[i]][DataConvert.ToInt(index[i])]);
                }
                sku.specs = string.Join(";", specs.ToArray());
                sku.price = DataConvert.ToDecimal(model["price"]) / 100000;
                sku.num = DataConvert.ToInt(model["stock"]);
                entity.skuList.Add(sku);
            }
            return entity;
        }
    }
}
