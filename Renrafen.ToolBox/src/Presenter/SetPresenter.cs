/*
 * Loads the settings entity from the service and shows it in a modal view. The view calls OnSave
 * through its Presenter link, which hands the edited entity back to the service.
 */
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Presenter
{
    class SetPresenter : ISetPresenter
    {
        private ISetView _setView = null;
        private ISetService _setService = null;

        public SetPresenter(ISetView setView, ISetService setService)
        {
            _setView = setView;
            _setView.Presenter = this;
            _setService = setService;
        }

        #region ISetPresenter 成员

        public void Start()
        {
            ViewEntity.SetViewEntity setViewEntity = _setService.GetSetViewEntity();
            _setView.ShowUseDialog(setViewEntity);
        }

        #endregion

        #region ISetPresenter 成员


        /// <summary>
        /// No check happens here; the entity from the view goes to the service unchanged.
        /// </summary>
        public void OnSave(ViewEntity.SetViewEntity setViewEntity)
        {
            _setService.SaveSetViewEntity(setViewEntity);
        }

        #endregion
    }
}
