/*
 * Everything here is keyed by sort id or shop id. ConvertSortToOtherSys returns a list, so one
 * sort may map to several target sorts. GetMaxUploadNumFromUserSortRel returns an int for a pair
 * of sorts.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao.ToolServer
{
    /// <summary>
    /// 产品类目与属性默认值的数据访问，供类目、属性转换使用
    /// </summary>
    internal interface IProductDataDao : Renrafen.ToolBox.Common.IDaoBase
    {
        Sys_productDefaultValue GetProductDefaultValue(int propertyId, string propertyValue);
        Sys_sysSort GetSortById(int sortId);
        IList<Sys_sysSort> ConvertSortToOtherSys(int curSortId, int otherSysId);
        Dictionary<int, string> GetUserSortOfShop(int shopId);
        int GetMaxUploadNumFromUserSortRel(int curSortId, int otherSortId);
    }
}
