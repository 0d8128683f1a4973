namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by UpgradeToolBoxPresenter.
    /// </summary>
    internal interface IUpgradeToolBoxPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        bool Start();
    }
}
