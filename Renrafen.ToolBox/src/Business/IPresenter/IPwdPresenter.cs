/*
 * Presenter for changing the password. OnSave takes the old password and the new one entered
 * twice, and reports back through msg.
 */
namespace Renrafen.ToolBox.Business.IPresenter
{
    /// <summary>
    /// Implemented by PwdPresenter.
    /// </summary>
    internal interface IPwdPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void Start();
        bool OnSave(string oldPwd, string newPwd1, string newPwd2, out string msg);
    }
}
