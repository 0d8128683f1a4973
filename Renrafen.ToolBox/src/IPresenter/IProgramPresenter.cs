namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by ProgramPresenter.
    /// </summary>
    internal interface IProgramPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void Start(string[] args);
    }
}
