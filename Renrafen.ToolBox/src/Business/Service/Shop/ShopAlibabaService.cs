/*
 * Validates an Alibaba shop's settings in layers: the common shop fields, then the authorization
 * code and its expiry, then whether the member holds a service subscription in an active state,
 * queried through the Alibaba API. CheckShop runs CheckDefault and then CheckAlibabaShop, which
 * delegates to CheckAlibabaShopApp. That calls the parameterless GetNewOrderInfo, which probes a
 * series of service-end dates through the overload that sends the request. Errors return as
 * message strings while SetErrInfo attaches them to the shop view entity, and a successful lookup
 * writes the deadline, version and order state onto the same entity.
 */
using Alibaba.Api;
using Alibaba.Api.Request;
using Alibaba.Api.Response;
using AlibabaSdk.Domain.AppExpireGet;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.IService.Shop;
using Renrafen.ToolBox.Service.Cache;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Service;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using System;
using System.Collections.Generic;

namespace Renrafen.ToolBox.Business.Service.Shop
{
    internal class ShopAlibabaService : ShopService,IShopAlibabaService
    {
        private IShopSetDao _shopSetDao;

        public ShopAlibabaService(IShopSetDao shopSetDao)
            : base(shopSetDao)
        {
            _shopSetDao = shopSetDao;
        }
        public string CheckShop(ShopViewEntity shop)
        {
            string errSummary = CheckDefault(shop);
            if (!string.IsNullOrEmpty(errSummary))
            {
                return errSummary;
            }   
            // Only reached when the common checks report nothing, so the message returned comes
            // from the first layer that fails.
            return CheckAlibabaShop(shop);
        }

        public Sys_shop GetShopBySysIdAndAcount(string acount)
        {
            return _shopSetDao.GetShopBySysIdAndAcount(7, acount);
        }

        private string CheckAlibabaShop(ShopViewEntity shop)
        {
            string errSummary = String.Empty;
            //当没有获取授权码
            if (string.IsNullOrEmpty(shop.AuthCode))
            {
                errSummary = "请获取并填写授权码";
                shop.SetErrInfo(errSummary, "AuthCode");

                return errSummary;
            }           
            // Past the auth-code presence check, the remaining errors come from the expiry check
            // and the subscription lookup.
            errSummary = CheckAlibabaShopApp(shop);

            Object obj = null;
            // A general error with no field is recorded only when none is set yet, so the
            // AuthCode-field error from the expiry check is kept; the subscription failure, which
            // sets no error itself, gets recorded here.
            if (!String.IsNullOrEmpty(errSummary) && string.IsNullOrEmpty(shop.GetError(ref obj)))
            {
                shop.SetErrInfo(errSummary, null);
            }

            return errSummary;
        }

        private string CheckAlibabaShopApp(ShopViewEntity shop)
        {
            string errSummary = String.Empty;
            int errNo = 0;
            Sys_shop alibabaShop = new Sys_shop(); 
            alibabaShop.Appkey = shop.AppKey; 
            alibabaShop.Appsecret = shop.AppSecret;

            bool isSucOrderInfo = false;

            // The stored token expiry must lie in the future; an equal or earlier time is reported
            // as a wrong auth code against the AuthCode field.
            if (DateTime.Now < shop.W2_expires_in)
            {
                isSucOrderInfo = true;
            }
            if (!isSucOrderInfo)
            {
                errSummary = "授权码不正确，请重新获取授权码";
                shop.SetErrInfo(errSummary, "AuthCode");
                return errSummary;
            }
            bool isSucOrderInfo1 = GetNewOrderInfo(shop);
            if (!isSucOrderInfo1)
            {
                errSummary = "该网店未订购虾皮上货助理，请订购虾皮上货助理后，再获取授权码";
            }
            return errSummary;
        }

