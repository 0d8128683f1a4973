/*
 * Presenter contract that checks whether a tool is loaded and creates its view by tool code.
 */
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.IPresenter
{
    internal interface IAssemblyLoaderPresenter : IPresenterBase
    {
        bool IsLoaded(string toolCode);
        ToolViewBase GetToolView(string toolCode);
    }
}
