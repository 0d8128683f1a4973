namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 授权码网店的添加与编辑
    /// </summary>
    internal interface IShopTaobaoPresenter : IShopPresenter
    {
    }
}
