/*
 * Exposes the start page as a UserControl together with a separate initialise call.
 */
using System.Windows.Forms;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 启动页
    /// </summary>
    internal interface IStartPagePresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        UserControl StartPageView { get; }
        void InitialStartPageView();
    }
}
