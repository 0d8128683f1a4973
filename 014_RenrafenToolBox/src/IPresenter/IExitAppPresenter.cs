namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 退出程序
    /// </summary>
    internal interface IExitAppPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        int Start();
    }
}
