/*
 * Declares web-page login and cookie capture. Each method returns a string, and the buyer login
 * also hands back pddUserId through an out parameter.
 */
namespace Shopee.Common.IPresenter
{
    /// <summary>
    /// 网页登录与取 cookie
    /// </summary>
    internal interface IPDDWebLoginPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        string ShowCatchWebView(string url);
        string ShowBuyerLoginWebView(out string pddUserId);
        string GetAntiContent(string url);
        string GetPictureTranslateCookie(string url);
        string GetPddPifaCookie(string url);
        string ShowTaobaoLoginWebView(string url, bool r);
        string GetALiAliance(string url);
    }
}
