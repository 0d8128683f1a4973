using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 京东商品采集：标题、主图（页面 imageList）、价格（价格接口）、颜色尺码（页面 colorSize）
    /// </summary>
    public class CatchJD
    {
        public CatchEntity GetJDEntity(string url)
        {
            CatchEntity entity = new CatchEntity();
            entity.onlinekey = CatchPage.Match(url, @"/(\d+)\.html");
            // JD pages are read as GBK; reading them as UTF-8 would garble the title.
            string content = CatchPage.Get(url, System.Text.Encoding.GetEncoding("gbk"));
            if (string.IsNullOrEmpty(content))
            {
                return entity;
            }
            entity.goodsName = CatchPage.Match(content, "<div class=\"sku-name\">(?:<img[^>]*>)?(.*?)</div>");
            if (entity.goodsName == "")
            {
                // Fallback: the page title up to the first '-' or '【'.
                entity.goodsName = CatchPage.Match(content, "<title>(.*?)[-【]");
            }
            entity.imgList = new List<string>();
            foreach (string img in CatchPage.MatchAll(CatchPage.Match(content, @"imageList:\s*\[(.*?)\]"), "\"(.*?)\""))
            {
                // imageList holds relative paths, joined to a fixed image host.
                entity.imgList.Add("https://img14.360buyimg.com/n0/" + img);
            }
            entity.goodsContent = "";
            entity.goodsContentImgList = new List<string>();
            string priceJson = CatchPage.Get("https://p.3.cn/prices/mgets?skuIds=J_" + entity.onlinekey);
            try
            {
                // Any failure, whether empty reply, bad JSON or empty array, falls back to the
                // price found in the page.
                entity.price = DataConvert.ToDecimal(JArray.Parse(priceJson)[0]["p"]);
            }
            catch
            {
                entity.price = DataConvert.ToDecimal(CatchPage.Match(content, "\"price\":\"?([\\d.]+)"));
            }
            Dictionary<string, List<string>> props = new Dictionary<string, List<string>>();
            string colorSize = CatchPage.Match(content, @"colorSize:\s*(\[.*?\])");
            if (colorSize != "")
            {
                foreach (JObject sku in JArray.Parse(colorSize))
                {
                    foreach (JProperty p in sku.Properties())
                    {
                        if (p.Name == "skuId")
                        {
                            continue;
                        }
                        if (!props.ContainsKey(p.Name))
                        {
                            props[p.Name] = new List<string>();
                        }
                        // Values are de-duplicated per property, keeping first-seen order.
                        if (!props[p.Name].Contains(DataConvert.ToString(p.Value)))
                        {
                            props[p.Name].Add(DataConvert.ToString(p.Value));
                        }
                    }
                }
            }
            entity.SkuPropertyDic = props;
            entity.PropertyPicDic = new Dictionary<string, string>();
            // Every combination gets the same item price and a fixed stock of 100.
            entity.skuList = CatchPage.CombineSkus(props, entity.price, 100);
            return entity;
        }
    }
}
