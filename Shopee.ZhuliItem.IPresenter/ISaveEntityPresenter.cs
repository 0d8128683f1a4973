/*
 * Declares storing one caught entity as an item, given the catch settings, its source link and the
 * multi-shop item map; returns whether it succeeded.
 */
using System.Collections.Generic;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.IPresenter
{
    /// <summary>
    /// 把抓取到的 CatchEntity 存成商品
    /// </summary>
    public interface ISaveEntityPresenter
    {
        bool SaveEntity(CatchEntity entity, PDDCommonProperty commonProperty, string url, Dictionary<int, Sp_pddItem> uploadMoreShopList);
    }
}
