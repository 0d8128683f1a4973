/*
 * Declares the single-item edit contract: load an item, its images, SKUs and properties by id, and
 * save them back together; one Save overload leaves out the property list.
 */
using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.IService
{
    /// <summary>
    /// 单个商品编辑服务
    /// </summary>
    public interface IPDDItemService
    {
        Sp_pddItem GetSpItem(int id);
        IList<Sp_img> getImgByItemId(int itemId);
        IList<Sp_sku> getSkuByItemId(int itemId);
        IList<Sp_property> getPropertyByItemId(int itemId);
        void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList);
        void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList);
    }
}
