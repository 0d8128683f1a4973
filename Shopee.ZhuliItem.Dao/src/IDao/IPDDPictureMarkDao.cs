/*
 * Declares reading one watermark record by id and saving a list of them.
 */
using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.IDao
{
    /// <summary>
    /// 商品水印数据访问
    /// </summary>
    public interface IPDDPictureMarkDao
    {
        Pdd_pictureMark GetSpItem(int id);
        void Save(IList<Pdd_pictureMark> list);
    }
}
