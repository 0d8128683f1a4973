/*
 * Fetches one page of a VVIC brand shop's items through the m.vvic.com API and maps them into a
 * ProcResponse. Page pulls a shop ID out of the shop URL, requests that page at 80 items,
 * deserializes the JSON and copies each record into a ProcItem.
 */
using CatchUtil.JD;
using CatchUtil.shopEntity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;

namespace CatchUtil.VVIC
{
   public class ShopProListRequest
    {
        public static ProcResponse Page(string shopUrl,int PageNo)
        {
            ProcResponse data = new ProcResponse();
            data.pageSize = 80;
            // Takes the text before the dot in the last path segment, so ".../shop/123.html" gives
            // "123".
            Match match = Regex.Match(shopUrl, @"(?<w>[^\/\\.]+)(?=\.[^\/\\]*$)",RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Multiline | RegexOptions.Singleline);
            if (match.Success)
            {
                var shop_id = match.Value;
               
                // pageSize is set first because it becomes the size query parameter.
                var apiurl = "https://m.vvic.com/api/brand/brandItemList/" + shop_id + "?p=" + PageNo + "&size=" + data.pageSize;
                var resultJSON = Req.doGet(apiurl, "https://m.vvic.com/brandList");
                vvicApiResEntity vvicShopModel = JsonConvert.DeserializeObject<vvicApiResEntity>(resultJSON);
                var ProShopList = new List<ProcItem>();
                // A null body or null data leaves totalPage at 0 and items empty.
                if (vvicShopModel!=null && vvicShopModel.data!=null)
                {
                    data.totalPage = vvicShopModel.data.pageCount;
                    if (vvicShopModel.data.recordList!=null)
                    {
                        foreach (var item in vvicShopModel.data.recordList)
                        {
                            ProShopList.Add(new ProcItem()
                            {
                                 id = item.id,
                                  imgSrc = item.index_img_url,
                                   price = item.discount_price,
                                    title = item.title
                            });
                        }

                    }
                }
                data.items = ProShopList;
                return data;
            }
            else
            {
                // A URL without a dotted final segment gives no shop ID.
                throw new Exception("地址不存在！");
            }

        }
    }
}
