/*
 * Repeats all seven methods of IPDDWebLoginPresenter with the same signatures and adds a settable
 * property of that type. An implementation can therefore hold one instance and hand each call to
 * it.
 */
using Shopee.Common.IPresenter;

namespace Renrafen.ToolBox.Business.IPresenter.Shop
{
    /// <summary>
    /// Implemented by WebCatchPresenter.
    /// </summary>
    internal interface IWebCatchPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        IPDDWebLoginPresenter PDDWebLoginPresenter { get; set; }
        string ShowCatchWebView(string url);
        string ShowBuyerLoginWebView(out string pddUserId);
        string GetAntiContent(string url);
        string GetPictureTranslateCookie(string url);
        string GetPddPifaCookie(string url);
        string ShowTaobaoLoginWebView(string url, bool r);
        string GetALiAliance(string url);
    }
}
