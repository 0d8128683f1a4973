/*
 * Fetches one page of a JD shop's product list by scraping HTML and returns it as a ProcResponse.
 * The shop id comes from the URL and the vendor id from the shop home page. The search page
 * supplies a link whose attributes build a third request, and that response yields the total count
 * and the product cards. Prices for all parsed cards are then refreshed in one batch request. A
 * missing required page element raises an exception instead of returning a partial result.
 */
using CatchUtil.shopEntity;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CatchUtil.JD
{
    /// <summary>
    /// 店铺商品列表
    /// </summary>
    public class ShopProListRequest
    {
        /// <summary>
        /// 页码
        /// </summary>
        /// <param name="shopUrl"></param>
        /// <param name="PageNo"></param>
        public static ProcResponse Page(string shopUrl, int PageNo)
        {
            ProcResponse result = new ProcResponse();
            // The page size is fixed at 60, and totalPage below divides by the same 60, so the two
            // must change together.
            result.pageSize = 60;
            Match shopMatch = System.Text.RegularExpressions.Regex.Match(shopUrl, @"(?<=www.jd.com/)\d+(?=.html)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);

            if (shopMatch.Success)
            {
                string shopId = shopMatch.Value;
                string shopNum = shopMatch.Groups["fx"].Value;

                //获取店铺名称

                string tempshopUrl = String.Format("https://mall.jd.com/index-{0}.html", shopId);
                string shopHtml = Req.doGet(tempshopUrl, "ENCODING");

                HtmlDocument shopdoc = new HtmlDocument();
                shopdoc.LoadHtml(shopHtml);

                Regex titleRegex = new System.Text.RegularExpressions.Regex(@"(?<=<title)[\s\S]*(?=</title>)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                Match titleMath = titleRegex.Match(shopHtml);
                if (!titleMath.Success)
                {
                    throw new Exception("链接错误，非京东商品链接");
                }
                string shopTitleHtml = titleMath.Value;

                HtmlNode shopIdNode = shopdoc.DocumentNode.SelectSingleNode("//*[@id=\"aShopKefu\"]");
                if (shopIdNode == null)
                {
                    throw new Exception("链接错误，非京东商品链接");
                }
                // The vendor id is read from the customer-service link. That node must carry a
                // venderId attribute for this read to succeed.
                string key = shopIdNode.Attributes["venderId"].Value;


                // The title is only checked for existence. It is passed as argument 0, but the
                // format uses only placeholders 1 to 3, so the URL carries key, shopId and PageNo.
                string url = String.Format("https://mall.jd.com/view_search-{1}-{2}-1-1-24-{3}.html", shopTitleHtml, key, shopId, PageNo);
                //获取页码
                string data = Req.doGet(url, "ENCODING");
                var ProItems = new List<ProcItem>();

                shopdoc = null;
                shopdoc = new HtmlDocument();
                shopdoc.LoadHtml(data);
                // Only links inside the ps1/ps-main/p-name blocks are used, and their attributes
                // supply the parts of the third request.
                HtmlNodeCollection listNode = shopdoc.DocumentNode.SelectNodes("//div[@class=\"ps1\"]//div[@class=\"ps-main\"]//div[@class=\"p-name\"]//a[1]");

                int lastIndex = 0;

                string newUrl = "";
                string newHtm="";
                string newid ="";
                if (listNode != null)
                {
                    // Most request parameters come from the last matched link, and each attribute
                    // read below must exist on it.
                    lastIndex = listNode.Count-1;
                }
                else
                {
                    throw new Exception("链接错误，非京东商品链接");
                }

                 newUrl= listNode[lastIndex].Attributes["href"].Value;
                 newHtm = listNode[lastIndex].Attributes["target"].Value;

                 _ = listNode[lastIndex].Attributes["data-par"].Value;
                // next comes from the second link, or from the only link when just one matched
                // (Math.Min(1, 0) = 0).
                string next = listNode[Math.Min(1, lastIndex)].Attributes["href"].Value;
                string newTpl = listNode[lastIndex].Attributes["data-tpl"].Value;
                 newid = listNode[lastIndex].Attributes["data-id"].Value;
                 _ = listNode[lastIndex].Attributes["data-extra"].Value;
                string ishttps = listNode[lastIndex].Attributes["href"].Value;

                string free = "http://";
                if (ishttps.ToLower()== "https://" && newTpl!= "_HTML")
                {
                    free = "https://";
                }


                string start = "";
                // start is the text between the <text> tags of the search page, or empty when
                // there are none.
                Match startMatch = System.Text.RegularExpressions.Regex.Match(data, @"(?<=<text>)[\s\S]*(?=</text>)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                if (startMatch.Success)
                {
                    start = startMatch.Value;
                }
                // The value of next is sent twice, once as chk and once as tpl.
                string newdata = Req.doGet(free + newHtm + "&page=" + PageNo + "&shop_id=" + shopId + "&key=" + key + "&start=" + start + "&fullurl=" + newUrl + "&chk=" + next + "&chs=" + newTpl + "&id=" + newid + "&tpl=" + next + "&pagesize=60&lazy=1", "ENCODING");
                // If the response is wrapped in the JSONP callback, only the inner part is kept
                // and the listed fragments are removed. Otherwise the whole response is parsed as
                // HTML.
                Match dataMatch = System.Text.RegularExpressions.Regex.Match(newdata, @"(?<=__jdjsonpCallback1\().*(?=\);})", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                if (dataMatch.Success)
                {
                    newdata = dataMatch.Value;
                    newdata = newdata.Replace("&button=\"+producturl+\"> &quot;);", "");
                    newdata = newdata.Replace("\" name=lazyimg src=", "");
                    newdata = newdata.Replace(@"\s", "");
                }
                // The same document object is reloaded, which replaces the search-page content
                // with the new response.
                shopdoc.LoadHtml(newdata);
                HtmlNode pageNode = shopdoc.DocumentNode.SelectSingleNode("//*[starts-with(@id, 'J_resCount_')]");

                if (pageNode == null)
                {
                    throw new Exception("链接错误，非京东商品链接");
                }
                string pageHtml = pageNode.InnerText;


                if (!string.IsNullOrEmpty(pageHtml))
                {
                    // For example, 125 products give 125 / 60 = 2 with remainder 5, so totalPage
                    // is 3, while exactly 120 gives 2. A non-numeric count makes Convert throw,
                    // and an empty count leaves totalPage unset.
                    int tnum = Convert.ToInt32(pageHtml);
                    result.totalPage = (tnum / 60) + ((tnum % 60) > 0 ? 1 : 0);

                }

                List<string> ProIds = new List<string>();
                HtmlNodeCollection wlistNodes = shopdoc.DocumentNode.SelectNodes("//*[@id=\"plist\"]//ul[@class=\"gl-wrap\"]//li");

                if (wlistNodes == null)
                {
                    throw new Exception("正则匹配失败");
                }

                foreach (HtmlNode node in wlistNodes)
                {
                    // Cards without the j-sku-item wrapper are skipped entirely.
                    HtmlNode link = node.SelectSingleNode(".//div[@class=\"gl-i-wrap j-sku-item\"]");
                    if (link != null)
                    {
                        string id = link.GetAttributeValue("data-sku", "");

                        // If data-sku holds a form like [J123], only 123 is kept. Otherwise the
                        // raw attribute, possibly empty, becomes the id.
                        Match idMath = System.Text.RegularExpressions.Regex.Match(id, @"(?<=\[J)[^\(]+(?=\])", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                        if (idMath.Success)
                        {
                            id = idMath.Value;
                        }

                        HtmlNode imgNode = link.SelectSingleNode(".//div[@class=\"p-img\"]//img");
                        if (imgNode != null)
                        {
                            string img = imgNode.GetAttributeValue("src", "");
                            // Protocol-relative image links are given an http scheme.
                            if (img.StartsWith("//"))
                            {
                                img = "http:" + img;
                            }


                            HtmlNode titleNode = node.SelectSingleNode(".//div[@class=\"p-name\"]//a");
                            if (titleNode != null)
                            {
                                string htmlTtile = titleNode.Attributes["title"].Value;

                                // Only newlines and spaces are trimmed, so tabs stay in the title.
                                char[] charsToTrim = { '\n', ' ' };
                                string tilte = htmlTtile.Trim(charsToTrim);
                                HtmlNode priceNode = node.SelectSingleNode(".//div[@class=\"p-price\"]//strong//i");
                                if (priceNode != null)
                                {
                                    string price = priceNode.InnerText;
                                    price = Regex.Replace(price, @"\s", "").Trim();
                                    // A card becomes an item only when its image, title and price
                                    // nodes were all found. ProIds and ProItems are added
                                    // together, so they stay in the same order.
                                    var record = new ProcItem();
                                    record.id = id;
                                    record.imgSrc = img;
                                    // This scraped price, prefixed with ￥, stays on the item
                                    // unless the batch lookup below replaces it.
                                    record.price = "￥" + price;
                                    record.title = tilte;
                                    ProIds.Add(id);
                                    ProItems.Add(record);
                                }
                            }
                        }
                    }
                }

                // For example, ids 1 and 2 give "1,J_2", and the URL adds the leading prefix to
                // make "J_1,J_2". With no items, skuIds is sent as just "J_".
                string item = string.Join(",J_", ProIds.ToArray());


                // All ids go in one request joined by commas; each id carries the "J_"
                // prefix.
                string skus = "https://p.3.cn/prices/mgets?type=1&skuIds=J_" + item;
                string Equal = Req.doGet(skus, "ENCODING");

                // Each entry's id is compared with "J_" plus the item id, and its p value replaces
                // the price.
                List<Temp.jdSkuModel> skulist = JsonConvert.DeserializeObject<List<Temp.jdSkuModel>>(Equal);

                if (skulist != null) {


                    for (int i = 0; i < ProItems.Count; i++)
                    {

                        // The first matching entry wins, and its p is stored without the ￥ prefix.
                        // Items with no matching entry keep their scraped price.
                        string temp = "J_" + ProItems[i].id;
                        foreach (var temp2 in skulist)
                        {

                            if (temp == temp2.id)
                            {
                                ProItems[i].price = temp2.p;
                                break;
                            }

                        }



                    }

                }
                else
                {
                    // When deserialization yields null, every price is cleared to an empty string.
                    for (int i = 0; i < ProItems.Count; i++)
                    {

                        string temp = ProItems[i].price;

                        ProItems[i].price = "";


                    }

                }



                result.items = ProItems;
            }
            else
            {
                throw new Exception("非京东商品链接");

            }

            // This line is reached only when the shop URL matched, because every failure path
            // throws.
            return result;

        }
    }
}
