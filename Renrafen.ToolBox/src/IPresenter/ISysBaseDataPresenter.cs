/*
 * Its only member is Start, which takes no arguments and returns nothing.
 */
namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 下载系统基础数据
    /// </summary>
    internal interface ISysBaseDataPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void Start();
    }
}
