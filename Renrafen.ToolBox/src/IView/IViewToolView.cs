/*
 * Holds its presenter and shows one tool, its sorts as a single string, and a list of product
 * questions.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// 工具详情页
    /// </summary>
    internal interface IViewToolView : Renrafen.ToolBox.Common.IViewBase
    {
        IViewToolPresenter Presenter { get; set; }
        void ShowTool(ToolViewEntity tool, string sorts, IList<ProductAskViewEntity> asks);
    }
}
