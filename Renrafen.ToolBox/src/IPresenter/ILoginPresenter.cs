/*
 * Its one method, LoginUseForm, takes no arguments, so the credentials are not passed in by the
 * caller.
 */
namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 登录，返回是否登录成功
    /// </summary>
    internal interface ILoginPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        bool LoginUseForm();
    }
}
