/*
 * Adds InserOrUpdateShop to the inherited CheckShop, and both take a ShopViewEntity.
 */
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 授权码网店的检查与保存
    /// </summary>
    internal interface IShopTaobaoService : IShopService
    {
        void InserOrUpdateShop(ShopViewEntity shop);
    }
}
