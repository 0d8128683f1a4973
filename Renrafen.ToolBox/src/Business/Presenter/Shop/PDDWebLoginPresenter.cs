using System.Text.RegularExpressions;
using Renrafen.ToolBox.Business.View;
using Shopee.Common.IPresenter;

namespace Renrafen.ToolBox.Business.Presenter.Shop
{
    /// <summary>
    /// 网页登录：在浏览器窗口中登录拼多多、淘宝等网站，取回页面的 cookie，或用户找到的商品网址
    /// </summary>
    class PDDWebLoginPresenter : IPDDWebLoginPresenter
    {
        /// <summary>
        /// 拼多多买家登录页
        /// </summary>
        private const string PDD_BUYER_LOGIN_URL = "https://mobile.yangkeduo.com/login.html";

        /// <summary>
        /// 用户打开要采集的商品页面后点“完成”，返回该页面的网址；取消时为空
        /// </summary>
        public string ShowCatchWebView(string url)
        {
            // Cancelling or closing the dialog gives an empty string instead of the page address.
            WebLoginView view = new WebLoginView();
            if (!view.ShowUseDialog("采集商品", "打开要采集的商品页面后点“完成”", url))
            {
                return string.Empty;
            }
            return view.CurrentUrl;
        }

        /// <summary>
        /// 拼多多买家登录，返回 cookie，pddUserId 取 cookie 中的 pdd_user_id
        /// </summary>
        public string ShowBuyerLoginWebView(out string pddUserId)
        {
            pddUserId = string.Empty;
            string cookie = LoginAndGetCookie("拼多多登录", PDD_BUYER_LOGIN_URL);
            // The id is the text up to the next semicolon. For example, "pdd_user_id=123; a=1"
            // gives "123". With no match, such as after a cancelled login with an empty cookie,
            // pddUserId stays empty.
            Match match = Regex.Match(cookie, @"pdd_user_id=([^;]*)");
            if (match.Success)
            {
                pddUserId = match.Groups[1].Value.Trim();
            }
            return cookie;
        }

        /// <summary>
        /// 拼多多页面脚本算出的 anti-content；这里的浏览器不运行页面脚本，没有可取的值
        /// </summary>
        public string GetAntiContent(string url)
        {
            return string.Empty;
        }

        public string GetPictureTranslateCookie(string url)
        {
            return LoginAndGetCookie("图片翻译登录", url);
        }

        public string GetPddPifaCookie(string url)
        {
            return LoginAndGetCookie("拼多多批发登录", url);
        }

        public string ShowTaobaoLoginWebView(string url, bool r)
        {
            return LoginAndGetCookie("淘宝登录", url);
        }

        public string GetALiAliance(string url)
        {
            return LoginAndGetCookie("阿里巴巴登录", url);
        }

        /// <summary>
        /// 登录后点“完成”，返回页面的 cookie；取消时为空
        /// </summary>
        private string LoginAndGetCookie(string title, string url)
        {
            WebLoginView view = new WebLoginView();
            if (!view.ShowUseDialog(title, "登录完成后点“完成”", url))
            {
                return string.Empty;
            }
            // A null cookie becomes an empty string, so callers get empty both on cancel and when
            // the page has no cookie.
            return view.Cookie ?? string.Empty;
        }
    }
}
