/*
 * Builds DefaultAlibabaClientExtend instances for a shop by picking one of two request URLs and
 * resolving the app key, secret key and session. The overloads that take a shop id load the shop
 * through a lazily fetched IShopSetDao and then hand off to the overloads that take a shop. The
 * overloads without a useTransUrl flag pass true, which selects AlibabaAppInfo.RequestUrl. A
 * session is looked up only for a shop whose Sysid is 7; every other case gets an empty session.
 */
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Service.Cache;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Alibaba
{
    internal static class DefaultAlibabaClientFactory
    {
        /// <summary>
        /// Null until the first GetShopById call fetches it from ObjectGetter; later calls reuse
        /// that instance.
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
        public static DefaultAlibabaClientExtend GetClient(string session, bool useTransUrl, Sys_shop shop)
        {
            string alibabaRequestUrl = AlibabaAppInfo.OrdiRequestUrl;
            // True selects RequestUrl and false keeps OrdiRequestUrl; every GetClient overload
            // resolves the URL this way.
            if (useTransUrl)
            {
                alibabaRequestUrl = AlibabaAppInfo.RequestUrl;
            }
            return new DefaultAlibabaClientExtend(
                alibabaRequestUrl,
                AlibabaAppInfo.GetAliAppKey(shop),
                AlibabaAppInfo.GetAliSeckey(shop),
                session,
                "YOUR_ALIBABA_CLIENT_PASSWORD"
                );
        }

        public static DefaultAlibabaClientExtend GetClient(Sys_shop shop, bool useTransUrl)
        {
            string alibabaRequestUrl = AlibabaAppInfo.OrdiRequestUrl;
            if (useTransUrl)
            {
                alibabaRequestUrl = AlibabaAppInfo.RequestUrl;
            }
            // A null shop, or any Sysid other than 7, skips the session lookup and builds the
            // client with an empty session.
            if (shop == null || shop.Sysid != 7)
            {
                return new DefaultAlibabaClientExtend(
                alibabaRequestUrl,
                AlibabaAppInfo.GetAliAppKey(shop),
                AlibabaAppInfo.GetAliSeckey(shop),
                string.Empty,
                "YOUR_ALIBABA_CLIENT_PASSWORD"
                ); 
            }
            // Only shops with Sysid 7 reach this point and get a session from
            // AlibabaSessionGetter.
            string session = AlibabaSessionGetter.GetAlibabaSession(shop);            
            return new DefaultAlibabaClientExtend(
                alibabaRequestUrl,
                AlibabaAppInfo.GetAliAppKey(shop),
                AlibabaAppInfo.GetAliSeckey(shop),
                session,
                "YOUR_ALIBABA_CLIENT_PASSWORD"
                );
        }

        public static DefaultAlibabaClientExtend GetClient(Sys_shop shop)
        {
            return GetClient(shop, true);
        }
        public static DefaultAlibabaClientExtend GetClient(int shopId, bool useTransUrl)
        {
            // For shopId 0 or below, the shop is still loaded, but the explicit-session overload
            // runs with an empty session, so no session lookup happens whatever the shop's Sysid.
            if (shopId <= 0)
            {
                Sys_shop shop = GetShopById(shopId);
                return GetClient(string.Empty, useTransUrl, shop);
            }

            Sys_shop shop2 = GetShopById(shopId);
            return GetClient(shop2, useTransUrl);
        }
        
        /// <summary>
        /// Defaults useTransUrl to true, so the client uses RequestUrl.
        /// </summary>
        public static DefaultAlibabaClientExtend GetClient(int shopId)
        {
            return GetClient(shopId, true);
        }
    }
}
