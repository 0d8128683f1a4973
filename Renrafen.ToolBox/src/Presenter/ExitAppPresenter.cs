/*
 * Reads the saved exit settings and, unless the user turned off reminders, asks through
 * ExitAppView, which fills the same ExitAppViewEntity. It then stores the reminder flag and chosen
 * operation back through the set service. A non-zero choice minimizes the main window instead of
 * exiting. The result is -1 when the dialog is declined, and otherwise the SelectOpe value.
 */
using System.Windows.Forms;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.View;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 退出程序：按设置或用户的选择，返回 0 时退出，其它值时不退出
    /// </summary>
    class ExitAppPresenter : IExitAppPresenter
    {
        private ISetService _setService = null;

        public ExitAppPresenter(ISetService setService)
        {
            _setService = setService;
        }

        #region IExitAppPresenter 成员

        public int Start()
        {
            ExitAppViewEntity exitApp = _setService.GetSetViewEntity().ExitApp;
            // When reminders are off, the stored SelectOpe is used without asking.
            if (!exitApp.NoRemindNextTime)
            {
                using (ExitAppView view = new ExitAppView())
                {
                    if (!view.ShowUseDialog(exitApp))
                    {
                        // -1 tells the caller not to exit and to save nothing.
                        return -1;
                    }
                }
                // These values are read from exitApp after the dialog, so what gets saved is
                // whatever the view wrote into that object.
                _setService.NoRemindNextTimeWhenExit = exitApp.NoRemindNextTime;
                _setService.SelectOpeWhenExit = exitApp.SelectOpe;
            }
            if (exitApp.SelectOpe != 0)
            {
                // 最小化主窗口，不退出
                foreach (Form form in Application.OpenForms)
                {
                    // Every open form that implements IMainView is minimized.
                    if (form is IMainView)
                    {
                        form.WindowState = FormWindowState.Minimized;
                    }
                }
            }
            return exitApp.SelectOpe;
        }

        #endregion
    }
}
