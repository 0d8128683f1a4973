/*
 * CheckShop takes a ShopViewEntity and returns a string. IShopTaobaoService extends this contract.
 */
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 按平台检查网店设置，返回错误信息，正常时为空
    /// </summary>
    internal interface IShopService : Renrafen.ToolBox.Common.IServiceBase
    {
        string CheckShop(ShopViewEntity shop);
    }
}
