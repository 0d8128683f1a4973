using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 一起做网店（17zwd）商品采集：标题、价格、主图、详情图、颜色和尺码
    /// </summary>
    public class CatchZWD17
    {
        /// <summary>
        /// Fields are filled in order from one page fetch. A failed or empty fetch returns an
        /// entity that holds only onlinekey.
        /// </summary>
        public CatchEntity Get17ZWDEntity(string url)
        {
            CatchEntity entity = new CatchEntity();
            // onlinekey comes from the GID= digits in the URL, so it is set even when the page
            // cannot be read.
            entity.onlinekey = CatchPage.Match(url, @"GID=(\d+)");
            string content = CatchPage.Get(url);
            if (string.IsNullOrEmpty(content))
            {
                return entity;
            }
            entity.goodsName = CatchPage.Match(content, "<h1[^>]*>(.*?)</h1>");
            if (entity.goodsName == "")
            {
                // Used when there is no h1 text: the title tag text up to the first '-', '_' or
                // '<'.
                entity.goodsName = CatchPage.Match(content, "<title>(.*?)[-_<]");
            }
            // First number after a ¥ or ￥ sign, e.g. "￥ 39.90" gives 39.90.
            entity.price = DataConvert.ToDecimal(CatchPage.Match(content, @"[¥￥]\s*([\d.]+)"));
            entity.imgList = CatchPage.MatchAll(CatchPage.Match(content, "<ul[^>]*thumb[^>]*>(.*?)</ul>"), "<img[^>]*src=\"([^\"]+)\"");
            // The lazy match stops at the first </div>, so a nested div ends the detail content
            // early.
            entity.goodsContent = CatchPage.Match(content, "<div[^>]*class=\"[^\"]*details?-content[^\"]*\"[^>]*>(.*?)</div>");
            entity.goodsContentImgList = CatchPage.MatchAll(entity.goodsContent, "<img[^>]*src=\"([^\"]+)\"");
            Dictionary<string, List<string>> props = new Dictionary<string, List<string>>();
            List<string> colors = CatchPage.MatchAll(CatchPage.Match(content, "颜色.*?<ul[^>]*>(.*?)</ul>"), "<li[^>]*>\\s*(?:<[^>]+>)*([^<]+)");
            List<string> sizes = CatchPage.MatchAll(CatchPage.Match(content, "尺码.*?<ul[^>]*>(.*?)</ul>"), "<li[^>]*>\\s*(?:<[^>]+>)*([^<]+)");
            // Only non-empty dimensions are added, so CombineSkus never gets a property with no
            // values.
            if (colors.Count > 0)
            {
                props["颜色"] = colors;
            }
            if (sizes.Count > 0)
            {
                props["尺码"] = sizes;
            }
            entity.SkuPropertyDic = props;
            entity.PropertyPicDic = new Dictionary<string, string>();
            entity.skuList = CatchPage.CombineSkus(props, entity.price, 100);
            return entity;
        }
    }
}
