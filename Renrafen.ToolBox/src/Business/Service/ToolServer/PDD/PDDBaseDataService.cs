/*
 * Refreshes a shop's order-service subscription. It logs in with the shop's stored credentials,
 * queries the user service for code "ORDER_PDD", and maps the expiry date and version number onto
 * the shop's OrderDeadLine, OrderState, OrderVerNum and OrderVer. DownloadBaseData is the public
 * entry point. The shop is saved through IShopDataDao at the end of every call, so if login fails
 * or the service query returns an error, it is persisted with those fields as they were.
 */
using System;
using System.Data.Common;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Service.Cache;
using Renrafen.ApiClient.Request.Login;
using Renrafen.ApiClient.Service;

namespace Renrafen.ToolBox.Business.Service.ToolServer.PDD
{
    /// <summary>
    /// 基础数据服务
    /// </summary>
    class PDDBaseDataService
    {
        private IShopDataDao _shopDataDao = null;
        /// <summary>
        /// Created eagerly when the class is first used; the constructor is private, so Singleton
        /// returns this one shared instance.
        /// </summary>
        private static PDDBaseDataService _pddBaseDataService = new PDDBaseDataService();

        /// <summary>
        /// 构造函数
        /// </summary>
        PDDBaseDataService()
        {
            // The DAO is resolved once here and shared by every call on the singleton.
            _shopDataDao = ObjectGetter.GetDao<IShopDataDao>();
        }

        /// <summary>
        /// 单实例
        /// </summary>
        /// <returns></returns>
        public static PDDBaseDataService Singleton()
        {
            return _pddBaseDataService;
        }

        /// <summary>
        /// 下载基础数据
        /// </summary>
        /// <param name="shop"></param>
        public void DownloadBaseData(Sys_shop shop)
        {
            //获取订购信息
            DownloadOrderInfo(shop);
        }

        /// <summary>
        /// Read from the "AppConfig/Domain/Login" configuration entry on each access.
        /// </summary>
        string LoginDomainName
        {
            get
            {
                return AppConfig.GetConfig("AppConfig", "Domain", "Login");
            }
        }

        string PDDServiceCode
        {
            get
            {
                return "ORDER_PDD";
            }
        }

        #region ..订单服务的订购信息下载
        /// <summary>
        /// 订单服务的订购信息下载
        /// </summary>
        /// <param name="shop"></param>
        private void DownloadOrderInfo(Sys_shop shop)
        {
            //登录
            LoginRequest loginRequest = new LoginRequest(LoginDomainName);
            loginRequest.UserName = shop.Sszgusername;
            // The stored password is first passed through RijndaelCrypt.DecryptTo, then through
            // MD5Crypt.Encrypt, before being sent with the login.
            loginRequest.Password =
                CommonUtil.MD5Crypt.Encrypt(CommonUtil.RijndaelCrypt.DecryptTo(shop.Password)); 

            var loginResponse = loginRequest.GetResponse();
            if (loginResponse != null && loginResponse.IsOk)
            {
                //获取订购信息
                string sessiong = loginResponse.Sequence;
                // The login response's Sequence serves as the session for the subscription query.
                var serViceResponse = UserService.GetUserService(sessiong, PDDServiceCode, string.Empty, false);
                if (serViceResponse != null && serViceResponse.IsError)
                {
                    // Neither error code branch changes the shop; it is saved unchanged below.
                    if (serViceResponse.ErrorCode == "1006")
                    { 
                        //无服务信息
                    }
                    else 
                    { 
                        //网络连接失败
                    }
                }
                else if(serViceResponse != null)//有订单服务
                {
                    //服务截止日期
                    shop.OrderDeadLine = CommonUtil.DataConvert.ToDateTime(serViceResponse.ExpiryDate);
                    //服务状态
                    if ((shop.OrderDeadLine - System.DateTime.Now).TotalDays <= 3)
                    {
                        // This test is checked before the expiry test, so a deadline 2 days ahead
                        // yields 2, while one 10 days ahead falls through to state 1.
                        shop.OrderState = 2;//剩余服务期三天之内
                    }
                    else if(shop.OrderDeadLine > System.DateTime.Now)
                    {
                        shop.OrderState = 1;//有效；
                    }
                    else
                    {
                        //失效
                        shop.OrderState = 0;
                    }
                    
                    // A version number of 0 is recorded as the trial edition and stored as 1; any
                    // other value is recorded as the standard edition and kept as is.
                    shop.OrderVerNum = CommonUtil.DataConvert.ToInt(serViceResponse.VersionNum);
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
            else if (loginResponse != null && loginResponse.IsError)
            {
                //登录错误
            }

            // Reached on every path, including a failed login or an error from the service query.
            _shopDataDao.InsertOrUpdateShop(shop);
        }
        #endregion
    }
}
