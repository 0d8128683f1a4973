namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// 选择网店平台窗体
    /// </summary>
    internal interface IShopSelectSysView : Renrafen.ToolBox.Common.IViewBase
    {
    }
}
