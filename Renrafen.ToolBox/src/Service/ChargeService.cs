/*
 * Chooses which purchase link to show for the user's shops, decides whether a function needs a
 * higher paid version, and asks a server whether the user is on a white list. Shop records come
 * from Tool.ToolServer.ShopData, and each shop's Sysid selects the platform branch. Link values
 * are read from the AppConfig section through fixed keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using System.Net;
using Renrafen.ApiClient;
using Renrafen.ApiClient.Request.Login;
using Renrafen.ApiClient.Response.Login;

namespace Renrafen.ToolBox.Service
{
    class ChargeService : IChargeService, Renrafen.ToolBox.Common.IServiceBase
    {
        /// <summary>
        /// 获取购买链接,使用了连接参数平台判断，默认为淘宝
        /// </summary>
        /// <param name="shopId">0 : 没有选中淘宝店铺，其他则为该淘宝店铺的衣服</param>
        /// <returns></returns>
        public string GetOrderUrl(int shopId)
        {
            // Without a selected or known shop, GetDefaultOrderUrl picks a link from all loaded
            // shops.
            if (shopId <= 0)
                return GetDefaultOrderUrl();
            Sys_shop shop = Tool.ToolServer.ShopData.GetShopById(shopId);
            if (shop == null)
                return GetDefaultOrderUrl();
            //淘宝
            if (shop.Sysid == 1 || shop.Sysid == 11)
            {
                return AppConfig.GetConfig("AppConfig", "Url", "orderTB");
            }
            //阿里
            if (shop.Sysid == 7)
            {
                string url = string.Empty;
                // Shops judged new by isNewUrl read newOrderUrl, others orderUrl; when the
                // configured value is empty or contains the host tested here, a fixed product link
                // replaces it.
                if (isNewUrl(shop))//新电商平台找不到报500问题
                {
                    url = AppConfig.GetConfig("AppConfig", "Alibaba", "newOrderUrl");
                    if (string.IsNullOrEmpty(url) || url.IndexOf("www.shopassist.example") >= 0)
                    {
                        url = "http://pc.1688.com/product/detail.htm?productCode=613LUTB3GuPceKjbBpnSX97ewGGoebjwtIrLlOwpnxE%3D&productType=GROUP";
                    }

                }
                else
                {
                    url = AppConfig.GetConfig("AppConfig", "Alibaba", "orderUrl");
                    if (string.IsNullOrEmpty(url) || url.IndexOf("www.shopassist.example") >= 0)
                    {
                        url = "http://pc.1688.com/product/detail.htm?productCode=cukxfJaWsbDLibcIrJM6yvwdOSDE9pBkPoeqbSjoArY%3D&productType=GROUP";
                    }
                }
                return url;
            }
            // Any other Sysid falls back to the default link.
            return GetDefaultOrderUrl();
        }

        /// <summary>
        /// True when the shop uses the newer Alibaba app key, or when its order deadline is set and
        /// already past; DateTime.MinValue counts as unset, so a shop without a deadline stays on
        /// the old link.
        /// </summary>
        private bool isNewUrl(Sys_shop shop)
        {
            bool r = false;
            if (shop == null)
            {
                r = false;
            }
            else
            {
                if (shop.Appkey == ToolBox.Service.Cache.AlibabaAppInfo.NewAliAppKey)
                {
                    r = true;
                }
                else
                {
                    if (shop.OrderDeadLine < DateTime.Now && shop.OrderDeadLine > DateTime.MinValue)
                    {
                        r = true;
                    }
                    else
                        r = false;
                }
            }
            return r;
        }

        /// <summary>
        /// 授权。
        /// </summary>
        /// <returns></returns>
        private string GetSsSecId(Sys_shop shop)
        {
            // Returns empty when the shop lacks a user name or stored password.
            if (shop == null || string.IsNullOrEmpty(shop.Sszgusername) || string.IsNullOrEmpty(shop.Password))
            {
                return string.Empty;
            }


            try
            {
                string urlTemp = AppConfig.GetConfig("AppConfig", "Domain", "Login");
                LoginRequest loginRequest = new LoginRequest(urlTemp);
                loginRequest.UserName = shop.Sszgusername;
                // The stored password is decrypted with RijndaelCrypt, then hashed with MD5 before
                // it is sent.
                loginRequest.Password = MD5Crypt.Encrypt(RijndaelCrypt.DecryptTo(shop.Password));
                LoginResponse loginResponse = loginRequest.GetResponse();
                // On success the response's Sequence is returned; a failed response or a logged
                // exception yields an empty string.
                if (loginResponse != null && loginResponse.IsOk)//success  
                {
                    //ss登录生产的密匙
                    return loginResponse.Sequence;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            return string.Empty;

        }

        /// <summary>
        /// 需不需要购买更高的版本才能购买，通过购买链接购买之前检测调用
        /// </summary>
        /// <param name="funCode"></param>
        /// <param name="needVerName">还需要购买什么版本</param>
        /// <returns></returns>
        public bool NeedOrderHighVer(string funCode, out string needVerName)
        {
            bool r = true;
            needVerName = "标准版";

            //根据功能码获取功能所在版本
            int funVerNum = GetFunNeedVerNum(funCode, out needVerName);
            //判断是否需要购买

            IList<Sys_shop> shops = ToolBox.Tool.ToolServer.ShopData.GetShops();
            if (shops != null && shops.Count >= 0)
            {
                Sys_shop shop = null;
                for (int i = 0; i < shops.Count; i++)
                {
                    shop = shops[i];
                    // 全部功能，只要有一个好的授权，都判定为false
                    if (funVerNum >= 2 && NowTime < shop.OrderDeadLine && shop.OrderVerNum >= funVerNum)
                    {
                        r = false;
                        break;
                    }
                }
            }
            // Together with the loop, the result is true only when funVerNum is 1 or less and
            // false for any higher level, whatever the shops hold; GetFunNeedVerNum returns 1 on
            // every path, so the call returns true.
            if (funVerNum > 1 && r)
            {
                r = false;
            }

            return r;
        }

        public bool InWhiteList()
        {
            try
            {
                string userList = string.Empty;
                IList<Sys_shop> shops = ToolBox.Tool.ToolServer.ShopData.GetShops();
                if (shops == null || shops.Count <= 0)
                {
                    return false;
                }
                // User names are joined with commas, e.g. shops 'a' and 'b' give 'a,b', and sent
                // in one query.
                for (int i = 0; i < shops.Count; i++)
                {
                    if (i == 0)
                    {
                        userList = shops[i].Username;
                    }
                    else
                    {
                        userList += "," + shops[i].Username;
                    }
                }

                System.Net.WebClient wc = new WebClient();

                string pwdTemp = "YOUR_WHITELIST_PASSWORD";
                string urlTemp = "http://yx.shopassist.example/kfadmin";

                byte[] getData = wc.DownloadData(urlTemp + "/User/Hanlder/IsWhiteListUser.ashx?renrafenPassword=" + pwdTemp + "&userName=" + userList);
                // The UTF-8 response body is read as a boolean; any network or conversion
                // exception is logged and reported as false.
                return DataConvert.ToBoolean(Encoding.UTF8.GetString(getData));
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);

                return false;
            }
        }

        /// <summary>
        /// 默认的购买链接，即当没有选择店铺信息时使用该方法
        /// </summary>
        /// <returns></returns>
        private string GetDefaultOrderUrl()
        {
            // Preference order: any shop with Sysid 1 or 11 uses orderTB, else Sysid 2 uses
            // orderPP, else Sysid 5 uses orderAmazon, else orderTB.
            string orderUrl = AppConfig.GetConfig("AppConfig", "Url", "orderTB");
            bool isHasTB = false;
            bool isHasPP = false;
            bool isHasAmazon = false;
            IList<Sys_shop> shops = ToolBox.Tool.ToolServer.ShopData.GetShops();
            for (int i = 0; i < shops.Count; i++)
            {
                if (shops[i].Sysid == 1 || shops[i].Sysid == 11)
                {
                    isHasTB = true;
                }
                else if (shops[i].Sysid == 2)
                {
                    isHasPP = true;
                }
                else if (shops[i].Sysid == 5)
                {
                    isHasAmazon = true;
                }

            }
            if (isHasTB)
            {
                return orderUrl;
            }
            else if (isHasPP)
            {
                return AppConfig.GetConfig("AppConfig", "Url", "orderPP");
            }
            else if (isHasAmazon)
            {
                return AppConfig.GetConfig("AppConfig", "Url", "orderAmazon");
            }
            return orderUrl;
        }

        /// <summary>
        /// 得到需要的功能对应的CODE对应的最低版本
        /// </summary>
        /// <param name="funCode">code代码</param>
        /// <param name="needVerName">适用用户的版本命名</param>
        /// <returns></returns>
        private int GetFunNeedVerNum(string funCode, out string needVerName)
        {
            // Every path returns level 1 with the name 基础版, including null, empty or
            // whitespace-only codes.
            needVerName = "基础版";
            if (string.IsNullOrEmpty(funCode))
            {
                return 1;
            }
            funCode = funCode.ToUpper().Trim();
            if (string.IsNullOrEmpty(funCode))
            {
                return 1;
            }
            return 1;
        }

        /// <summary>
        /// 得到当前的服务器时间
        /// </summary>
        private DateTime NowTime
        {
            get
            {
                // Local time shifted back by DefaultAlibabaClient.TIME_SPAN; NeedOrderHighVer
                // compares order deadlines against it.
                return DateTime.Now - Alibaba.Api.DefaultAlibabaClient.TIME_SPAN;
            }
        }
    }
}
