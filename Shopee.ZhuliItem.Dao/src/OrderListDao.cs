/*
 * Reads and writes product rows and the SKU, image and property rows tied to them by itemid, plus
 * categories, templates, discounts, upload records and picture URLs. Each query uses the inherited
 * Session property, which builds a new Session on every access, so successive calls in one method
 * never share a Session object. Most where clauses are built by concatenation, with text passed
 * through quote doubling; others use {0}-style placeholders and an argument array. Replace-style
 * methods delete a scope of rows, then insert the new list. GetItemsPageCount and the paged
 * GetItems build the same keyword filter, so page counts match the pages only while both copies
 * agree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;
using Shopee.ZhuliItem.IDao;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.Common;

namespace Shopee.ZhuliItem.Dao
{
    public class OrderListDao : CommonBaseDao, IOrderListDao, Renrafen.ToolBox.Common.IDaoBase
    {
        /// <summary>
        /// 获取商品
        /// </summary>
        /// <param name="id">商品id</param>
        /// <returns></returns>
        public Sp_pddItem GetSpItem(int id)
        {
            // The id goes in through the Session's {0} placeholder with an argument array rather
            // than by concatenation, and the first matching row is returned.
            return Session.GetFristEntityByWhere<Sp_pddItem>("id={0}", new object[] { id });
        }

        /// <summary>
        /// 根据商品名称 获取商品信息
        /// </summary>
        /// <returns></returns>
        public IList<Sp_pddItem> GetItemsByName(int shopId, int state, string keyWord, string siteNo = "")
        {
            // The keyword is converted to Traditional Chinese before matching, so the comparison
            // runs on the converted text; doubling single quotes afterwards keeps it inside its
            // SQL literal, e.g. O'Neil becomes O''Neil.
            keyWord = PDDZhuliUtil.SimplifiedToTraditional(keyWord);
            var input = PDDZhuliUtil.SimplifiedToTraditional("请输入商品编码或商品标题(简/繁/外语都可)");
            keyWord = keyWord.Replace("'", "''");
            // Starting from 1=1 lets every later condition begin with and, whichever filters
            // apply; a shopId of 0 adds no shop filter at all.
            string nameStr1 = "1=1";
            if (shopId != 0)
            {
                nameStr1 += " and  shopId = " + shopId;
            }
            // siteNo must not be null, because its Length is read here. A non-empty siteNo such as
            // TW keeps only rows whose warehouse starts with TW- followed by anything.
            if (siteNo.Length > 0)
            {
                nameStr1 += " and warehouse like '" + EscapeSql(siteNo) + "-%'";
            }
            // A siteNo containing TW requires allowed_region to equal the keyword exactly; any
            // other siteNo, including the empty default, compares the keyword exactly against
            // goods_name. Unlike GetItems there is no LIKE matching, and an empty keyword is still
            // applied as an equality test.
            if (siteNo.Contains("TW"))
            {
                nameStr1 += " and allowed_region = '" + keyWord + "'";
            }
            else {
                nameStr1 += " and goods_name = '" + keyWord + "'";
            }
            // The state filter is applied unconditionally, so only rows with this one Upload_state
            // value come back.
            nameStr1 += " and Upload_state=" + state;

            return Session.GetEntityListByWhere<Sp_pddItem>(nameStr1, null);
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <returns></returns>
        public IList<Sp_pddItem> GetItems(int shopId, int state, string keyWord)
        {
            // Same conversion and quote doubling as GetItemsByName; input holds the search box
            // prompt text in the same script so that an untouched prompt can be recognised and
            // ignored below.
            keyWord = PDDZhuliUtil.SimplifiedToTraditional(keyWord);
            var input = PDDZhuliUtil.SimplifiedToTraditional("请输入商品编码或商品标题(简/繁/外语都可)");
            keyWord = keyWord.Replace("'", "''");
            string nameStr = "1=1";
            if (shopId != 0)
            {
                nameStr += " and  shopId = " + shopId;
            }
            nameStr += " and Upload_state=" + state;
            // The keyword filter is skipped when the keyword is empty, contains a comma, or equals
            // the prompt text after trimming; in those cases only shop and state limit the rows.
            if (!string.IsNullOrEmpty(keyWord) && keyWord.IndexOf(",") < 0 && keyWord.Trim() != input)
            {
                if (keyWord.Trim().IndexOf(" ") >= 9990)
                {
                    string[] keyWordArr = keyWord.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (keyWordArr.Length > 1)
                    {
                        nameStr = nameStr + " and (";

                        for (int i = 0; i < keyWordArr.Length; i++)
                        {
                            if (i != keyWordArr.Length - 1)
                            {
                                nameStr = nameStr + " goods_name like '%" + keyWordArr[i] + "%' or";
                            }
                            else
                            {
                                nameStr = nameStr + " goods_name like '%" + keyWordArr[i] + "%'";
                            }
                        }
                        nameStr = nameStr + ")";

                        nameStr = nameStr + " or (";
                        for (int i = 0; i < keyWordArr.Length; i++)
                        {
                            if (i != keyWordArr.Length - 1)
                            {
                                nameStr = nameStr + " allowed_region like '%" + keyWordArr[i] + "%' or";
                            }
                            else
                            {
                                nameStr = nameStr + " allowed_region like '%" + keyWordArr[i] + "%'";
                            }
                        }
                        nameStr = nameStr + ")";
                        nameStr = nameStr + " or (";
                        for (int i = 0; i < keyWordArr.Length; i++)
                        {
                            if (i != keyWordArr.Length - 1)
                            {
                                nameStr = nameStr + " out_goods_sn like '%" + keyWordArr[i] + "%' or";
                            }
                            else
                            {
                                nameStr = nameStr + " out_goods_sn like '%" + keyWordArr[i] + "%'";
                            }
                        }
                        nameStr = nameStr + ")";

                        nameStr = nameStr + " or commitId='" + keyWord + "'";

                    }
                }
                else
                {
                    // Here the whole keyword is one substring: a row matches if it appears
                    // anywhere in goods_name, allowed_region or out_goods_sn, or if it equals
                    // commitId exactly. For example keyword ab matches a goods_name of xaby.
                    nameStr = nameStr + " and (goods_name like '%" + keyWord + "%' or allowed_region like '%" + keyWord + "%' or out_goods_sn like '%" + keyWord + "%' or commitId='" + keyWord + "')";
                }

            }

            // State 0 lists newest rows first by id, state 1 by upload time; any other state adds
            // no ORDER BY and leaves the order to the database.
            if (state == 0)
            {
                nameStr = nameStr + " order by id desc";
            }
            else if (state == 1)
            {
                nameStr = nameStr + " order by uploadTime desc";
            }

            return Session.GetEntityListByWhere<Sp_pddItem>(nameStr, null);
        }

        //默认页面数量
        private int _pageSize = 1000;

        /// <summary>
        /// 获取总页数
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="state"></param>
        /// <param name="keyWord"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderCount"></param>
        /// <returns></returns>
        public int GetItemsPageCount(int shopId, int state, string keyWord, int pageSize, out int orderCount)
        {
            // The where clause below is built as in the unpaged GetItems but without an ORDER BY,
            // so it can follow where inside a Count query. Keep it identical to the paged
            // GetItems, or the page count will disagree with the pages served.
            keyWord = PDDZhuliUtil.SimplifiedToTraditional(keyWord);
            var input = PDDZhuliUtil.SimplifiedToTraditional("请输入商品编码或商品标题(简/繁/外语都可)");
            keyWord = keyWord.Replace("'", "''");
            string nameStr = "1=1";
            if (shopId != 0)
            {
                nameStr += " and  shopId = " + shopId;
            }
            nameStr += " and Upload_state=" + state;
            if (!string.IsNullOrEmpty(keyWord) && keyWord.IndexOf(",") < 0 && keyWord.Trim() != input)
            {
                if (keyWord.Trim().IndexOf(" ") >= 9990)
                {
                    string[] keyWordArr = keyWord.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (keyWordArr.Length > 1)
                    {
                        nameStr = nameStr + " and (";

                        for (int i = 0; i < keyWordArr.Length; i++)
                        {
                            if (i != keyWordArr.Length - 1)
                            {
                                nameStr = nameStr + " goods_name like '%" + keyWordArr[i] + "%' or";
                            }
                            else
                            {
                                nameStr = nameStr + " goods_name like '%" + keyWordArr[i] + "%'";
                            }
                        }
                        nameStr = nameStr + ")";

                        nameStr = nameStr + " or (";
                        for (int i = 0; i < keyWordArr.Length; i++)
                        {
                            if (i != keyWordArr.Length - 1)
                            {
                                nameStr = nameStr + " allowed_region like '%" + keyWordArr[i] + "%' or";
                            }
                            else
                            {
                                nameStr = nameStr + " allowed_region like '%" + keyWordArr[i] + "%'";
                            }
                        }
                        nameStr = nameStr + ")";
                        nameStr = nameStr + " or (";
                        for (int i = 0; i < keyWordArr.Length; i++)
                        {
                            if (i != keyWordArr.Length - 1)
                            {
                                nameStr = nameStr + " out_goods_sn like '%" + keyWordArr[i] + "%' or";
                            }
                            else
                            {
                                nameStr = nameStr + " out_goods_sn like '%" + keyWordArr[i] + "%'";
                            }
                        }
                        nameStr = nameStr + ")";

                        nameStr = nameStr + " or commitId='" + keyWord + "'";

                    }
                }
                else
                {
                    nameStr = nameStr + " and (goods_name like '%" + keyWord + "%' or allowed_region like '%" + keyWord + "%' or out_goods_sn like '%" + keyWord + "%' or commitId='" + keyWord + "')";
                }

            }
            // orderCount receives the total number of matching rows regardless of paging, and is
            // set even when it is 0.
            orderCount = Session.ExecuteScalarToInt("select Count(id) from Sp_pddItem where " + nameStr);
            // A pageSize of 0 falls back to the _pageSize field, 1000 rows per page.
            if (pageSize == 0) pageSize = _pageSize;

            var pageItemCount = 0;
            // Ceiling division: 2500 rows at 1000 per page gives 2 full pages plus a remainder of
            // 500, so 3 pages; exactly 2000 rows gives 2; zero rows gives 0 pages.
            if (orderCount > 0)
            {
                pageItemCount = orderCount / pageSize;
                if (orderCount % pageSize > 0) pageItemCount++;
            }

            return pageItemCount;
        }

        /// <summary>
        /// 分页获取商品列表
        /// </summary>
        /// <returns></returns>
        public IList<Sp_pddItem> GetItems(int shopId, int state, string keyWord, int pageIndex, int pageSize)
        {
            // The filter is assembled as in GetItemsPageCount so both see the same row set; here
            // the ORDER BY is added before paging.
            keyWord = PDDZhuliUtil.SimplifiedToTraditional(keyWord);
            var input = PDDZhuliUtil.SimplifiedToTraditional("请输入商品编码或商品标题(简/繁/外语都可)");
            keyWord = keyWord.Replace("'", "''");
            string nameStr = "1=1";
            if (shopId != 0)
            {
                nameStr += " and  shopId = " + shopId;
            }
            nameStr += " and Upload_state=" + state;
            if (!string.IsNullOrEmpty(keyWord) && keyWord.IndexOf(",") < 0 && keyWord.Trim() != input)
            {
                if (keyWord.Trim().IndexOf(" ") >= 9990)
                {
                    string[] keyWordArr = keyWord.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (keyWordArr.Length > 1)
                    {
                        nameStr = nameStr + " and (";

                        for (int i = 0; i < keyWordArr.Length; i++)
                        {
                            if (i != keyWordArr.Length - 1)
                            {
                                nameStr = nameStr + " goods_name like '%" + keyWordArr[i] + "%' or";
                            }
                            else
                            {
                                nameStr = nameStr + " goods_name like '%" + keyWordArr[i] + "%'";
                            }
                        }
                        nameStr = nameStr + ")";

                        nameStr = nameStr + " or (";
                        for (int i = 0; i < keyWordArr.Length; i++)
                        {
                            if (i != keyWordArr.Length - 1)
                            {
                                nameStr = nameStr + " allowed_region like '%" + keyWordArr[i] + "%' or";
                            }
                            else
                            {
                                nameStr = nameStr + " allowed_region like '%" + keyWordArr[i] + "%'";
                            }
                        }
                        nameStr = nameStr + ")";
                        nameStr = nameStr + " or (";
                        for (int i = 0; i < keyWordArr.Length; i++)
                        {
                            if (i != keyWordArr.Length - 1)
                            {
                                nameStr = nameStr + " out_goods_sn like '%" + keyWordArr[i] + "%' or";
                            }
                            else
                            {
                                nameStr = nameStr + " out_goods_sn like '%" + keyWordArr[i] + "%'";
                            }
                        }
                        nameStr = nameStr + ")";

                        nameStr = nameStr + " or commitId='" + keyWord + "'";

                    }
                }
                else
                {
                    nameStr = nameStr + " and (goods_name like '%" + keyWord + "%' or allowed_region like '%" + keyWord + "%' or out_goods_sn like '%" + keyWord + "%' or commitId='" + keyWord + "')";
                }

            }

            if (state == 0)
            {
                nameStr = nameStr + " order by id desc";
            }
            else if (state == 1)
            {
                nameStr = nameStr + " order by uploadTime desc";
            }
            // The same 1000-row fallback as in GetItemsPageCount, so a caller passing 0 to both
            // gets matching page boundaries.
            if (pageSize == 0) pageSize = _pageSize;

            // The empty argument array means the clause carries no placeholders; pageIndex and
            // pageSize are handed to the Session for paging.
            return Session.GetEntityListByWhere<Sp_pddItem>(nameStr, new object[] { }
                , pageIndex, pageSize, true);
        }

        /// <summary>
        /// 删除商品失败信息
        /// </summary>
        public void DeleteCommitItem()
        {
            // Removes every row with Upload_state 1 across all shops; their SKU, image and
            // property rows are left in place.
            Session.DeleteByWhere<Sp_pddItem>("Upload_state = 1", null);
        }

        /// <summary>
        ///插入 可更新  商品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Sp_pddItem InsertOrUpdateSpItem(Sp_pddItem item)
        {
            // When both out_goods_sn and merchant_id are set, every stored row with that pair
            // first receives this item's imageGlobal, imageChild and global_item_id, keeping rows
            // that share the code in step; the item itself is then inserted or updated by key. If
            // either value is empty only the upsert runs.
            if (!string.IsNullOrEmpty(item.out_goods_sn) && !string.IsNullOrEmpty(item.merchant_id))
            {
                string sql = "update sp_pdditem set imageGlobal = '{2}', imageChild = '{3}', global_item_id = '{4}' where out_goods_sn='{0}' and merchant_id='{1}'";
                sql = string.Format(sql, EscapeSql(item.out_goods_sn), EscapeSql(item.merchant_id), EscapeSql(item.imageGlobal), EscapeSql(item.imageChild), EscapeSql(item.global_item_id));
                Session.ExecuteNonQuery(sql);
            }
            return Session.InsertOrUpdateByKey(item);
        }

        /// <summary>
        ///插入 商品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Sp_pddItem Insert(Sp_pddItem item)
        {
            return Session.Insert(item);
        }

        /// <summary>
        /// 获取指定模板类目最另一个商品的属性
        /// </summary>
        /// <param name="cateId"></param>
        /// <returns></returns>
        public IList<Sp_property> GetPropertyLast(string cateId, string siteNo)
        {
            // Takes the itemid of the newest (highest id) property row for this category and site,
            // then returns all property rows of that item; when no row matches, an empty list is
            // returned rather than null.
            string sql = string.Format("select top(1) itemid from Sp_property where remark2='{0}' and remark3='{1}' order by id desc", EscapeSql(cateId), EscapeSql(siteNo));
            string ItemId = Session.ExecuteScalarToString(sql);
            if (!string.IsNullOrEmpty(ItemId))
            {
                return Session.GetEntityListByWhere<Sp_property>("itemid = {0}", new object[] { ItemId });
            }
            else
            {
                return new List<Sp_property>();
            }
        }
        /// <summary>
        /// 创建SkuList
        /// </summary>
        /// <param name="skuList"></param>
        public void InsertSkuList(IList<Sp_sku> skuList)
        {
            Session.InsertList(skuList);
        }
        /// <summary>
        /// 创建PropertyList
        /// </summary>
        /// <param name="propertyList"></param>
        public void InsertPropertyList(IList<Sp_property> propertyList)
        {
            // Every itemid in the list is cleared before any insert, so entries that share an
            // itemid all survive together; a repeated itemid only repeats a delete. The deletes
            // and the insert are separate calls.
            foreach (var item in propertyList)
            {
                Session.DeleteByWhere<Sp_property>("itemid = " + item.Itemid, null);
            }
            Session.InsertList(propertyList);
        }
        /// <summary>
        /// 创建ImgList
        /// </summary>
        /// <param name="imgList"></param>
        public void InsertImgList(IList<Sp_img> imgList)
        {
            // Images with a null or empty Url are skipped, and each remaining image is inserted
            // with its own call.
            for (var i = 0; i < imgList.Count; i++)
            {
                if (!string.IsNullOrEmpty(imgList[i].Url))
                {
                    Session.Insert(imgList[i]);
                }
            }
        }
        //CostTemplate List
        public void reflushCastTemplate(int shopId, IList<Pdd_template> costTemplateList)
        {
            // Replaces the shop's whole template set: all its rows are deleted first, and the
            // delete runs even when the new list is empty.
            Session.DeleteByWhere<Pdd_template>("shopid = " + shopId, null);
            Session.InsertList(costTemplateList);
        }

        public IList<Sp_img> GetSpImgList(int id)
        {
            // Images come back grouped by type, and in ascending priority within each type.
            return Session.GetEntityListByWhere<Sp_img>("itemid = " + id + "  order by type asc, priority asc", null);
        }

        public IList<Sp_sku> GetSpSkuList(int id)
        {
            return Session.GetEntityListByWhere<Sp_sku>("itemid = " + id + " order by id asc", null);
        }

        /// <summary>
        /// 拉取属性接口
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>

        public IList<Sp_property> getPropertyByItemId(int itemId)
        {
            return Session.GetEntityListByWhere<Sp_property>("itemid = " + itemId + " order by id asc", null);
        }

        /// <summary>
        ///表格保存
        /// </summary>
        /// <param name="item"></param>
        public void SaveItem(Sp_pddItem item)
        {
            Session.UpdateByKey(item);
        }

        /// <summary>
        ///图片更新
        /// </summary>
        /// <param name="imgList"></param>
        public void SaveImgList(IList<Sp_img> imgList)
        {

            foreach (Sp_img img in imgList)
            {
                // Images without a Url are not updated and keep their stored values.
                if (!string.IsNullOrEmpty(img.Url))
                {
                    Session.UpdateByKey(img);
                }
            }
        }
        /// <summary>
        ///SKU更新
        /// </summary>
        /// <param name="skuList"></param>
        public void SaveSkuList(IList<Sp_sku> skuList)
        {

            foreach (Sp_sku sku in skuList)
            {
                Session.UpdateByKey(sku);
            }
        }

        /// <summary>
        /// 删除前通过id删除文件夹
        /// </summary>
        /// <param name="itemIdList"></param>
        public void delItemListByIds(IList<int> itemIdList)
        {
            // Builds a comma list from the ids, e.g. [3, 7] gives 3,7, after Trim drops the
            // trailing comma. An empty list gives id in () with nothing inside, so callers must
            // pass at least one id.
            string itemIds = "";
            foreach (int item in itemIdList)
            {
                itemIds = itemIds + item + ",";
            }
            itemIds = itemIds.Trim(',');
            // The rows are read before deletion because the folder paths live on them.
            var itemList = Session.GetEntityListByWhere<Sp_pddItem>("id in (" + itemIds + ")", null);
            if (itemList != null && itemList.Count > 0)
            {
                foreach (var item in itemList)
                {
                    // A folder is removed only when picPath is set, exists on disk and the item
                    // has no merchant_id; any delete error is swallowed so the database rows below
                    // are still removed.
                    if (!string.IsNullOrEmpty(item.picPath) && System.IO.Directory.Exists(item.picPath) && string.IsNullOrEmpty(item.merchant_id))
                    {
                        try
                        {
                            System.IO.Directory.Delete(item.picPath, true);
                        }
                        catch { }
                    }
                }
            }
            ///删除商品
            Session.DeleteByWhere<Sp_pddItem>("id in (" + itemIds + ")", null);
            ///删除sku
            Session.DeleteByWhere<Sp_sku>("itemid in (" + itemIds + ")", null);
            ///删除图片
            Session.DeleteByWhere<Sp_img>("itemid in (" + itemIds + ")", null);
            ///删除属性
            Session.DeleteByWhere<Sp_property>("itemid in (" + itemIds + ")", null);
        }

        public void DelSkuListByItemId(int id)
        {
            // The id is quoted as text here, unlike the other itemid filters, leaving the
            // conversion to the database.
            Session.DeleteByWhere<Sp_sku>("itemid = '" + id + "'", null);
        }

        /// <summary>
        /// 根据itemId获取imagelist
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public IList<Sp_img> getImgByItemId(int itemId)
        {
            // Same filter and ordering as GetSpImgList.
            return Session.GetEntityListByWhere<Sp_img>("itemid = " + itemId + " order by type asc, priority asc", null);
        }

        /// <summary>
        /// 根据itemId获取Skulist
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public IList<Sp_sku> getSkuByItemId(int itemId)
        {
            return Session.GetEntityListByWhere<Sp_sku>("itemid = " + itemId + " order by id asc", null);
        }

        /// <summary>
        /// 获取itemList
        /// </summary>
        /// <param name="itemIdList"></param>
        /// <returns></returns>
        public IList<Sp_pddItem> getItemByIds(IList<int> itemIdList)
        {
            // Same comma-list building as delItemListByIds, with the same need for a non-empty
            // list.
            string itemIds = "";
            foreach (int item in itemIdList)
            {
                itemIds = itemIds + item + ",";
            }
            itemIds = itemIds.Trim(',');
            return Session.GetEntityListByWhere<Sp_pddItem>("id in (" + itemIds + ")", null);
        }

        /// <summary>
        /// 获取SkuList
        /// </summary>
        /// <param name="itemIdList"></param>
        /// <returns></returns>
        public IList<Sp_sku> getSkuByItemIds(IList<int> itemIdList)
        {
            string itemIds = "";
            foreach (int item in itemIdList)
            {
                itemIds = itemIds + item + ",";
            }
            itemIds = itemIds.Trim(',');
            // SKUs come back grouped by item, highest item id first, then by ascending id within
            // each item.
            return Session.GetEntityListByWhere<Sp_sku>("itemId in (" + itemIds + ") order by itemid desc,id asc", null);
        }

        /// <summary>
        /// 获取img
        /// </summary>
        /// <param name="itemIdList"></param>
        /// <returns></returns>
        public IList<Sp_img> getImgByItemIds(IList<int> itemIdList)
        {
            string itemIds = "";
            foreach (int item in itemIdList)
            {
                itemIds = itemIds + item + ",";
            }
            itemIds = itemIds.Trim(',');
            return Session.GetEntityListByWhere<Sp_img>("itemId in (" + itemIds + ")", null);
        }

        /// <summary>
        /// 获取模板
        /// </summary>
        /// <returns></returns>
        public IList<Pdd_template> GetTemplateListByShopId(int shopId)
        {
            // A shopId of 0 means no shop filter, so every template is returned.
            if (shopId == 0)
            {
                return Session.GetAllEntity<Pdd_template>();
            }

            return Session.GetEntityListByWhere<Pdd_template>("shopid = " + shopId, null);
        }

        /// <summary>
        /// 保存修改后的模板
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        public Pdd_template SaveTemplate(Pdd_template template)
        {
            return Session.InsertOrUpdateByKey<Pdd_template>(template);
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="id"></param>
        public void DeleteTemplateById(int id)
        {
            // Deletes the template by its row id only; nothing else is removed.
            Session.DeleteByWhere<Pdd_template>("id = " + id + "", null);
        }

        /// <summary>
        /// 根据模板id查询模板信息
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        public Pdd_template GetTemplateByTemplateId(string templateId)
        {
            // Any exception is turned into null, so callers must handle a null result.
            try
            {
                return Session.GetFristEntityByWhere<Pdd_template>("Templateid = {0}", new object[] { templateId });
            }
            catch { return null; }

        }

        /// <summary>
        /// 获取已经上传的商品  不包括失败的
        /// </summary>
        /// <param name="endUploadedTime">上架时间</param>
        /// <returns></returns>
        public IList<Sp_pddItem> GetUploadedItemList(DateTime endUploadedTime)
        {
            try
            {
                // Selects items whose upload_state is not 0 and whose uploadTime is strictly
                // earlier than the given time, written with millisecond precision. Failures return
                // null instead of throwing, so callers must check for null.
                return Session.GetEntityListByWhere<Sp_pddItem>("upload_state != 0 and uploadTime <'" + endUploadedTime.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'", null);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 添加一次上传过的信息
        /// </summary>
        /// <param name="uploadinfo">上传信息</param>
        public void InsertPddUploadInfo(Pdd_uploadInfo uploadinfo)
        {
            Session.Insert<Pdd_uploadInfo>(uploadinfo);
        }

        /// <summary>
        /// 根据唯一值查询信息
        /// </summary>
        /// <param name="shopid">店铺id</param>
        /// <param name="sysID">系统id</param>
        /// <param name="itemOnlineKey">ㄧ批次的唯一值</param>
        /// <returns></returns>
        public IList<Pdd_uploadInfo> GetUploadInfoList(int shopid, string sysID, string itemOnlineKey)
        {
            // All three values must match; shopid is an int concatenated directly, while the two
            // text values go through EscapeSql.
            string sqlStr = "shopid = " + shopid + " and sysid = '" + EscapeSql(sysID) + "' and itemonlinekey = '" + EscapeSql(itemOnlineKey) + "'";
            return Session.GetEntityListByWhere<Pdd_uploadInfo>(sqlStr, null);
        }

        /// <summary>
        /// 插入或更新类目
        /// </summary>
        /// <param name="pddItemList"></param>
        /// <param name="isDel"></param>
        public void GetCategory(IList<Sp_pddCategory> pddItemList, int isDel, string remark, int shopType)
        {
            // A null or empty list does nothing, so no existing categories are deleted. isDel 1
            // clears every category for this remark and shopType before inserting; any other value
            // deletes only rows with the same keys and name, making the insert a replace per
            // category.
            if (pddItemList != null && pddItemList.Count > 0)
            {
                if (isDel == 1)
                {
                    Session.DeleteByWhere<Sp_pddCategory>("1=1 and remark={0} and shopType = {1}", new object[] { remark, shopType });
                }
                else
                {
                    foreach (var item in pddItemList)
                    {
                        Session.DeleteByWhere<Sp_pddCategory>("keys={0} and name={1} and remark={2} and shopType = {3} ", new object[] { item.keys, item.name, remark, shopType });
                    }
                }
                Session.InsertList<Sp_pddCategory>(pddItemList);
            }
        }

        public int getCategoryCountByParentKey(int parentKey, string remark, int shopType)
        {
            int count=0;
            try
            {
                 // parentKey is passed as text in the argument array. -1 marks a failed query, so
                 // callers can tell it apart from a real count of 0.
                 count = Session.GetCount("select id from Sp_pddCategory where parentKey = {0} and remark={1} and shopType = {2}", new object[] { parentKey.ToString(),remark,shopType });

            }
            catch (Exception e)
            {
                return -1;
            }
            return count;
        }


        public IList<Sp_pddCategory> getCategoryItemByParentKey(int parentKey, string remark, int shopType)
        {
            // parentKey, remark and shopType must all match.
            return Session.GetEntityListByWhere<Sp_pddCategory>("parentKey = {0} and remark={1} and shopType = {2}", new object[] { parentKey, remark, shopType });
        }

        public IList<Sp_pddCategory> getCategoryItemByName(string name)
        {
            // Only categories that already have a non-empty nameTranslate are returned.
            return Session.GetEntityListByWhere<Sp_pddCategory>("name = {0} and nameTranslate!=''", new object[] { name });
        }

        /// <summary>
        /// 插入或更新模板
        /// </summary>
        /// <param name="pddItemList"></param>
        /// <param name="isDel"></param>
        public void getTemplate(IList<Pdd_template> pddItemList, int isDel, string siteNo, int shopType)
        {
            if (pddItemList != null && pddItemList.Count > 0)
            {
                // The first element's Shopid scopes the delete for the whole list, and the delete
                // runs only for isDel 1 with a non-zero Shopid; a failed delete is ignored and the
                // list is still inserted.
                if (isDel == 1 && pddItemList[0].Shopid != 0)
                {
                    try
                    {
                        Session.DeleteByWhere<Pdd_template>("1=1 and shopid={0} and remark={1} and shopType = {2}", new object[] { pddItemList[0].Shopid, siteNo, shopType });

                    }
                    catch (Exception e)
                    {
                    }
                }

                Session.InsertList<Pdd_template>(pddItemList);
            }
        }

        public int getTemplateCountByShop(int shopId, string siteNo, int shopType)
        {
            int count = 0;
            try
            {
                // -1 on failure, as in getCategoryCountByParentKey.
                count = Session.GetCount("select id from Pdd_template where shopid = {0} and remark={1} and shopType = {2}", new object[] { shopId.ToString(),siteNo,shopType });

            }
            catch (Exception e)
            {
                return -1;
            }
            return count;
        }


        public IList<Pdd_template> getTemplateByShop(int shopId, string siteNo, int shopType)
        {
            return Session.GetEntityListByWhere<Pdd_template>("shopid = {0} and remark={1} and shopType = {2}", new object[] { shopId, siteNo, shopType });
        }


        public Sp_discount insertDiscount(Sp_discount item)
        {
            return Session.Insert<Sp_discount>(item);
        }

       
        
        /// <summary>
        /// 插入或更新优惠券
        /// </summary>
        /// <param name="pddItemList"></param>
        /// <param name="isDel"></param>
        public void getDiscount(IList<Sp_discount> pddItemList, int isDel, string siteNo, int shopType)
        {
            if (pddItemList != null && pddItemList.Count > 0)
            {
                // As in getTemplate, the first element's Shopid scopes the delete, but only by
                // shop: siteNo and shopType do not narrow it, so all discounts of that shop are
                // replaced.
                if (isDel == 1 && pddItemList[0].Shopid != 0)
                {
                    try
                    {
                        Session.DeleteByWhere<Sp_discount>("1=1 and shopid={0}", new object[] { pddItemList[0].Shopid});

                    }
                    catch (Exception e)
                    {
                    }
                }

                Session.InsertList<Sp_discount>(pddItemList);
            }
        }

        public int getDiscountCountByShop(int shopId, string siteNo, int shopType)
        {
            int count = 0;
            try
            {
                // Counts only discounts whose end_time is later than the database server's current
                // time; siteNo and shopType do not affect the count. -1 marks a failed query.
                count = Session.GetCount("select id from Sp_discount where shopid = {0} and end_time > getdate() ", new object[] { shopId.ToString()});

            }
            catch (Exception e)
            {
                return -1;
            }
            return count;
        }

        public IList<Sp_discount> getDiscountByShop(int shopId, string discountId, int shopType)
        {
            // A non-empty discountId narrows the result to that discount; either way only
            // unexpired rows come back, highest id first.
            if (!string.IsNullOrEmpty(discountId)) {
                return Session.GetEntityListByWhere<Sp_discount>("shopid = {0} and discount_id= {1} and end_time > getdate() order by id desc", new object[] { shopId, discountId });
            }
            return Session.GetEntityListByWhere<Sp_discount>("shopid = {0} and end_time > getdate() order by id desc", new object[] { shopId});
        }


        /// <summary>
        /// 获取所有本地图片
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllPicByLocal() {
            // Takes up to 2000 newest SKU thumbnail URLs and 2000 newest image URLs whose length
            // is not 32, merges them with UNION, which drops duplicate itemid and URL pairs, and
            // attaches the item's shopID. URLs listed in sp_FailLocalPic are excluded, and the
            // conditions on b in the where clause drop rows with no matching item, so only items
            // with upload_state 0 and merchant_id above 99 remain. Results run from the highest
            // item id down.
            string sqlStr = @"select a.*,b.shopID from (
    select * from (select top (2000) itemid,thumb_url as picUrl from sp_sku where len(thumb_url) !=32  order by id desc) s
    union
    select * from (select top (2000) itemid,url from sp_img where len(url) !=32 order by id desc) i
    ) a 
    left join sp_pdditem b on a.itemid=b.id
    where a.picurl not in (select imgurl from sp_FailLocalPic)
	and b.upload_state=0 and b.merchant_id>99 
    order by itemid  desc ";
            return Session.GetDataTable(sqlStr, null);
        }

        /// <summary>
        /// 根据本地的图片地址  更新拼多多上图地址
        /// </summary>
        /// <param name="localPicUrl"></param>
        /// <param name="onlinePicUrl"></param>
        public void UpdateLocalToWebPic(string localPicUrl, string onlinePicUrl) {
            // Every SKU thumbnail and every image URL equal to the local path is switched, across
            // all items; the two updates are separate statements run on separate Session objects.
            string sqlSku = "update sp_sku set thumb_url='" + EscapeSql(onlinePicUrl) + "' where thumb_url='" + EscapeSql(localPicUrl) + "'";
            string sqlImg = "update sp_img set url='" + EscapeSql(onlinePicUrl) + "' where url='" + EscapeSql(localPicUrl) + "'";
            Session.ExecuteNonQuery(sqlSku);
            Session.ExecuteNonQuery(sqlImg);
        }

        public void InsertFailLocalPic(Sp_FailLocalPic failLocalPic) {
            Session.Insert<Sp_FailLocalPic>(failLocalPic);
        }

        private static string EscapeSql(object value)
        {
            // Doubles single quotes so the text stays inside a SQL string literal, e.g. it's
            // becomes it''s; null returns null, which concatenation and string.Format render as
            // empty text.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

    }
}
