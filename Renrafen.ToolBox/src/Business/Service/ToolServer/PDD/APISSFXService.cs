/*
 * Sends requests to the wholesale platform through SSFXSDK and returns the SDK's typed responses
 * unchanged. Each method builds its own DefaultClient from the static SSFXAppInfo URL, key and
 * secret plus the current login user's name and sequence, then hands the request to Execute. No
 * client or other state is kept between calls, so the methods need no particular order.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using System.Windows.Forms;
using Renrafen.ApiClient;

using Renrafen.ApiClient.Service;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using Renrafen.ToolBox.Business.IService.ToolServer.PDD;
using Renrafen.ToolBox.Common;
using SSFXSDK.Client;

namespace Renrafen.ToolBox.Business.Service.ToolServer.PDD
{
    public class APISSFXService : IAPISSFXService
    {
        /// <summary>
        /// 批发平台：绑定商品
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SSFXSDK.Response.SSFXItem.CreateItemRelationResponse CreateItemRelation(SSFXSDK.Request.SSFXItem.CreateItemRelationRequest request)
        {
            // The user name and sequence are read from CurrentLoginUser on every call. A change of
            // logged-in user therefore applies to the next request without rebuilding this
            // service.
            var client = new SSFXSDK.DefaultClient(SSFXAppInfo.SSFX_REST_URL, SSFXAppInfo.SSFXAppKey, SSFXAppInfo.SSFXAppSecret,
                CurrentLoginUser.UserName, CurrentLoginUser.Sequence);
            return client.Execute(request);
        }

        /// <summary>
        /// 获取批发平台的授权店铺
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SSFXSDK.Response.SSFXItem.GetShopListResponse GetShopList(SSFXSDK.Request.SSFXItem.GetShopListRequest request)
        {
            var client = new SSFXSDK.DefaultClient(SSFXAppInfo.SSFX_REST_URL, SSFXAppInfo.SSFXAppKey, SSFXAppInfo.SSFXAppSecret,
                CurrentLoginUser.UserName, CurrentLoginUser.Sequence);
            return client.Execute(request);
        }

        /// <summary>
        /// 获取批发爬虫店铺订单
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SSFXSDK.Response.SSFXItem.ItemGetDataResponse ItemGetData(SSFXSDK.Request.SSFXItem.ItemGetDataRequest request)
        {
            var client = new SSFXSDK.DefaultClient(SSFXAppInfo.SSFX_REST_URL, SSFXAppInfo.SSFXAppKey, SSFXAppInfo.SSFXAppSecret,
                CurrentLoginUser.UserName, CurrentLoginUser.Sequence);
            return client.Execute(request);
        }

        /// <summary>
        /// 授权新店铺
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SSFXSDK.Response.SSFXItem.SaveShopResponse SaveShop(SSFXSDK.Request.SSFXItem.SaveShopRequest request)
        {
            // As in the other methods, the client is local and dropped after the call. Nothing
            // here checks the response, so callers must inspect the returned object for errors.
            var client = new SSFXSDK.DefaultClient(SSFXAppInfo.SSFX_REST_URL, SSFXAppInfo.SSFXAppKey, SSFXAppInfo.SSFXAppSecret,
                CurrentLoginUser.UserName, CurrentLoginUser.Sequence);
            return client.Execute(request);
        }
    }
}
