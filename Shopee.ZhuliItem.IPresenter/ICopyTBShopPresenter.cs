/*
 * Declares copying Taobao items keyed by item id, each with its own catch settings; it returns a
 * failure count.
 */
using System.Collections.Generic;
using Shopee.ZhuliItem.Common;

namespace Shopee.ZhuliItem.IPresenter
{
    /// <summary>
    /// 复制淘宝店铺：按宝贝链接抓取并保存
    /// </summary>
    public interface ICopyTBShopPresenter
    {
        int CopyTBShop(Dictionary<string, PDDCommonProperty> dicItemonlinekeyAndCommon);
    }
}
