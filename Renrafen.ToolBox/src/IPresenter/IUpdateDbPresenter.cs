namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by UpdateDbPresenter.
    /// </summary>
    internal interface IUpdateDbPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void UpdateDb();
        void RepaireDbSchema();
    }
}
