/*
 * Turns one item page into a CatchEntity. GetVVICEntity fetches the HTML, then pulls out the name,
 * the description HTML and its images, the gallery images, the color and size options and the
 * per-SKU prices, using regular expressions and string searches. Fetching goes through doGet first
 * and falls back to doGet0, a raw HttpWebRequest read by GetResponseAsString; the page may also be
 * fetched again with ".html" appended. UrlEncode normalizes each gallery and option image link,
 * and getDivStr cuts out a balanced div when the gallery is not in its usual ul form. The option
 * step must run before the SKU step, because it fills the value lists and value-to-id map that SKU
 * prices are matched against.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Net;
using System.Threading;
using Shopee.ZhuliItem.DbEntity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 搜款网商品采集
    /// </summary>
    public class CatchVVIC
    {
        /// <summary>
        /// Builds the entity for one item URL; when the final content is null or empty, no parsing
        /// happens and the entity holds only onlinekey. Each field has an ordered chain of fallback
        /// patterns, and a later pattern is used when the earlier one found nothing.
        /// </summary>
        public CatchEntity GetVVICEntity(string url)
        {
            string onlineKey = "";
            // The item code is the run of word characters after /item/; for .../item/AB123.html it
            // is AB123, since '.' is not a word character. With no match, onlinekey stays empty.
            string pattern = @"http[s]?://www.vvic.com/item/(?<itemCode>\w*)";
            Regex reg = new Regex(pattern);
            Match currentMatch = reg.Match(url);
            if (currentMatch.Success)
            {
                onlineKey = currentMatch.Groups["itemCode"].Value;
            }
            CatchEntity catchModel = new CatchEntity();
            catchModel.onlinekey = onlineKey;
            // The first fetch is a UTF-8 GET through CommonApiClient; a result that is empty or
            // lacks "DOCTYPE" is not taken as a full HTML page and is fetched again with doGet0.
            string content = doGet(url);
            if (string.IsNullOrEmpty(content) || content.IndexOf("DOCTYPE") < 0)
            {
                content = doGet0(url);
            }
            // Still no "DOCTYPE": the URL is tried again with ".html" appended, unless it already
            // has it. A full page that has no plain "<h1>" heading is also re-fetched with
            // ".html" under the same rule.
            if (content.IndexOf("DOCTYPE") < 0)
            {
                if (url.IndexOf(".html") < 0)
                {
                    content = doGet(url + ".html");
                }
            }
            else
            {
                Regex h1 = new Regex("<h1>(.*?)<\\/h1>");
                MatchCollection mth1 = h1.Matches(content);
                if (mth1.Count <= 0 && url.IndexOf(".html") < 0)
                {
                    content = doGet(url + ".html");
                }
            }
            // Everything below reads from content, so when every fetch came back empty the entity
            // keeps only onlinekey.
            if (!string.IsNullOrEmpty(content))
            {
                Regex reg_h1 = new Regex("<h1(.*?)>(.*?)<\\/h1>");
                MatchCollection mat_h1 = reg_h1.Matches(content);
                Regex reg_strong = new Regex("<div class=\"d-name\">([\\s\\S]+?)<strong>([\\s\\S]+?)<\\/strong>([\\s\\S]+?)<\\/div>");
                MatchCollection mat_strong = reg_strong.Matches(content);
                // With two or more h1 elements, the second one (index 1) is taken as the name,
                // with its plain or detail-title opening tag and its closing tag stripped; with
                // one or none, the strong text inside the d-name div is used instead.
                if (mat_h1.Count > 1)
                {
                    catchModel.goodsName = mat_h1[1].Value.Replace("<h1>", "").Replace("<h1 class=\"detail-title\">", "").Replace("</h1>", "");
                }
                else if (mat_strong.Count > 0)
                {
                    reg_h1 = new Regex("<strong>([\\s\\S]+?)<\\/strong>");
                    mat_h1 = reg_h1.Matches(mat_strong[0].Value);
                    if (mat_h1.Count > 0)
                    {
                        catchModel.goodsName = mat_h1[0].Value.Replace("<strong>", "").Replace("</strong>", "");
                    }
                }
                // When neither heading source gave a name, the page title is used, with the form
                // ending in the site suffix tried first. The name is then cut at its first hyphen,
                // so a title text of "Red Dress-Summer" becomes "Red Dress".
                if (string.IsNullOrEmpty(catchModel.goodsName))
                {
                    reg_h1 = new Regex("<title>(.*?)- 搜款网");
                    mat_h1 = reg_h1.Matches(content);
                    if (mat_h1.Count > 0)
                    {
                        catchModel.goodsName = mat_h1[0].Value.Replace("<title>", "").Replace("- 搜款网", "");
                    }
                    else
                    {
                        reg_h1 = new Regex("<title>(.*?)<\\/title>");
                        mat_h1 = reg_h1.Matches(content);
                        if (mat_h1.Count > 0)
                        {
                            catchModel.goodsName = mat_h1[0].Value.Replace("<title>", "").Replace("<\\/title>", "");
                        }
                    }
                    if (catchModel.goodsName.IndexOf("-") >= 0)
                    {
                        catchModel.goodsName = catchModel.goodsName.Substring(0, catchModel.goodsName.IndexOf("-"));
                    }
                }
                // The preferred description is the desc-content div through two nested divs, and
                // the whole match, wrapper tags included, is kept. Otherwise the block up to the
                // first closing div is used, and last of all the body of the descTemplate script.
                Regex reg_content = new Regex("<div class=\"desc-content\">([\\s\\S]+?)<div>([\\s\\S]+?)<\\/div>([\\s\\S]+?)<div>([\\s\\S]+?)<\\/div>([\\s\\S]+?)<\\/div>");
                MatchCollection mat_content = reg_content.Matches(content);
                if (mat_content.Count > 0)
                {
                    mat_content = reg_content.Matches(content);
                    if (mat_content.Count > 0)
                    {
                        catchModel.goodsContent = mat_content[0].Value;
                        if (catchModel.goodsContent.IndexOf("\n") == 0)
                        {
                            catchModel.goodsContent = catchModel.goodsContent.Trim('\\').Trim('n');
                        }
                    }
                }
                else
                {
                    reg_content = new Regex("<div class=\"desc-content\">([\\s\\S]+?)<\\/div>");
                    mat_content = reg_content.Matches(content);
                    if (mat_content.Count > 0)
                    {
                        catchModel.goodsContent = mat_content[0].Value.Replace("<div class=\"desc-content\">", "").Replace("<\\\\/div>", "");
                        if (catchModel.goodsContent.IndexOf("\n") == 0)
                        {
                            catchModel.goodsContent = catchModel.goodsContent.Trim('\\').Trim('n');
                        }
                    }
                }
                if (string.IsNullOrEmpty(catchModel.goodsContent))
                {
                    reg_content = new Regex("<script type=\"text/x-handlebars-template\" id=\"descTemplate\">([\\s\\S]+?)<\\/script>");
                    mat_content = reg_content.Matches(content);
                    if (mat_content.Count > 0)
                    {
                        catchModel.goodsContent = mat_content[0].Value.Replace("<script type=\"text/x-handlebars-template\" id=\"descTemplate\">", "").Replace("<\\\\/script>", "");
                        if (catchModel.goodsContent.IndexOf("\n") == 0)
                        {
                            catchModel.goodsContent = catchModel.goodsContent.Trim('\\').Trim('n');
                        }
                    }
                }
                List<string> scPicList = new List<string>();
                // Matches either a p element wrapping one img tag or a bare img tag; the same
                // pattern is used again for gallery and option images below.
                Regex regScPicImg = new Regex("(?is)<p>[^>]*?<img[^>]*?>[^>]*?</p>|<img[^>]*?>");
                MatchCollection matContentSc = regScPicImg.Matches(catchModel.goodsContent);
                foreach (Match m in matContentSc)
                {
                    // A tag is used only when ".jpg" appears after src=". The substring starts
                    // just after src=" and its length reaches through ".jpg": for <img
                    // src="//a/b.jpg"> src= is at 5 and .jpg at 15, so it starts at 10 with length
                    // 15-5-1=9, giving //a/b.jpg.
                    if (m.Value.IndexOf(".jpg") - 1 > m.Value.IndexOf(@"src="""))
                    {
                        string img = m.Value.Substring(m.Value.IndexOf(@"src=""") + 5, m.Value.IndexOf(".jpg") - m.Value.IndexOf(@"src=""") - 1);
                        img = img.Replace("src=", "").Replace("_60x60.jpg", "").Trim();
                        // When ".png" comes before ".jpg", the link is cut right after ".png", so
                        // //a/b.png_x.jpg becomes //a/b.png.
                        if (img.IndexOf(".jpg") - 1 > img.IndexOf(".png") && img.IndexOf(".png") >= 0)
                        {
                            img = img.Substring(0, img.IndexOf(".png") + 4);
                        }
                        scPicList.Add(img);
                    }
                }
                catchModel.goodsContentImgList = scPicList;
                foreach (var picv in scPicList)
                {
                    if (picv.IndexOf("http") < 0 && catchModel.goodsContent.IndexOf(picv) >= 0)
                    {
                        catchModel.goodsContent = catchModel.goodsContent.Replace(picv, ("http:" + picv));
                    }
                }

                // goodsContentImgList is the same list object as scPicList, so this loop adds the
                // same "http:" prefix in place, after the description text has already been
                // rewritten.
                for (var i = catchModel.goodsContentImgList.Count - 1; i > -1; i--)
                {
                    if (catchModel.goodsContentImgList[i].IndexOf("http") < 0)
                    {
                        catchModel.goodsContentImgList[i] = "http:" + catchModel.goodsContentImgList[i];
                    }
                }
                #region 图片地址
                // When the thumblist ul is present, each qualifying img gives one link. The link
                // is cut after its first ".jpg", matched in any case, and passed through
                // UrlEncode. This branch does not remove duplicates.
                Regex regImgList = new Regex("<ul id=\"thumblist\" class=\"tb-thumb\">([\\s\\S]+?)<\\/ul>");
                MatchCollection matImgList = regImgList.Matches(content);
                if (matImgList.Count > 0)
                {
                    List<string> imgList = new List<string>();
                    reg = new Regex("(?is)<p>[^>]*?<img[^>]*?>[^>]*?</p>|<img[^>]*?>");
                    MatchCollection mat = reg.Matches(matImgList[0].Value);
                    foreach (Match m in mat)
                    {
                        if (m.Value.IndexOf(".jpg", StringComparison.OrdinalIgnoreCase) - 1 > m.Value.IndexOf(@"src="""))
                        {
                            string img = m.Value.Substring(m.Value.IndexOf(@"src=""") + 5, m.Value.IndexOf(".jpg", StringComparison.OrdinalIgnoreCase) - m.Value.IndexOf(@"src=""") - 1);
                            img = img.Replace("src=", "").Replace("_60x60.jpg", "").Trim();
                            img = img.Substring(0, img.IndexOf(".jpg", StringComparison.OrdinalIgnoreCase) + 4);
                            imgList.Add(UrlEncode(img));
                        }
                    }
                    catchModel.imgList = imgList;
                }
                else
                {
                    // Without that ul, the thumblist div is taken with getDivStr. Of the jpg tags,
                    // only those whose markup contains "mid" are kept; png tags give the value of
                    // their big attribute instead. Links are de-duplicated here after UrlEncode.
                    List<string> imgList = new List<string>();
                    string ulContent = getDivStr(content, "thumblist");
                    reg = new Regex("(?is)<p>[^>]*?<img[^>]*?>[^>]*?</p>|<img[^>]*?>");
                    MatchCollection mat = reg.Matches(ulContent);
                    foreach (Match m in mat)
                    {
                        if (m.Value.IndexOf(".jpg", StringComparison.OrdinalIgnoreCase) - 1 > m.Value.IndexOf(@"src="""))
                        {
                            if (m.Value.Contains("mid"))
                            {
                                string img = m.Value.Substring(m.Value.IndexOf(@"src=""") + 5, m.Value.IndexOf(".jpg", StringComparison.OrdinalIgnoreCase) - m.Value.IndexOf(@"src=""") - 1);
                                img = img.Replace("src=", "").Replace("_60x60.jpg", "").Trim();
                                img = img.Substring(0, img.IndexOf(".jpg", StringComparison.OrdinalIgnoreCase) + 4);
                                img = UrlEncode(img);
                                if (!imgList.Contains(img))
                                {
                                    imgList.Add(img);
                                }
                            }
                        }
                        else if (m.Value.IndexOf(".png") - 1 > m.Value.IndexOf(@"src="""))
                        {
                            string img = "";
                            Regex re = new Regex("big=\"([\\s\\S]+?)\"");
                            Match currentM = re.Match(m.Value);
                            if (currentM.Success)
                            {
                                img = currentM.Result("$1");
                                img = UrlEncode(img);
                                if (!imgList.Contains(img))
                                {
                                    imgList.Add(img);
                                }
                            }
                        }
                    }
                    catchModel.imgList = imgList;
                }
                #endregion
                #region  sku属性
                // mapSkus maps a property name to its values, propPicMap maps a color value to its
                // image link, and vidImgMap maps each color or size value to its id for the SKU
                // price lookup below.
                Dictionary<string, List<string>> mapSkus = new Dictionary<string, List<string>>();
                Dictionary<string, string> propPicMap = new Dictionary<string, string>();
                Dictionary<string, string> vidImgMap = new Dictionary<string, string>();

                // i_o counts choice blocks from 1. The size name goes only to the second block
                // when there are exactly two. Every other block is named as color, and with three
                // or more blocks that means all of them.
                int i_o = 1;
                Regex reg_option = new Regex("<dd class=\"choice\"([\\s\\S]+?)>([\\s\\S]+?)<\\/dd>");
                MatchCollection mat_option = reg_option.Matches(content);
                foreach (Match m in mat_option)
                {
                    string propName = "颜色";
                    if (mat_option.Count == 2 && i_o == 2)
                    {
                        propName = "尺码";
                        if (content.Contains("<dt>尺码</dt>"))
                        {
                            propName = "尺码";
                        }
                    }
                    i_o++;
                    List<string> valueList = new List<string>();
                    // Values come from the page's _COLOR and _COLORID script variables, not from
                    // the block markup. For _COLOR = 'Red,Blue' and _COLORID = '11,12', colorList
                    // is Red, Blue and vidImgMap gets Red→11 and Blue→12. Ids are recorded only
                    // when both lists have the same length.
                    if (!string.IsNullOrEmpty(propName) && propName.IndexOf("色") >= 0)
                    {
                        Regex reg_color = new Regex("_COLOR = '([\\s\\S]+?)';");
                        MatchCollection mate_color = reg_color.Matches(content);
                        List<string> colorList = new List<string>();
                        if (mate_color.Count > 0)
                        {
                            Regex reg_color_id = new Regex("_COLORID = '([\\s\\S]+?)';");
                            MatchCollection mate_color_id = reg_color_id.Matches(content);
                            string[] colorIdArr = null;
                            if (mate_color_id.Count > 0)
                            {
                                string colorId = mate_color_id[0].Value.Replace("_COLORID = '", "").Replace("';", "");
                                colorIdArr = colorId.Split(new char[] { ',' });
                            }

                            string color = mate_color[0].Value.Replace("_COLOR = '", "").Replace("';", "");
                            string[] colorArr = color.Split(new char[] { ',' });
                            for (int i = 0; i < colorArr.Length; i++)
                            {
                                colorList.Add(colorArr[i]);
                                if (colorIdArr != null && colorIdArr.Length == colorArr.Length)
                                {
                                    vidImgMap[colorArr[i]] = colorIdArr[i];
                                }
                            }
                            // The color property is added only when _COLOR exists, so a page
                            // without it yields no color property even though the block was seen.
                            mapSkus[propName] = colorList;
                        }
                        // Option images come from this block's li items, keyed by data-index. A li
                        // without data-index is skipped. ".jpeg" links are checked before ".jpg",
                        // and when a li has several images the last qualifying one wins.
                        Regex getLi = new Regex("<li[\\s\\S]+?>([\\s\\S]+?)<\\/li>");
                        MatchCollection mat_li = getLi.Matches(m.Value);
                        Dictionary<int, string> liPicMap = new Dictionary<int, string>();
                        foreach (Match lim in mat_li)
                        {
                            Regex reg_data_index = new Regex("data-index=\"([\\s\\S]+?)\">");
                            MatchCollection mat_data_index = reg_data_index.Matches(lim.Value);
                            if (mat_data_index.Count > 0)
                            {
                                int indexId = DataConvert.ToInt(mat_data_index[0].Value.Replace("data-index=\"", "").Replace("\">", ""));
                                if (!liPicMap.ContainsKey(indexId))
                                {
                                    liPicMap.Add(indexId, "");
                                }
                                Regex reg_pic = new Regex("(?is)<p>[^>]*?<img[^>]*?>[^>]*?</p>|<img[^>]*?>");
                                MatchCollection mat_pic = reg_pic.Matches(lim.Value);
                                foreach (Match ip in mat_pic)
                                {
                                    if (ip.Value.IndexOf(".jpeg") - 1 > ip.Value.IndexOf(@"src="""))
                                    {
                                        string img = ip.Value.Substring(ip.Value.IndexOf(@"src=""") + 5, ip.Value.IndexOf(".jpeg") - ip.Value.IndexOf(@"src="""));
                                        img = img.Replace("src=", "").Replace("_60x60.jpg", "").Trim();
                                        if (img.IndexOf(".jpg") - 1 > img.IndexOf(".png") && img.IndexOf(".png") >= 0)
                                        {
                                            img = img.Substring(0, img.IndexOf(".png") + 4);
                                        }
                                        liPicMap[indexId] = UrlEncode(img);
                                    }
                                    else if (ip.Value.IndexOf(".jpg") - 1 > ip.Value.IndexOf(@"src="""))
                                    {
                                        string img = ip.Value.Substring(ip.Value.IndexOf(@"src=""") + 5, ip.Value.IndexOf(".jpg") - ip.Value.IndexOf(@"src=""") - 1);
                                        img = img.Replace("src=", "").Replace("_60x60.jpg", "").Trim();
                                        if (img.IndexOf(".jpg") - 1 > img.IndexOf(".png") && img.IndexOf(".png") >= 0)
                                        {
                                            img = img.Substring(0, img.IndexOf(".png") + 4);
                                        }
                                        liPicMap[indexId] = UrlEncode(img);
                                    }
                                }
                            }
                        }
                        // Colors and images are paired by position: the li with data-index 0
                        // supplies the image of the first _COLOR value, and so on. A color with no
                        // matching index gets no entry.
                        for (int i = 0; i < colorList.Count; i++)
                        {
                            if (liPicMap.ContainsKey(i))
                            {
                                propPicMap[colorList[i]] = liPicMap[i];
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(propName))
                    {
                        // Sizes mirror the color branch using _SIZE and _SIZEID, but no images are
                        // collected for them.
                        Regex reg_size = new Regex("_SIZE = '([\\s\\S]+?)';");
                        MatchCollection mate_size = reg_size.Matches(content);
                        List<string> sizeList = new List<string>();
                        if (mate_size.Count > 0)
                        {
                            Regex reg_size_id = new Regex("_SIZEID = '([\\s\\S]+?)';");
                            MatchCollection mate_size_id = reg_size_id.Matches(content);
                            string[] sizeIdArr = null;
                            if (mate_size_id.Count > 0)
                            {
                                string colorId = mate_size_id[0].Value.Replace("_SIZEID = '", "").Replace("';", "");
                                sizeIdArr = colorId.Split(new char[] { ',' });
                            }
                            string size = mate_size[0].Value.Replace("_SIZE = '", "").Replace("';", "");
                            string[] sizeArr = size.Split(new char[] { ',' });
                            for (int i = 0; i < sizeArr.Length; i++)
                            {
                                sizeList.Add(sizeArr[i]);
                                if (sizeIdArr != null && sizeIdArr.Length == sizeArr.Length)
                                {
                                    vidImgMap[sizeArr[i]] = sizeIdArr[i];
                                }
                            }
                            mapSkus[propName] = sizeList;
                        }
                    }
                }
                catchModel.PropertyPicDic = propPicMap;
                catchModel.SkuPropertyDic = mapSkus;
                #endregion
                #region sku
                List<CatchSku> skuList = new List<CatchSku>();
                string price = "";
                // The page price comes from the 40 characters starting at the _DISCOUNTPRICE
                // marker, with everything but digits and dots removed. If nothing else numeric
                // falls in that window, _DISCOUNTPRICE = '35.00'; yields 35.00. Without the
                // marker, price stays an empty string before conversion.
                int indexDiscount = content.IndexOf("_DISCOUNTPRICE");
                if (indexDiscount > -1)
                {
                    var priceArr = content.Substring(indexDiscount, 40);
                    price = System.Text.RegularExpressions.Regex.Replace(priceArr, "[^\\d.]*", "");
                }
                catchModel.price = DataConvert.ToDecimal(price);
                // _SKUMAP holds a JSON array whose elements carry skuid and discount_price, and
                // skumap keys each skuid to its price. With no _SKUMAP, "[]" is parsed, the map
                // stays empty and every SKU falls back to the page price.
                Regex reg_sku = new Regex("_SKUMAP = '([\\s\\S]+?)';");
                MatchCollection mat_sku = reg_sku.Matches(content);
                var skuJson = mat_sku.Count > 0 ? mat_sku[0].Value.Replace("_SKUMAP = '", "").Replace("';", "") : "[]";
                var skuArray = (JArray)JsonConvert.DeserializeObject(skuJson);
                var skumap = new Dictionary<string, decimal>();
                for (int i = 0; i < skuArray.Count; i++)
                {
                    skumap[DataConvert.ToString(skuArray[i]["skuid"])] = DataConvert.ToDecimal(skuArray[i]["discount_price"]);
                }
                // mapSkus can only hold the color and size names as keys, so this branch covers
                // one property and the next one covers two. Every SKU gets a fixed stock of 100.
                if (mapSkus.Count == 1)
                {
                    foreach (string propName in mapSkus.Keys)
                    {
                        foreach (string propValue in mapSkus[propName])
                        {
                            CatchSku sku = new CatchSku();
                            sku.specs = propName + ":" + propValue;
                            sku.num = 100;
                            if (vidImgMap.ContainsKey(propValue))
                            {
                                // The price comes from the first skuid, in the map's enumeration
                                // order, that contains the value's id as a substring. With id 11,
                                // skuids 311 and 115 both match, and whichever is reached first
                                // wins.
                                foreach (string key in skumap.Keys)
                                {
                                    if (key.IndexOf(vidImgMap[propValue]) >= 0)
                                    {
                                        sku.price = skumap[key];
                                        break;
                                    }
                                }
                            }
                            // A zero price falls back to the page price. This covers a value with
                            // no id, no matching skuid, or a discount_price of zero.
                            if (sku.price == 0)
                            {
                                sku.price = catchModel.price;
                            }
                            skuList.Add(sku);
                        }
                    }
                }
                else if (mapSkus.Count >= 1)
                {
                    // The first two keys in enumeration order become the two properties, and every
                    // value of the first is crossed with every value of the second. Two colors and
                    // three sizes give six SKUs with specs such as 颜色:Red;尺码:M.
                    string propName1 = "";
                    string propName2 = "";
                    foreach (string propName in mapSkus.Keys)
                    {
                        if (string.IsNullOrEmpty(propName1))
                        {
                            propName1 = propName;
                        }
                        else if (string.IsNullOrEmpty(propName2))
                        {
                            propName2 = propName;
                            break;
                        }
                    }
                    List<string> valueList1 = mapSkus[propName1];
                    List<string> valueList2 = mapSkus[propName2];
                    foreach (string propValue1 in valueList1)
                    {
                        foreach (string propValue2 in valueList2)
                        {
                            CatchSku sku = new CatchSku();
                            sku.specs = propName1 + ":" + propValue1 + ";" + propName2 + ":" + propValue2;
                            sku.num = 100;

                            // Both ids must occur in the same skuid before its price is used.
                            if (vidImgMap.ContainsKey(propValue1) && vidImgMap.ContainsKey(propValue2))
                            {
                                foreach (string key in skumap.Keys)
                                {
                                    if (key.IndexOf(vidImgMap[propValue1]) >= 0 && key.IndexOf(vidImgMap[propValue2]) >= 0)
                                    {
                                        sku.price = skumap[key];
                                        break;
                                    }
                                }
                            }
                            if (sku.price == 0)
                            {
                                sku.price = catchModel.price;
                            }
                            skuList.Add(sku);
                        }
                    }
                }
                catchModel.skuList = skuList;
                #endregion
            }
            return catchModel;
        }

        public string UrlEncode(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            if (url.StartsWith("//"))
            {
                url = "http:" + url;
            }
            if (url.StartsWith(@"\u002F\u002F"))
            {
                url = "http:" + url.Replace(@"\u002F", "/");
            }
            if (url.Contains(@"\u002F"))
            {
                url = url.Replace(@"\u002F", "/");
            }
            return url;
        }

        #region private functions.
        private string doGet(string url)
        {
            CommonApiClient capi = new CommonApiClient();
            return capi.Invoke(url, Encoding.GetEncoding("UTF-8"), "GET");
        }
        /// <summary>
        /// The 300-second timeout set here replaces the 3,000,000 ms one set in GetWebRequest. The
        /// body is decoded with the response's declared charset, or with UTF-8 when none is given.
        /// </summary>
        private string doGet0(string url)
        {
            HttpWebRequest req = GetWebRequest(url, "GET");
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            req.Timeout = 300 * 1000;
            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            Encoding encoding = Encoding.GetEncoding(string.IsNullOrEmpty(rsp.CharacterSet) ? "UTF-8" : rsp.CharacterSet);
            return GetResponseAsString(rsp, encoding);
        }
        /// <summary>
        /// When the first read is not a full page, this waits three seconds, reads the response
        /// stream once more and returns whatever it got. The finally block closes the reader, the
        /// stream and the response, so rsp cannot be used after this call.
        /// </summary>
        private string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);
                string content = reader.ReadToEnd();
                if (content.IndexOf("DOCTYPE") < 0 || string.IsNullOrEmpty(content))
                {
                    Thread.Sleep(3000);
                    stream = rsp.GetResponseStream();
                    reader = new StreamReader(stream, encoding);
                    content = reader.ReadToEnd();
                }
                return content;
            }
            finally
            {
                // 释放资源
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }

                if (rsp != null) { rsp.Close(); }
            }
        }
        /// <summary>
        /// 取包含id的完整div内容
        /// </summary>
        /// <param name="value"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private string getDivStr(string value, string id)
        {
            // Walks the characters from the div whose id is exactly id, adding one for each "<div"
            // and subtracting one for each "</div", and stops when the count returns to zero. For
            // <div id="t"><div>a</div></div> the count goes 1, 2, 1, 0, and the result runs from
            // the opening tag up to, but not including, the final </div>. Returns an empty string
            // when no such div exists.
            if (value.IndexOf("<div id=\"" + id + "\"") >= 0)
            {
                char[] charArr = value.ToCharArray();
                int indexDivNum = 0;
                int endIndex = 0;
                for (int i = value.IndexOf("<div id=\"" + id + "\""); i < value.Length; i++)
                {
                    if (charArr[i] == '<' && charArr[i + 1] == 'd' && charArr[i + 2] == 'i' && charArr[i + 3] == 'v')
                    {
                        indexDivNum++;
                    }
                    else if (charArr[i] == '<' && charArr[i + 1] == '/' && charArr[i + 2] == 'd' && charArr[i + 3] == 'i' && charArr[i + 4] == 'v')
                    {
                        indexDivNum--;
                    }
                    if (indexDivNum == 0)
                    {
                        endIndex = i;
                        break;
                    }
                }
                string ret = value.Substring(value.IndexOf("<div id=\"" + id + "\""), endIndex - value.IndexOf("<div id=\"" + id + "\""));
                return ret;
            }
            return "";
        }
        /// <summary>
        /// 构造请求 
        /// </summary>
        /// <param name="url"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        private HttpWebRequest GetWebRequest(string url, string method)
        {
            // Uses keep-alive and a fixed user agent string; doGet0 sets its own timeout after
            // this returns.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.KeepAlive = true;
            req.UserAgent = "Top4Net";
            req.Timeout = 3000000;
            return req;
        }
        #endregion

    }
}
