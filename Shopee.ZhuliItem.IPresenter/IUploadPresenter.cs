/*
 * Declares upload timer setup and start, plus new, old and mixed upload paths for an item with its
 * SKUs and images. One UploadNew overload also reports whether to show a view.
 */
using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.IPresenter
{
    public interface IUploadPresenter
    {
        void InitTimer();
        void TimerStart();
        string UploadNew(Sp_pddItem pddItem, IList<Sp_sku> skuList, IList<Sp_img> imgList);
        string UploadNew(Sp_pddItem pddItem, IList<Sp_sku> skuList, IList<Sp_img> imgList, out bool showView);
        string UploadOld(Sp_pddItem pddItem, IList<Sp_sku> skuList, IList<Sp_img> imgList);
        string UploadMix(Sp_pddItem pddItem, IList<Sp_sku> skuList, IList<Sp_img> imgList);
    }
}
