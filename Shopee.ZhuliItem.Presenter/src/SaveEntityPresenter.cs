/*
 * Builds one item record from a CatchEntity and the shared catch settings, derives its SKU and
 * image rows, and stores them through the order-list presenter. The name and description are
 * cleaned, cut and passed through PDDZhuliUtil before saving. Each SKU's team price comes from the
 * caught price via GetPrice, its single price from that team price, and the market price from the
 * highest single price. With a non-empty uploadMoreShopList the same record is inserted once per
 * shop; otherwise it goes through InsertOrUpdateSpItem once. SaveSkuAndImg runs only after the
 * item has an Id, because it stamps that Id onto every SKU and image row.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 把抓取到的商品（CatchEntity）按抓取设置存成商品、SKU 和图片，与 SaveAliPresenter 的保存方式相同：
    /// 选了多个上传店铺时每个店铺存一份，否则按货号新增或更新
    /// </summary>
    public class SaveEntityPresenter : ISaveEntityPresenter, IPresenterBase
    {
        private IOrderListPresenter _orderListPresenter;
        /// <summary>
        /// Resolved through ObjectGetter on first use and cached in the backing field, so the
        /// lookup happens at most once per instance.
        /// </summary>
        private IOrderListPresenter OrderListPresenter
        {
            get
            {
                if (_orderListPresenter == null)
                {
                    _orderListPresenter = ObjectGetter.GetPresenter<IOrderListPresenter>();
                }
                return _orderListPresenter;
            }
        }

        private ICommonPresenter _commonPresenter = new CommonPresenter();

        public bool SaveEntity(CatchEntity entity, PDDCommonProperty commonProperty, string url, Dictionary<int, Sp_pddItem> uploadMoreShopList)
        {
            // Returns false and saves nothing when there is no entity or its name is null or
            // empty.
            if (entity == null || string.IsNullOrEmpty(entity.goodsName))
            {
                return false;
            }
            Sp_pddItem info = new Sp_pddItem();
            info.weight = commonProperty.weight;
            info.Order_limit = "1";
            info.Cat_id = commonProperty.cat_id;
            info.ShopId = commonProperty.shopId;
            info.merchant_id = commonProperty.merchant_id;
            info.Goods_type = commonProperty.goods_type;
            // Country fields are copied only when Goods_type is "2"; otherwise they keep their
            // defaults.
            if (info.Goods_type == "2")
            {
                info.Country = commonProperty.Country;
                info.Country_id = commonProperty.Country_id;
            }
            info.Is_pre_sale = commonProperty.is_pre_sale;
            // Pre_sale_time is copied only for pre-sale items.
            if (info.Is_pre_sale == "1")
            {
                info.Pre_sale_time = commonProperty.Pre_sale_time;
            }
            info.Is_refundable = commonProperty.is_refundable;
            info.Shipment_limit_second = commonProperty.shipment_limit_second;
            info.Upload_state = 0;
            info.Category_name = commonProperty.category_name;
            info.Category_name2 = commonProperty.category_name2;
            info.Category_name3 = commonProperty.category_name3;
            info.Category_name4 = commonProperty.category_name4;
            info.Category_name5 = commonProperty.category_name5;
            info.Warehouse = commonProperty.Warehouse;
            info.Is_customs = 0;
            info.Customer_num = DataConvert.ToString(commonProperty.customer_num);
            info.CatchUrl = url;
            info.Is_folt = commonProperty.is_folt;
            info.SecondHand = commonProperty.second_hand;
            info.templateid = commonProperty.templateid;
            info.Allowed_region = commonProperty.allowed_region;
            info.IsNewLunbo = true;
            info.packageLength = commonProperty.packageLength;
            info.packageWidth = commonProperty.packageWidth;
            info.packageHeight = commonProperty.packageHeight;
            // The same key is copied onto each SKU's out_sku_sn below.
            info.out_goods_sn = entity.onlinekey;
            // The 60-character cut on the next lines uses this setting; with nothing stored, "" is
            // passed.
            string cutNameFrom = ToolServer.ConfigData.GetUserConfig("PddCatch", "cutGoodsName", "CutNameFrom", "");
            // Line breaks become spaces before trimming, so a multi-line title ends up on one
            // line; this cleaned name is also the fallback description.
            string goodsName = entity.goodsName.Replace("\n", " ").Replace("\r", " ").Trim();
            info.Goods_name = PDDZhuliUtil.SimplifiedToTraditional(PDDZhuliUtil.GetSubString(goodsName, 60, cutNameFrom));
            // Each HTML tag becomes a space, so "<p>abc</p>" gives " abc ", trimmed to "abc"; text
            // made only of tags ends up empty and falls back to the name.
            string desc = Regex.Replace(DataConvert.ToString(entity.goodsContent), "<[^>]+>", " ").Trim();
            if (string.IsNullOrEmpty(desc))
            {
                desc = goodsName;
            }
            // Cut to the first 3000 characters before conversion; Share_desc reuses the same text.
            info.Goods_desc = PDDZhuliUtil.SimplifiedToTraditional(desc.Length > 3000 ? desc.Substring(0, 3000) : desc);
            info.Share_desc = info.Goods_desc;

            #region 图片：主图和详情图都为轮播图（Type 1），与 SaveAliPresenter 相同
            List<Sp_img> list_Sp_img = new List<Sp_img>();
            // One counter runs across both loops, so detail images number on after the main ones:
            // 3 main and 2 detail images get priorities 0 to 4.
            int priority = 0;
            if (entity.imgList != null)
            {
                foreach (string img in entity.imgList)
                {
                    list_Sp_img.Add(NewImg(img, "1", priority++));
                }
            }
            if (entity.goodsContentImgList != null)
            {
                foreach (string img in entity.goodsContentImgList)
                {
                    list_Sp_img.Add(NewImg(img, "1", priority++));
                }
            }
            // The first image serves as main, thumb and HD thumb; with no images these stay unset,
            // and SKUs without their own picture inherit that unset value.
            if (list_Sp_img.Count > 0)
            {
                info.Image_url = list_Sp_img[0].Url;
                info.Thumb_url = list_Sp_img[0].Url;
                info.Hd_thumb_url = list_Sp_img[0].Url;
            }
            #endregion

            #region SKU：拼团价、单买价按抓取设置的调价方式
            // A non-null skuList is used as is, so the placeholder is added to the entity's own
            // list; the placeholder carries the entity price, stock 100 and no spec.
            List<CatchSku> catchSkus = entity.skuList ?? new List<CatchSku>();
            if (catchSkus.Count == 0)
            {
                catchSkus.Add(new CatchSku { price = entity.price, num = 100, specs = "" });
            }
            List<Sp_sku> list_sku = new List<Sp_sku>();
            decimal minPrice = 0, maxPrice = 0, minTeam = 0, maxTeam = 0;
            foreach (CatchSku catchSku in catchSkus)
            {
                Sp_sku sku = new Sp_sku();
                sku.Is_onsale = "1";
                sku.Limit_quantity = "0";
                sku.Quantity_delta = DataConvert.ToString(catchSku.num);
                // Team price is the caught price adjusted by the team operator and amount
                // settings; single price applies the single settings to that team price. E.g.
                // price 10, team "+" 2 gives 12, then single "*" 1.5 gives 18 without rounding.
                decimal team = GetPrice(catchSku.price, GetConfig("PDDZHULteamPrice"), DataConvert.ToDecimal(GetConfig("teamPriceStr")));
                decimal single = GetPrice(team, GetConfig("PDDZHULsinglePrice"), DataConvert.ToDecimal(GetConfig("singlePriceStr")));
                sku.Multi_price = DataConvert.ToString(team);
                sku.Price = DataConvert.ToString(single);
                sku.out_sku_sn = info.out_goods_sn;
                List<string> specs = new List<string>();
                // Specs look like "color:red;size:L"; empty parts are dropped. The value is the
                // text after the first colon, or the whole part when there is none, so "red" alone
                // becomes "red:" plus the converted "red".
                foreach (string spec in DataConvert.ToString(catchSku.specs).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] nameValue = spec.Split(':');
                    string value = nameValue.Length > 1 ? nameValue[1] : nameValue[0];
                    specs.Add(nameValue[0] + ":" + PDDZhuliUtil.GetSellProName(value));
                    // The picture lookup uses the raw value, before GetSellProName, and the first
                    // matching spec wins.
                    if (string.IsNullOrEmpty(sku.Thumb_url) && entity.PropertyPicDic != null && entity.PropertyPicDic.ContainsKey(value))
                    {
                        sku.Thumb_url = entity.PropertyPicDic[value];
                    }
                }
                sku.Spec = string.Join(";", specs.ToArray());
                if (string.IsNullOrEmpty(sku.Thumb_url))
                {
                    sku.Thumb_url = info.Image_url;
                }
                // The first SKU seeds all four bounds; later SKUs only widen them. The placeholder
                // above guarantees at least one SKU.
                if (list_sku.Count == 0 || single < minPrice) minPrice = single;
                if (list_sku.Count == 0 || single > maxPrice) maxPrice = single;
                if (list_sku.Count == 0 || team < minTeam) minTeam = team;
                if (list_sku.Count == 0 || team > maxTeam) maxTeam = team;
                list_sku.Add(sku);
            }
            info.minSinglePrice = DataConvert.ToString(minPrice);
            info.maxSinglePrice = DataConvert.ToString(maxPrice);
            info.minTeamPrice = DataConvert.ToString(minTeam);
            info.maxTeamPrice = DataConvert.ToString(maxTeam);
            info.Market_price = DataConvert.ToString(GetPrice(maxPrice, GetConfig("PDDZHULmarketPrice"), DataConvert.ToDecimal(GetConfig("marketPriceStr"))));
            #endregion

            // 多店铺：同一商品、SKU、图片按每个店铺的类目和模板各存一份
            if (uploadMoreShopList != null && uploadMoreShopList.Keys.Count > 0)
            {
                // The same info object is reused: Id is reset to 0 so each Insert creates a new
                // row, and only shop, category, template and warehouse fields are replaced from
                // the dictionary entry. A shop whose Insert returns null gets no SKUs or images,
                // yet the method still returns true.
                foreach (KeyValuePair<int, Sp_pddItem> kvp in uploadMoreShopList)
                {
                    info.Id = 0;
                    info.ShopId = kvp.Key;
                    info.Cat_id = kvp.Value.Cat_id;
                    info.templateid = kvp.Value.templateid;
                    info.Category_name = kvp.Value.Category_name;
                    info.Category_name2 = kvp.Value.Category_name2;
                    info.Category_name3 = kvp.Value.Category_name3;
                    info.Category_name4 = kvp.Value.Category_name4;
                    info.Category_name5 = kvp.Value.Category_name5;
                    info.Warehouse = kvp.Value.Warehouse;
                    Sp_pddItem spItem = OrderListPresenter.Insert(info);
                    if (spItem != null)
                    {
                        SaveSkuAndImg(spItem.Id, list_sku, list_Sp_img);
                        _commonPresenter.SetCatAndProperty(spItem, commonProperty.shopType, null);
                    }
                }
                return true;
            }
            // Only this path can update an existing row; info is replaced by the returned record
            // so its Id is the stored one.
            info = OrderListPresenter.InsertOrUpdateSpItem(info);
            SaveSkuAndImg(info.Id, list_sku, list_Sp_img);
            _commonPresenter.SetCatAndProperty(info, commonProperty.shopType, null);
            return true;
        }

        /// <summary>
        /// Ids are reset and Itemid stamped on every call, which lets the same SKU and image
        /// objects be saved again for the next shop in the multi-shop loop.
        /// </summary>
        private void SaveSkuAndImg(int itemId, List<Sp_sku> list_sku, List<Sp_img> list_Sp_img)
        {
            foreach (Sp_sku sku in list_sku)
            {
                sku.Id = 0;
                sku.Itemid = itemId;
            }
            OrderListPresenter.InsertSkuList(list_sku);
            foreach (Sp_img img in list_Sp_img)
            {
                img.Id = 0;
                img.Itemid = itemId;
            }
            OrderListPresenter.InsertImgList(list_Sp_img);
        }

        /// <summary>
        /// Every image is recorded as 800 by 800 whatever its real size.
        /// </summary>
        private static Sp_img NewImg(string url, string type, int priority)
        {
            Sp_img img = new Sp_img();
            img.Url = url;
            img.Type = type;
            img.Priority = priority;
            img.Width = 800;
            img.Height = 800;
            return img;
        }

        /// <summary>
        /// All price operator and amount settings come from this one config section, defaulting to
        /// an empty string.
        /// </summary>
        private static string GetConfig(string key)
        {
            return ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", key, "");
        }

        /// <summary>
        /// 根据价格调整方式获取价格（+ - * /，再按设置取整到元或角）
        /// </summary>
        private decimal GetPrice(decimal price, string split, decimal num)
        {
            // An operator other than + - * / leaves the price unchanged, though rounding below
            // still applies; "/" with an amount of 0 throws DivideByZeroException.
            decimal afterprice = price;
            if (split == "+")
            {
                afterprice = price + num;
            }
            else if (split == "-")
            {
                afterprice = price - num;
            }
            else if (split == "*")
            {
                afterprice = price * num;
            }
            else if (split == "/")
            {
                afterprice = price / num;
            }
            // Rounding is read from a separate section and applies to every result, so team prices
            // are rounded before single prices are derived from them. RoundJiao turns 12.35 into
            // 12.4; RoundYuan turns 12.5 into 13.
            string type = ToolServer.ConfigData.GetUserConfig("PddCatch", "ckbIsRounding", "ckbIsRounding", "");
            if (type == "RoundYuan")
            {
                afterprice = Math.Round(afterprice, MidpointRounding.AwayFromZero);
            }
            else if (type == "RoundJiao")
            {
                afterprice = Math.Round(afterprice, 1, MidpointRounding.AwayFromZero);
            }
            return afterprice;
        }
    }
}
