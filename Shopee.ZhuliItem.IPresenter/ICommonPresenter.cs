/*
 * Declares shared catch helpers: setting an item's category and properties, picking among several
 * shops, resizing a local image for a shop, starting and stopping the picture download thread, and
 * message boxes and window checks by caption.
 */
using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.IPresenter
{
    public interface ICommonPresenter
    {
        void SetCatAndProperty(Sp_pddItem pddItem, int shopType, Dictionary<string, string> dicProp);
        int SetMultiShopRandom(List<CatchAllot> _shopList);
        List<CatchAllot> GetMultiShopList(List<string> urlList);
        string ImgChangeSizeLocalV2(string file, int shopId, bool isTry = true);
        void StopThread();
        void StarDownPicThread();
        void MessageShow(string text, string caption = "提示");
        bool Activate(string caption);
        bool IsExist(string caption);
        bool IsActive(string caption);
    }
}
