/*
 * Its one member, Start, takes no input and returns nothing.
 */
namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 捕获未处理的异常并上传错误报告
    /// </summary>
    internal interface IExceptionPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void Start();
    }
}
