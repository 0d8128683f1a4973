/*
 * Declares reading one watermark record by id and saving a list of them.
 */
using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.IPresenter
{
    public interface IPDDPictureMarkPresenter
    {
        Pdd_pictureMark GetSpItem(int id);
        void Save(IList<Pdd_pictureMark> list);
    }
}
