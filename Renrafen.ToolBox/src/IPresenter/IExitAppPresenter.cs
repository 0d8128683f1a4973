namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 退出程序：0 为继续退出，其它为取消
    /// </summary>
    internal interface IExitAppPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        int Start();
    }
}
