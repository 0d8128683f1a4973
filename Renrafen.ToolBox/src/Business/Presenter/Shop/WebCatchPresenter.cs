/*
 * Passes web-view and cookie requests on to an IPDDWebLoginPresenter. Each public method forwards
 * its arguments and returns the result unchanged. The target presenter is resolved lazily through
 * ObjectGetter the first time any of these methods runs.
 */
using Renrafen.ToolBox.Business.IPresenter.Shop;
using Shopee.Common.IPresenter;
using Renrafen.ToolBox.Common;
using System.Windows.Forms;
using Renrafen.ToolBox.Business.View;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Business.Presenter.Shop
{
    class WebCatchPresenter : IWebCatchPresenter
    {
        IPDDWebLoginPresenter _PDDWebLoginPresenter;
        IShopTaobaoService _shopTaobaoService = null;
        public WebCatchPresenter(IShopTaobaoService shopTaobaoService) 
        {
            _shopTaobaoService = shopTaobaoService;
        }
        /// <summary>
        /// Resolves the presenter on the first get. Assigning a value through the setter replaces
        /// the resolved one, and assigning null makes the next get resolve it again.
        /// </summary>
        public IPDDWebLoginPresenter PDDWebLoginPresenter
        {
            get
            {
                if (_PDDWebLoginPresenter == null)
                {                    
                    _PDDWebLoginPresenter = ObjectGetter.GetPresenter<IPDDWebLoginPresenter>();
                }
                return _PDDWebLoginPresenter;
            }
            set
            {
                _PDDWebLoginPresenter = value;
            }
        }
        public string ShowCatchWebView(string url)
        {
            return this.PDDWebLoginPresenter.ShowCatchWebView(url); 
        }

        /// <summary>
        /// pddUserId is filled by the forwarded call; this method adds nothing to it.
        /// </summary>
        public string ShowBuyerLoginWebView(out string pddUserId) 
        {
            return this.PDDWebLoginPresenter.ShowBuyerLoginWebView(out pddUserId); 
        }

        public string GetAntiContent(string url)
        {
            return this.PDDWebLoginPresenter.GetAntiContent(url);
        }
        public string GetPictureTranslateCookie(string url)
        {
            return this.PDDWebLoginPresenter.GetPictureTranslateCookie(url);
        }
        public string GetPddPifaCookie(string url)
        {
            return this.PDDWebLoginPresenter.GetPddPifaCookie(url);
        }
        public string ShowTaobaoLoginWebView(string url, bool r)
        {
            return this.PDDWebLoginPresenter.ShowTaobaoLoginWebView(url, r);
        }
        public string GetALiAliance(string url)
        {
            return this.PDDWebLoginPresenter.GetALiAliance(url);
        }
    }
}
