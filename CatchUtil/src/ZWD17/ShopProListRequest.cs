/*
 * Fetches one page of search results from a remote service and turns the returned HTML into a
 * ProcResponse holding a record count and a list of ProcItem entries. Page checks the given URL
 * against a regex and takes two named groups from it. It places these groups and the page number
 * into a fixed query URL, downloads the result with Req.doGet and parses it with HtmlAgilityPack.
 * The count comes from the digits of a marker input; each matching div supplies an id attribute,
 * an image link made absolute, a price and a title. A URL that fails the pattern, or a page
 * without the marker input, throws instead of returning partial data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using CatchUtil.shopEntity;
using HtmlAgilityPack;


namespace CatchUtil.ZWD17
{
    public class ShopProListRequest
    {

        #region r_shop
        /// <summary>
        /// 店铺产品分页
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ProcResponse Page(string shopUrl, int PageNo)
        {
            // pageSize is always 80, whatever the input URL or page number.
            ProcResponse R = new ProcResponse();
            R.pageSize = 80;//每页返回80

            // dm2 captures the path after /search/ up to the '?', and dm3 captures the whole query
            // string after it; a URL whose path is /search/abc?x=1 gives dm2 "abc" and dm3 "x=1".
            string listUrlPatt = @"http://search(.*?).zhenai.com/search/(?<dm2>.*?)\?(?<dm3>.*?)$";
            Match m = Regex.Match(
                shopUrl,
                listUrlPatt,
                RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            if (m.Success)
            {
                string dm2 = "";//入口排序
                string dm3 = "";//专业市场大类id

                dm2 = m.Groups["dm2"].Value;
                dm3 = m.Groups["dm3"].Value;

                //============================获取总页码 开始
                string getDataString = String.Format("http://s2.zhenai.com/search/ajax/searchnew?sex=m&condition={2}%7Cmerrystatus%3a0%e3%80%9c3%7cedu%3a6%e3%80%9c9%7cheight%3a157%e3%80%9c274%7cincome%3a8%e3%80%9c22%7cchild%3a0%e3%80%9c3%7cperhousebuy%3a0%e3%80%9c5%7ccarexist%3a0%e3%80%9c3%7carea%3a7%2c16%e4%b8%807%2c17%2c16%7cnationality_id%3a10%7cminzu%3a7%7creligion_id%3a1%7cworkcity%3a3%e3%80%817%7chouseExist%3a0%e3%80%9c3%3b3%7chaschildren%3a2%3b2%2a%e5%ae%81%e5%a4%8f%e5%9b%9e%e6%97%8f%e8%87%aa%e6%b2%bb%e5%8c%ba%3a%e9%93%b6%e5%b7%9d%e5%b8%82%7cbirthday%3a0%e3%80%9c0%7cbirthday%3a0%e3%80%9c0%7cpageonedata%3atrue&offset={0}&count={1}&lastRecoverId=0&lastCycleRecoverId=0&confirm=0&lastEmailValidateFlag=0", dm3, dm2, PageNo);
                string html = Req.doGet(getDataString, "");
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html);
                // The presence of this input decides the path: without it, the method throws below
                // and returns no items.
                HtmlNode total = doc.DocumentNode.SelectSingleNode("//input[@id ='search_record_number']");
                if (total != null)
                {
                    string totalPageTxt = total.InnerText;
                    if (!String.IsNullOrEmpty(totalPageTxt))
                    {
                        // Removes every non-digit, so "1,234" becomes "1234". If no digits remain,
                        // Convert.ToInt32 throws on the empty string, and a value above
                        // int.MaxValue throws an overflow exception.
                        totalPageTxt = Regex.Replace(totalPageTxt, "[^\\d]", "", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                        int totalPage = Convert.ToInt32(totalPageTxt);
                        R.totalPage = totalPage;
                    }
                    //============================获取总页码 结束

                    //============取宝贝列表数据 开始
                    //找出所有含有a的div
                    HtmlNodeCollection dlist = doc.DocumentNode.SelectNodes("//div[@class='introduce-section']");
                    IList<ProcItem> items = new List<ProcItem>();
                    if (dlist != null)
                    {
                        foreach (HtmlNode div in dlist)
                        {
                            HtmlNode link = div.SelectSingleNode("//a[1]");
                            if (link != null)
                            {
                                // Takes the id from the data-click-id attribute, or an empty
                                // string when the attribute is absent.
                                string proId = link.GetAttributeValue("data-click-id", "");
                                Match idMatch = Regex.Match(proId, "", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                                if (idMatch.Success && idMatch.Length > 0)
                                {
                                    proId = idMatch.Value;
                                }

                                string imgSrc = "";//图片地址
                                HtmlNode img = div.SelectSingleNode("//div[@class='img_list']//a");
                                if (img != null)
                                {
                                    imgSrc = img.GetAttributeValue("href", "");
                                    // An href that is not an absolute URI is treated as relative
                                    // and prefixed with the fixed album base URL.
                                    if (!Uri.IsWellFormedUriString(imgSrc, UriKind.Absolute))
                                    {
                                        imgSrc = "http://album.zhenai.com/u/" + imgSrc;
                                    }
                                }

                                HtmlNode priceNode = div.SelectSingleNode("");
                                // An item is added only when both a price node and a title node
                                // are found; other divs are skipped without error.
                                if (priceNode != null)
                                {
                                    // Trims only newlines and spaces at both ends; inner
                                    // whitespace and other characters stay.
                                    string price = priceNode.InnerText.Trim(new char[] { '\n', ' ' });
                                    HtmlNode titleNode = div.SelectSingleNode("//a[1]");
                                    if (titleNode != null)
                                    {
                                        string title = Regex.Replace(titleNode.InnerText, "", "").Trim();
                                        ProcItem item = new ProcItem();
                                        item.id = proId;
                                        item.imgSrc = imgSrc;
                                        item.price = price;
                                        item.title = title;
                                        items.Add(item);
                                    }
                                }
                            }
                        }
                    }
                    //============取宝贝列表数据 结束

                    R.items = items;
                }
                else
                {
                    // The page lacks the record-count input, so no total or items can be read.
                    throw new Exception("ShopProListRequest::分页,缺少<input value='12' id='search_record_number' />标签");
                }

            }
            else
            {
                // Raised before any request is sent, when the URL does not match the search
                // pattern.
                throw new Exception("ShopProListRequest::分页,获取总记录数列表URL没通过验证");
            }


            return R;
        }

        #endregion

    }



}