        /// <summary>
        /// Returns true when a subscription item in an active state is found for the given service
        /// end. isError tells the caller whether to stop probing (true) or try another end time
        /// (false).
        /// </summary>
        private bool GetNewOrderInfo(ShopViewEntity shop, DateTime endTime, out bool isError)
        {
            isError = false;
            try
            {
                DefaultAlibabaClient client = new DefaultAlibabaClient(AlibabaAppInfo.RequestUrl, AlibabaAppInfo.GetAliAppKey(shop.AppKey),
                        AlibabaAppInfo.GetAliSeckey(shop.AppSecret), "CUSTOMER_KEY_PLACEHOLDER");
                if (client == null)
                {
                    isError = true;
                    Log.WriteLog("获取阿里巴巴店订购信息失败（" + shop.Acount + "）");

                    return false;
                }

                AppExpireGetRequest req = new AppExpireGetRequest();
                req.AppKey = AlibabaAppInfo.GetAliAppKey(shop.AppKey);

                req.GmtServiceEnd = endTime;
                req.MemberId = shop.Acount;

                AppExpireGetResponse response = client.Execute<AppExpireGetResponse>(req, shop.AuthCode);
                if (response == null)
                {
                    isError = true;
                    Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，接口返回了空引用");

                    return false;
                }
                if (response.Status == null)
                {
                    isError = true;
                    Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，接口返回了空状态");

                    return false;
                }
                // Every failure up to this point sets isError, so the date probe in the caller
                // stops at once.
                if (!response.Status.Code.Equals("200"))
                {
                    isError = true;
                    Log.WriteLog("获取阿里巴巴订购信息错误，" + response.Body);

                    return false;
                }
                if (response.Responses == null || response.Responses.Count <= 0)
                {
                    isError = true;
                    Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，响应对象为空");

                    return false;
                }
                //检查结果是否正确返回
                AppExpireResponse appExpireResp = null;                
                // A response whose Result is missing or carries an ErrorCode is logged with
                // isError set, and the loop moves on; the first clean Result decides the outcome.
                // If none is clean, the method falls through to false with isError still true.
                for (int ii = 0; ii < response.Responses.Count;ii++ )
                {
                    appExpireResp = response.Responses[ii];

                    if (appExpireResp.Result == null)
                    {
                        isError = true;
                        Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，Result对象为空");
                    }
                    else if (!string.IsNullOrEmpty(appExpireResp.Result.ErrorCode))
                    {
                        isError = true;
                        Log.WriteLog("获取阿里巴巴订购信息出现错误，" + response.Body);
                    }
                    else
                    {
                        // A clean result with no order items means no subscription for this end
                        // time; isError stays false so the caller tries an earlier date.
                        if (appExpireResp.Result.ISVOrderItemDtos == null || appExpireResp.Result.ISVOrderItemDtos.Count <= 0)
                        {
                            isError = false;
                            return false;
                        }

                        List<ISVOrderItemDto> isvOrderItemDtos = appExpireResp.Result.ISVOrderItemDtos;

                        if (isvOrderItemDtos == null || isvOrderItemDtos.Count <= 0)
                        {
                            isError = false;
                            return false;
                        }

                        bool isGet = false;
                        for (int i = 0; i < isvOrderItemDtos.Count; i++)
                        {
                            //"B":正在服务中;"S": 已成功;"P": 已暂停;"T": 已关闭;"E": 已过期
                            if (isvOrderItemDtos[i].BizStatus == "B" || isvOrderItemDtos[i].BizStatus == "S" || isvOrderItemDtos[i].BizStatus == "P")
                            {
                                isGet = true;

                                // Only the first 17 characters are parsed, read as year through
                                // milliseconds in the yyyyMMddHHmmssfff pattern; a shorter string
                                // throws and lands in the catch.
                                shop.OrderDeadLine = DateTime.ParseExact(
                                    isvOrderItemDtos[i].GmtServiceEnd.Substring(0, 17), "yyyyMMddHHmmssfff", null);

                                shop.OrderVer = "基础版";
                                shop.OrderVerNum = 1;

                                // Example: 5 days left gives Buy, 2.5 days gives Arrearage, and a
                                // deadline already passed gives Stoped.
                                TimeSpan ts = shop.OrderDeadLine - DateTime.Now;
                                if (ts.TotalDays > 3)
                                {
                                    shop.OrderState = OrderState.Buy;
                                }
                                else if (ts.TotalDays > 0)
                                {
                                    shop.OrderState = OrderState.Arrearage;
                                }
                                else
                                {
                                    shop.OrderState = OrderState.Stoped;
                                }
                            }
                        }

                        return isGet;
                    }
                }
            }
            catch (Exception ee)
            {
                // isError keeps whatever value it had, so an exception thrown before any check
                // leaves it false and the caller continues with the next end time.
                Log.WriteLog("获取阿里巴巴订购信息失败", ee);
            }
            return false;
        }

        private bool GetNewOrderInfo(ShopViewEntity shop)
        {
            bool isGet = false;
            bool isError = false;
            // Starts 13 months ahead. Each step goes back one month and then forward two days,
            // about 26 to 29 days in all, until the end time is no longer after the current time,
            // which is read again on every pass. That gives at most about 14 or 15 queries.
            for (DateTime dateTime = DateTime.Now.AddMonths(13); dateTime > DateTime.Now; dateTime = dateTime.AddMonths(-1).AddDays(2))
            {
                isGet = GetNewOrderInfo(shop, dateTime, out isError);
                if (isGet)
                {
                    return true;
                }
                // A hard failure ends the probe instead of repeating a failing call for every
                // remaining date.
                if (isError)
                {
                    break;
                }
            }
            return false;
        }
    }
}
