/*
 * Declares re-uploading one item, or lists of item ids grouped by shop id, and an untyped lookup
 * of an item's goods id.
 */
using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.IPresenter
{
    public interface IRenewUploadPresenter
    {
        string ReUpload(Sp_pddItem pddItem, IList<Sp_sku> skuList, IList<Sp_img> imgList);
        int[] ReUploadItem(Dictionary<int, List<int>> shopidAndItemIdListDic);
        object GetItemGoodId(params object[] parms);
    }
}
