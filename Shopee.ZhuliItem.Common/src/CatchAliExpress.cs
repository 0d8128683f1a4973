using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 速卖通商品采集：页面 runParams 数据里的标题、主图、价格、SKU 属性和 SKU 价格库存
    /// </summary>
    public class CatchAliExpress
    {
        public CatchEntity GetAliExpressEntity(string url)
        {
            CatchEntity entity = new CatchEntity();
            // Item id is the digits before ".html", or "" when the URL has none.
            entity.onlinekey = CatchPage.Match(url, @"/(\d+)\.html");
            entity.imgList = new List<string>();
            entity.goodsContentImgList = new List<string>();
            entity.SkuPropertyDic = new Dictionary<string, List<string>>();
            entity.PropertyPicDic = new Dictionary<string, string>();
            entity.skuList = new List<CatchSku>();
            string content = CatchPage.Get(url);
            // The lazy match stops at the first "}" followed by csrfToken, taken as the end of the
            // data object.
            string json = CatchPage.Match(content, @"data:\s*(\{.*?\})\s*,\s*csrfToken");
            // Lists are created before this check, so a page without data still returns a usable
            // empty entity.
            if (json == "")
            {
                return entity;
            }
            JObject data = JObject.Parse(json);
            entity.goodsName = DataConvert.ToString(data.SelectToken("titleModule.subject"));
            entity.price = DataConvert.ToDecimal(data.SelectToken("priceModule.minAmount.value"));
            JToken images = data.SelectToken("imageModule.imagePathList");
            if (images != null)
            {
                foreach (JToken img in images)
                {
                    entity.imgList.Add(DataConvert.ToString(img));
                }
            }
            // goodsContent holds the description URL, not the description text.
            entity.goodsContent = DataConvert.ToString(data.SelectToken("descriptionModule.descriptionUrl"));
            // 属性值编号 → 属性名:属性值
            Dictionary<string, string> valueNames = new Dictionary<string, string>();
            JToken propList = data.SelectToken("skuModule.productSKUPropertyList");
            if (propList != null)
            {
                foreach (JToken prop in propList)
                {
                    string name = DataConvert.ToString(prop["skuPropertyName"]);
                    List<string> values = new List<string>();
                    foreach (JToken v in prop["skuPropertyValues"])
                    {
                        string value = DataConvert.ToString(v["propertyValueDisplayName"]);
                        values.Add(value);
                        // Key is propertyId:valueId, the form skuAttr uses before '#', e.g.
                        // "14:175#Red" looks up "14:175".
                        valueNames[DataConvert.ToString(prop["skuPropertyId"]) + ":" + DataConvert.ToString(v["propertyValueId"])] = name + ":" + value;
                        if (!string.IsNullOrEmpty(DataConvert.ToString(v["skuPropertyImagePath"])))
                        {
                            // Pictures are keyed by display value alone, so equal values under
                            // different properties overwrite each other.
                            entity.PropertyPicDic[value] = DataConvert.ToString(v["skuPropertyImagePath"]);
                        }
                    }
                    // A repeated property name replaces the earlier value list.
                    entity.SkuPropertyDic[name] = values;
                }
            }
            JToken priceList = data.SelectToken("skuModule.skuPriceList");
            if (priceList != null)
            {
                foreach (JToken sku in priceList)
                {
                    List<string> specs = new List<string>();
                    foreach (string attr in DataConvert.ToString(sku["skuAttr"]).Split(';'))
                    {
                        string key = attr.Split('#')[0];
                        // Unmatched pairs are dropped, so specs may list fewer properties than the
                        // SKU has.
                        if (valueNames.ContainsKey(key))
                        {
                            specs.Add(valueNames[key]);
                        }
                    }
                    CatchSku catchSku = new CatchSku();
                    catchSku.specs = string.Join(";", specs.ToArray());
                    // skuAmount is preferred; skuCalPrice is used only when skuAmount is absent.
                    catchSku.price = DataConvert.ToDecimal(sku.SelectToken("skuVal.skuAmount.value") ?? sku.SelectToken("skuVal.skuCalPrice"));
                    catchSku.num = DataConvert.ToInt(sku.SelectToken("skuVal.availQuantity"));
                    entity.skuList.Add(catchSku);
                }
            }
            return entity;
        }
    }
}
