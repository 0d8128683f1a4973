/*
 * Holds its presenter and shows a modal-style dialog filled from one SetViewEntity.
 */
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// 设置窗体
    /// </summary>
    internal interface ISetView : Renrafen.ToolBox.Common.IViewBase
    {
        ISetPresenter Presenter { get; set; }
        void ShowUseDialog(SetViewEntity setViewEntity);
    }
}
