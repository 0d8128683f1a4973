/*
 * OnSave receives a SetViewEntity, the same type that ISetService gets and saves.
 */
namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by SetPresenter.
    /// </summary>
    internal interface ISetPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void Start();
        void OnSave(ViewEntity.SetViewEntity setViewEntity);
    }
}
