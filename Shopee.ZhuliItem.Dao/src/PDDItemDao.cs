/*
 * Reads a product item and its images, SKUs and custom properties by item id, and saves them
 * together. Save first upserts the item, then uses the id it gets back to stamp each child row and
 * replace that item's stored rows of the same kind. A child list that is null or empty is skipped,
 * so rows already stored for it stay as they were.
 */
using Renrafen.ToolBox.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IDao;
using System.Collections.Generic;
using Renrafen.DataUtil;
namespace Shopee.ZhuliItem.Dao
{
    public class PDDItemDao : CommonBaseDao, IPDDItemDao
    {
        public Sp_pddItem GetSpItem(int id)
        {
            return Session.GetFristEntityByWhere<Sp_pddItem>("id={0}", id);
        }

        public IList<Sp_img> getImgByItemId(int itemId) {
            // Images come back grouped by type and, within each type, ordered by priority.
            return Session.GetEntityListByWhere<Sp_img>("itemid = " 
                + itemId + " order by type asc, priority asc");
        }
        public IList<Sp_sku> getSkuByItemId(int itemId) {
            return Session.GetEntityListByWhere<Sp_sku>("itemid = " + itemId + " order by id asc");
        }

        public IList<Sp_property> getPropertyByItemId(int itemId) {
            return Session.GetEntityListByWhere<Sp_property>("itemid = " + itemId + " order by id asc");
        }

        public void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList) {
            // Passing null for the property list leaves any stored properties of the item
            // untouched.
            Save(item,imgList,skuList,null);
        }

        public void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList,IList<Sp_property> propertyList) {
            // The returned entity's Id is used for the child rows below, so this must run before
            // they are written.
            Sp_pddItem tmpItem = Session.InsertOrUpdateByKey<Sp_pddItem>(item);
            //保存图片属性
            if (imgList != null && imgList.Count > 0) {
                foreach (Sp_img img in imgList) {
                    img.Itemid = tmpItem.Id;
                }
                // Deleting before inserting makes the list replace the stored rows instead of
                // adding to them: an item with 3 stored images saved with 2 ends up with exactly
                // 2.
                Session.DeleteByWhere<Sp_img>("itemid = " + tmpItem.Id);
                Session.InsertList<Sp_img>(imgList);
            }
            //保存SKU属性
            if (skuList != null && skuList.Count > 0) {
                foreach (Sp_sku sku in skuList) {
                    sku.Itemid = tmpItem.Id;
                }
                Session.DeleteByWhere<Sp_sku>("itemid = " + tmpItem.Id);
                Session.InsertList<Sp_sku>(skuList);
            }

            //保存自定义属性
            if (propertyList != null && propertyList.Count > 0) {
                foreach (Sp_property property in propertyList) {
                    property.Itemid = tmpItem.Id;
                }
                Session.DeleteByWhere<Sp_property>("itemid = " + tmpItem.Id);
                Session.InsertList<Sp_property>(propertyList);
            }
        }
    }
}
