/*
 * Contract with one call that takes a channelLogo string and a url string and returns nothing.
 */
namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// 关于窗体
    /// </summary>
    internal interface IAboutView : Renrafen.ToolBox.Common.IViewBase
    {
        void ShowUseDialog(string channelLogo, string url);
    }
}
