/*
 * Validates a Taobao/Tmall shop entry before it is saved. CheckShop first runs the shared
 * CheckDefault checks from ShopService. Only if those pass does it check the account format and
 * authorization code, then call the Taobao seller API through a proxy client to confirm the code
 * belongs to the account. Errors are returned as text and also recorded on the ShopViewEntity
 * through SetErrInfo with the field to highlight. On success IsMall is set from the seller type.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.IService.Shop;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Service;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using System;
using System.Text;

namespace Renrafen.ToolBox.Business.Service.Shop
{
    class ShopTBService : ShopService, IShopTBService
    {
        public ShopTBService(Renrafen.ToolBox.IDao.IShopSetDao shopSetDao)
            : base(shopSetDao)
        {

        }

        /// <summary>
        /// Returns an error message, or an empty or null string when the shop passes, so callers
        /// test it with IsNullOrEmpty.
        /// </summary>
        public string CheckShop(ShopViewEntity shop)
        {

            string chkInfo = CheckDefault(shop);
            if (!string.IsNullOrEmpty(chkInfo))
            {
                return chkInfo;
            }
            return CheckTaobaoShop(shop);
        }

        #region 检查 淘宝 网店
        private string CheckTaobaoShop(ShopViewEntity shop)
        {
            string chkInfo = string.Empty;
            // A colon in the account marks a sub-account, which is rejected before any API call.
            if (shop.Acount.IndexOf(":") >= 0)
            {
                chkInfo = LangSupport.GetLang("ERR0013", "配置淘宝/天猫网店时，只能用主账号，不能用子账号");
                shop.SetErrInfo(chkInfo, "Acount");
                return chkInfo;
            }

            if (string.IsNullOrEmpty(shop.AuthCode))
            {
                chkInfo = LangSupport.GetLang("ERR0048", "请获取并填写授权码");
                shop.SetErrInfo(chkInfo, "AuthCode");
                return chkInfo;
            }
            else
            {
                chkInfo = CheckTaobaoApp(shop);
                object obj = null;
                // CheckTaobaoApp records its own field-specific errors; this adds a general error
                // only when it returned a message without recording one, as happens when the API
                // call throws.
                if (!string.IsNullOrEmpty(chkInfo) && string.IsNullOrEmpty(shop.GetError(ref obj)))
                {
                    shop.SetErrInfo(chkInfo, null);
                }
            }
            return chkInfo;
        }
        private string CheckTaobaoApp(ShopViewEntity shop)
        {
            // The password is computed once and used both as a client argument and inside the
            // encoded code, so both carry the same minute value.
            string p = GetSszgpassword();

            string txtCode = shop.AuthCode + p;
            // Auth code and password are concatenated, converted to UTF-8 bytes and encoded with
            // Base16.Byte2HEX.
            txtCode = Base16.Byte2HEX(System.Text.Encoding.UTF8.GetBytes(txtCode));

            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = new Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend("http://topproxy.example/Handlers/TopApiDefaultTopClientHandler.ashx", Renrafen.ToolBox.Service.Cache.TaobaoAppInfo.TbAppKey, Renrafen.ToolBox.Service.Cache.TaobaoAppInfo.TbAppSecret, p, txtCode);
            Top.Api.Request.UserSellerGetRequest req = new Top.Api.Request.UserSellerGetRequest();
            req.Fields = "user_id,nick,type";
            Top.Api.Response.UserSellerGetResponse response = null;
            try
            {
                response = client.Execute<Top.Api.Response.UserSellerGetResponse>(req, txtCode);
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex);
                return ex.Message;
            }


            if (response == null)
            {
                return "淘宝接口访问失败";
            }
            string rst = null;
            string subErrorCode = string.Empty;
            if (response.IsError)
            {
                subErrorCode = response.ErrCode;
                // These four codes are reported as a wrong authorization code; any other error
                // shows SubErrMsg, or ErrMsg when that is empty.
                if (subErrorCode == "29" || subErrorCode == "25" || subErrorCode == "27" || subErrorCode == "500")
                {
                    rst = "输入的授权码不正确";
                    shop.SetErrInfo(rst, "AuthCode");
                }
                else
                {
                    if (!string.IsNullOrEmpty(response.SubErrMsg))
                    {
                        rst = response.SubErrMsg;
                    }
                    else
                    {
                        rst = response.ErrMsg;
                    }
                    shop.SetErrInfo(rst, "AuthCode");
                }
            }
            else
            {

                if (response.User == null)
                {
                    rst = "淘宝账号输入错误，请输入正确的淘宝网店帐号";
                    shop.SetErrInfo(rst, "Acount");
                }
                else
                {
                    // The account must equal the returned nick or start with nick plus a colon;
                    // nick "abc" accepts "abc" and "abc:x", though via CheckTaobaoShop only the
                    // exact form reaches here.
                    if (shop.Acount != response.User.Nick && shop.Acount.IndexOf(response.User.Nick + ":") != 0)
                    {
                        rst = "淘宝帐号和授权码不匹配。" + Environment.NewLine + "请务必使用当前网店帐号登录淘宝，以获取与当前帐号匹配的授权码!";
                        shop.SetErrInfo(rst, "AuthCode");
                    }
                    else
                    {
                        // Seller type "B" marks a Tmall shop and any other value does not; rst
                        // stays null on this path, meaning success.
                        if (response.User.Type == "B")
                        {
                            shop.IsMall = true;
                        }
                        else
                        {
                            shop.IsMall = false;
                        }
                    }
                }
            }

            return rst;
        }
        private static string GetSszgpassword()
        {
            var p = "<password-prefix>";
            var now = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime;
            var dayTime = now.ToString("yyyy-MM-dd") + " 00:00:00";
            DateTime start = DateTime.Parse(dayTime);
            TimeSpan txTime = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.Subtract(start);
            var t = txTime.TotalMinutes;
            return p + t;
        }
        #endregion
    }
}
