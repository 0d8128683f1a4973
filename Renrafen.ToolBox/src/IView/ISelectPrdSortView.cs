/*
 * Both dialog calls return an int sort number; the newer one also takes a shop id alongside the
 * system id.
 */
using Renrafen.ToolBox.IPresenter;

namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// 选择产品类目窗体，返回选中的类目编号
    /// </summary>
    internal interface ISelectPrdSortView : Renrafen.ToolBox.Common.IViewBase
    {
        ISelectPrdSortPresenter Presenter { get; set; }
        int ShowUseDialog(int sysId);
        int ShowUseDialogNew(int sysId, int shopId);
    }
}
