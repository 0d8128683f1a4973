/*
 * Shows the password-change dialog and passes what the user enters to the password service. The
 * dialog is created on first use, linked back to this presenter, and the same instance is shown
 * again on later calls to Start.
 */
using System.Windows.Forms;
using Renrafen.ToolBox.Business.IPresenter;
using Renrafen.ToolBox.Business.IService;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Business.Presenter
{
    class PwdPresenter : IPwdPresenter
    {
        private IPwdService _service = null;
        private View.PwdView _view = null;
        private View.PwdView View
        {
            get
            {
                if (_view == null)
                {
                    _view = new View.PwdView();
                    _view.Presenter = this;
                }
                
                return _view;
            }
        }

        public PwdPresenter(IPwdService service)
        {
            _service = service;
        }
        
        #region IChangePwdPresenter 成员

        public void Start()
        {
            View.ShowDialog();
        }

        #endregion

        #region IChangePwdPresenter 成员


        /// <summary>
        /// Returns the service's verdict and fills msg with its text, so the dialog can show why a
        /// save was refused.
        /// </summary>
        public bool OnSave(string oldPwd, string newPwd1, string newPwd2,out string msg)
        {
            return _service.Save(oldPwd, newPwd1, newPwd2,out msg);
        }

        #endregion
    }
}
