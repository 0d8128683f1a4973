/*
 * Refreshes a shop's subscription data from the server and saves it locally. One instance is
 * created when the type initialises and is reached through Singleton(); its constructor resolves
 * the shop DAO once. DownloadBaseData runs only the order-info step. That step logs in with the
 * shop's stored credentials, queries the user service for the Shopee order service, maps the
 * expiry date and version onto the shop's order fields, and writes the shop back through the DAO.
 */
using Renrafen.ApiClient;
using Renrafen.ApiClient.Request.Login;
using Renrafen.ApiClient.Service;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao.ToolServer;
using System;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Shopee
{
    internal class ShopeeBaseDataService
    {
        private static ShopeeBaseDataService _ShopeeBaseDataService = new ShopeeBaseDataService();
        private IShopDataDao _shopDataDao = null;

        private ShopeeBaseDataService()
        {
            _shopDataDao = ObjectGetter.GetDao<IShopDataDao>();
        }

        public static ShopeeBaseDataService Singleton()
        {
            return _ShopeeBaseDataService;
        }

        /// <summary>
        /// 获取店铺的基础数据，比如订购信息、用户等级信息等等
        /// </summary>
        /// <param name="shop"></param>
        public void DownloadBaseData(Sys_shop shop)
        {
            DownloadOrderInfo(shop);// 读取服务器上的订购信息
        }

        private string LoginDomainName
        {
            get { return AppConfig.GetConfig("AppConfig", "Domain", "Login"); }
        }

        private string ShopeeServiceCode
        {
            get { return "ORDER_Shopee"; }
        }


        #region 订购先关的信息

        //加载订购信息
        private void DownloadOrderInfo(Sys_shop shop)
        {
            //通过登录获取Sequence
            LoginRequest request = new LoginRequest(LoginDomainName);
            request.UserName = shop.Sszgusername;
            // The stored password is decrypted from its Rijndael form and then MD5-hashed. The
            // hash, not the plain text, goes into the login request.
            request.Password = MD5Crypt.Encrypt(RijndaelCrypt.DecryptTo(shop.Password));
            var loginResponse = request.GetResponse();

            if ((loginResponse != null) && loginResponse.IsOk)
            {
                string sequence = loginResponse.Sequence;
                var response = UserService.GetUserService(sequence, ShopeeServiceCode, string.Empty, false);
                if (response != null && response.IsError)
                {
                    if (response.ErrorCode == "1006")
                    {
                        //服务器忙.
                    }
                }
                else if (response != null)
                {
                    shop.OrderDeadLine = DataConvert.ToDateTime(response.ExpiryDate);                    
                    // Days left decide the state. An expiry 2 days ahead gives a TotalDays of
                    // about 2 and state 2, while one 10 days ahead falls through to state 1.
                    if ((shop.OrderDeadLine - DateTime.Now).TotalDays <= 3)
                    {
                        shop.OrderState = 2;
                    }
                    else if (shop.OrderDeadLine > DateTime.Now)
                    {
                        shop.OrderState = 1;
                    }
                    else
                    {
                        shop.OrderState = 0;
                    }
                    shop.OrderVerNum = DataConvert.ToInt(response.VersionNum);

                    // Version 0 is shown as the trial edition and stored as 1. Any other number is
                    // shown as the standard edition and kept as is.
                    if (shop.OrderVerNum == 0)
                    {
                        shop.OrderVer = "试用版";
                        shop.OrderVerNum = 1;
                    }
                    else
                    {
                        shop.OrderVer = "标准版";
                    }
                }
            }
            else if(loginResponse !=null && loginResponse.IsError)
            {
                //账户信息有误.
            }
            // This save runs whatever the login and service results were. After a failed login or
            // a service error, the shop is saved with its order fields unchanged.
            _shopDataDao.InsertOrUpdateShop(shop);//保存订购信息
        }

        #endregion
    }
}
