/*
 * One call that returns true or false for the user's upgrade choice.
 */
namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// 工具箱升级提示窗体，返回用户是否选择升级
    /// </summary>
    internal interface IUpgradeToolBoxView : Renrafen.ToolBox.Common.IViewBase
    {
        bool ShowUseDialog();
    }
}
