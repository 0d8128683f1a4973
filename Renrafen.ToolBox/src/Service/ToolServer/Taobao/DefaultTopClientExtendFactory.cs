/*
 * Builds TOP clients for a given shop. It looks up the shop through a lazily fetched DAO, obtains
 * its authorization context, and encodes the session. It also chooses between the plain and the
 * image endpoint. The time-based password is computed once per client and used both inside the
 * encoded session and as the client's proxy password.
 */
using System;
using System.Text;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Service.Cache;
using Top.Api;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    /// <summary>
    /// 按店铺生成淘宝接口客户端：授权码取自 TopContexGetter（未授权时由它弹出授权窗口），
    /// 与验证授权时一样，以 授权码+服务器密码 的十六进制作为 session 经转发服务器调用。
    /// </summary>
    internal static class DefaultTopClientExtendFactory
    {
        /// <summary>
        /// The DAO is fetched on first use and then cached in this static field for every later
        /// call.
        /// </summary>
        private static IShopSetDao _shopSetDao = null;

        private static Sys_shop GetShopById(int shopId)
        {
            if (_shopSetDao == null)
            {
                _shopSetDao = ObjectGetter.GetDao<IShopSetDao>();
            }
            return _shopSetDao.GetShopById(shopId);
        }

        /// <summary>
        /// shopId 小于等于 0 时生成不带授权码的客户端（只能调用不需授权的接口）；
        /// needImg 为 true 时经图片转发服务器调用
        /// </summary>
        public static DefaultTopClientExtend GetTopClient(int shopId, bool needR2Right = false, bool needW2Right = false, bool needImg = false)
        {
            // The password is computed once here so that the session value and the constructor
            // argument below use the same minute count.
            string password = GetSszgpassword();
            string sessionKey = string.Empty;
            // A shopId of zero or less, a missing shop, or a context without a session key all
            // leave sessionKey empty.
            if (shopId > 0)
            {
                Sys_shop shop = GetShopById(shopId);
                if (shop != null)
                {
                    TopContext context = TopContexGetter.GetTopContext(shop, needR2Right, needW2Right);
                    if (context != null && !string.IsNullOrEmpty(context.SessionKey))
                    {
                        // The session key and the password are joined, UTF-8 encoded, and written
                        // as hex.
                        sessionKey = Base16.Byte2HEX(Encoding.UTF8.GetBytes(context.SessionKey + password));
                    }
                }
            }
            // Only the endpoint changes with needImg; the app key and app secret are the same for
            // both.
            string url = needImg ? TaobaoAppInfo.TOP_REST_TRANS_URL : TaobaoAppInfo.TOP_REST_URL;
            return new DefaultTopClientExtend(url, TaobaoAppInfo.TbAppKey, TaobaoAppInfo.TbAppSecret, password, sessionKey);
        }

        /// <summary>
        /// 服务器密码（随当天分钟数变化），与 TopContexGetter 中的相同
        /// </summary>
        private static string GetSszgpassword()
        {
            string prevPassword = "YOUR_SERVER_PASSWORD_PREFIX";
            // Formatting today's date and parsing it back yields midnight of the current day.
            string tStr = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            DateTime dt = DateTime.Parse(tStr);
            TimeSpan ts = DateTime.Now.Subtract(dt);
            // TotalMinutes is a double, so fractions appear in the string. For example, exactly
            // 08:15:30 gives 495.5. The value changes from one call to the next.
            return prevPassword + ts.TotalMinutes;
        }
    }
}
