/*
 * Extends the Taobao shop service with finding a local shop by an account string.
 */
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Business.IService.Shop
{
    /// <summary>
    /// Implemented by ShopAlibabaService.
    /// </summary>
    internal interface IShopAlibabaService : Renrafen.ToolBox.IService.IShopTaobaoService
    {
        Sys_shop GetShopBySysIdAndAcount(string acount);
    }
}
