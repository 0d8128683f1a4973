/*
 * Declares loading one picture-mark record by id and saving a list of records in one call.
 */
using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.IService
{
    /// <summary>
    /// 商品水印服务
    /// </summary>
    public interface IPDDPictureMarkService
    {
        Pdd_pictureMark GetSpItem(int id);
        void Save(IList<Pdd_pictureMark> list);
    }
}
