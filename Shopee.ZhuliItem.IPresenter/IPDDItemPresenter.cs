/*
 * Declares saving an item with its images, SKUs and optionally its properties, and opening the
 * item or discount editor for an item id.
 */
using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.IPresenter
{
    public interface IPDDItemPresenter
    {
        void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList);
        void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList);
        void EditView(int itemId, string remark, bool isView);
        void EditDiscountView(int itemId, string remark, bool isView);
    }
}
