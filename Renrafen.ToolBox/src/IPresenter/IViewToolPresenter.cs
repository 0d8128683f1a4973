/*
 * Shows one tool in a UserControl after Start is given its code. OnOpenTool and OnSuggest act on a
 * tool passed by code and name.
 */
using System.Windows.Forms;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by ViewToolPresenter.
    /// </summary>
    internal interface IViewToolPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        UserControl View { get; }
        void Start(string toolCode);
        void OnOpenTool(string toolCode, string toolName);
        void OnSuggest(string toolCode, string toolName);
    }
}
