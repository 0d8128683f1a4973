/*
 * Saves and validates shop settings through IShopSetDao. The public InserOrUpdateShop either runs
 * the save through ExcuteUseProgessBar, which calls back into the params overload, or saves
 * directly. Both paths end in InserOrUpdateShopInternal, which finds or creates a Sys_shop row and
 * copies the view entity into it by SysId-specific rules. It encrypts secrets and the password
 * with RijndaelCrypt and writes the row back. CheckDefault supplies shared input checks that
 * platform services run first, and StrLimit trims text by display width.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using CatchUtil.subView;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using System;
using System.Text;

namespace Renrafen.ToolBox.Service
{
    class ShopService
    {
        IShopSetDao _shopSetDao = null;

        public ShopService(IShopSetDao shopSetDao)
        {
            _shopSetDao = shopSetDao;
        }
        #region 保存网店信息
        /// <summary>
        /// Callback shape for ExcuteUseProgessBar: takes the shop from the first argument and
        /// returns null; a non-shop first argument becomes null, and nothing is saved.
        /// </summary>
        private object InserOrUpdateShop(params object[] parms)
        {
            if (parms != null && parms.Length >= 1)
            {
                var shop = parms[0] as ShopViewEntity;
                InserOrUpdateShopInternal(shop);
            }
            return null;
        }

        private void InserOrUpdateShopInternal(ShopViewEntity shop)
        {
            if (shop == null)
            {
                return;
            }
            Sys_shop dataShop = null;
            // Lookup order: first by ShopId when positive, then by SysId, AppKey and Remark
            // through the query that also matches deleted rows. Only then is a new row stamped
            // with the current time.
            if (shop.ShopId > 0)
            {
                dataShop = _shopSetDao.GetShopById(shop.ShopId);
            }
            bool isInsert = false;
            if (dataShop == null)
            {
                dataShop = _shopSetDao.GetShopBySysIdAndAcountContainsDel(shop.SysId, shop.AppKey, shop.Remark);
                if (dataShop == null)
                {
                    dataShop = new Sys_shop();
                    dataShop.Crtdate = DateTime.Now;
                    isInsert = true;
                }
            }

            //修改

            if (shop.SysId == 5)
            {
                // For SysId 5 the key and both secrets are always overwritten, so empty input
                // clears them; non-empty secrets are encrypted.
                dataShop.Appkey = shop.AppKey;
                dataShop.Appsecret = shop.AppSecret;
                if (!string.IsNullOrEmpty(dataShop.Appsecret))
                {
                    dataShop.Appsecret = RijndaelCrypt.EncryptTo(dataShop.Appsecret);
                }

                dataShop.Awssecret = shop.AwsSecret;
                if (!string.IsNullOrEmpty(dataShop.Awssecret))
                {
                    dataShop.Awssecret = RijndaelCrypt.EncryptTo(dataShop.Awssecret);
                }
            }
            else if (shop.SysId == 18)
            {
                // For SysId 18 the key and secret are replaced only when the input is non-empty;
                // otherwise the stored values stay.
                dataShop.R2_expires_in = shop.R2_expires_in;
                if (!string.IsNullOrEmpty(shop.AppKey))
                {
                    dataShop.Appkey = shop.AppKey;
                }
                if (!string.IsNullOrEmpty(shop.AppSecret))
                {
                    dataShop.Appsecret = shop.AppSecret;
                    dataShop.Appsecret = RijndaelCrypt.EncryptTo(dataShop.Appsecret);
                }
            }
            else if (shop.SysId == 26)
            {
                // SysId 26 keeps the same rule for key and secret and also copies loginName,
                // AwsSecret and ShopSort into Shopshowurl, Awssecret and Processname.
                if (!string.IsNullOrEmpty(shop.AppKey))
                {
                    dataShop.Appkey = shop.AppKey;
                }
                if (!string.IsNullOrEmpty(shop.AppSecret))
                {
                    dataShop.Appsecret = shop.AppSecret;
                    dataShop.Appsecret = RijndaelCrypt.EncryptTo(dataShop.Appsecret);
                }
                dataShop.Shopshowurl = shop.loginName;
                dataShop.Awssecret = shop.AwsSecret;
                dataShop.Processname = shop.ShopSort;
            }
            else
            {
                // For other platforms an empty secret keeps the stored one, while Awssecret is
                // always replaced with the value as given.
                if (!string.IsNullOrEmpty(shop.AppSecret))
                {
                    dataShop.Appsecret = shop.AppSecret;
                    dataShop.Appsecret = RijndaelCrypt.EncryptTo(dataShop.Appsecret);
                }

                dataShop.Awssecret = shop.AwsSecret;
            }

            dataShop.Is_cnsc = shop.Is_cnsc;
            dataShop.Is_cb = shop.Is_cb;
            dataShop.Is_sip = shop.Is_sip;
            dataShop.Merchant_name = shop.Merchant_name;
            dataShop.Currency = shop.Currency;
            dataShop.Status = shop.Status;
            dataShop.Region = shop.Region;
            if (shop.SysId == 26)
            {
                dataShop.Appsecret = shop.AppSecret;
            }
            dataShop.R2_expires_in = shop.R2_expires_in;
            dataShop.W2_expires_in = shop.W2_expires_in;
            dataShop.Access_token_shop = shop.Access_token_shop;
            dataShop.Refresh_token_shop = shop.Refresh_token_shop;
            dataShop.R2_expires_in_shop = shop.R2_expires_in_shop;
            dataShop.Crtdate = shop.CrtDate;
            dataShop.ShopeeShopId = shop.ShopeeShopId;
            dataShop.ShopeeShopName = shop.ShopeeShopName;
            // With the branches above, an empty AppKey keeps the stored key for SysId 18 and 26
            // but overwrites it for every other platform.
            if (!string.IsNullOrEmpty(shop.AppKey) || (shop.SysId != 18 && shop.SysId != 26))
            {
                dataShop.Appkey = shop.AppKey;
            }
            dataShop.UseApi = shop.UseApi;
            dataShop.Processid = shop.ProcessId;
            dataShop.Isdefault = shop.IsDefault;
            dataShop.Authcode = shop.AuthCode;
            dataShop.Assignstate = shop.AssignState;
            dataShop.Autologin = false;
            // Saving resets the delete flag and Autologin, so a deleted row matched by the lookup
            // is stored as not deleted.
            dataShop.Isdelete = 0;
            dataShop.Modifydate = DateTime.Now;
            dataShop.Name = shop.ShopName;
            dataShop.Remark = shop.Remark;
            dataShop.Processname = shop.ProcessName;
            dataShop.OrderVer = shop.OrderVer;

            // An empty SsUserName falls back to the signed-in user's name.
            if (string.IsNullOrEmpty(shop.SsUserName))
            {
                dataShop.Sszgusername = CurrentLoginUser.UserName;
            }
            else
            {
                dataShop.Sszgusername = shop.SsUserName;
            }

            dataShop.Password = shop.SsPwd;
            if (!string.IsNullOrEmpty(dataShop.Password))
            {
                dataShop.Password = RijndaelCrypt.EncryptTo(dataShop.Password);
            }

            dataShop.Sysid = shop.SysId;
            dataShop.Username = shop.Acount;
            dataShop.Istmall = shop.IsMall ? 1 : 0;
            // UserId is filled once; a stored positive value is never replaced.
            if (dataShop.UserId <= 0 && shop.UserId > 0)
            {
                dataShop.UserId = shop.UserId;
            }
            _shopSetDao.InsertOrUpdateShop(dataShop, false);
        }
        private void RefreshPddSort(object obj)
        {
            // Sort 0 stops the thread before any status is written; otherwise the
            // PDDZhuli/DownloadSort setting records start, then finish or error from the refresh
            // result, and the thread is aborted at the end.
            var sort = DataConvert.ToInt(obj);
            if (sort == 0)
            {
                System.Threading.Thread.CurrentThread.Abort();
            }
            Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("PDDZhuli", "DownloadSort", DataConvert.ToString(sort), "start");

            var r = Renrafen.ToolBox.Tool.ToolServer.ShopData.RefreshPddSort(sort);
            if (r)
            {
                Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("PDDZhuli", "DownloadSort", DataConvert.ToString(sort), "finish");
            }
            else
            {
                Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("PDDZhuli", "DownloadSort", DataConvert.ToString(sort), "error");
            }
            System.Threading.Thread.CurrentThread.Abort();
        }

        public void InserOrUpdateShop(ShopViewEntity shop)
        {
            if (shop == null)
            {
                return;
            }
            // When InvokeLabel reports no Invoke needed, the save goes through the progress-bar
            // helper; otherwise it runs synchronously on the current thread.
            if (!Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.InvokeRequired)
            {
                ExcuteUseProgessBar.Excute("保存网店信息", InserOrUpdateShop, new object[] { shop });
            }
            else
            {
                InserOrUpdateShopInternal(shop);
            }

        }
        #endregion

        #region 检查输入信息

        /// <summary>
        /// Throws on a null shop and returns a message for an empty account or shop name; otherwise
        /// it checks that the name is free. An empty string means the input passed.
        /// </summary>
        protected string CheckDefault(ShopViewEntity shop)
        {
            string chkInfo = string.Empty;
            if (shop == null)
            {
                throw new Exception("网店参数不能为空");
            }

            if (string.IsNullOrEmpty(shop.Acount))
            {
                chkInfo = "网店账号不能为空";
                return chkInfo;
            }
            else if (string.IsNullOrEmpty(shop.ShopName))
            {
                chkInfo = "网店名称不能为空";
                return chkInfo;
            }

            Sys_shop dataShop = _shopSetDao.GetShopBySysIdAndAcount(shop.SysId, shop.Acount);
            dataShop = _shopSetDao.GetShopByName(shop.ShopName, shop.AppKey);
            // A same-name shop with another Id blocks the save only when its Is_cnsc equals the
            // new one's; differing Is_cnsc is accepted.
            if (dataShop != null && dataShop.Id != shop.ShopId)
            {
                if (dataShop.Is_cnsc == shop.Is_cnsc)
                {
                    chkInfo = "店铺名称重复，请更换店铺名称";
                }
                return chkInfo;
            }
            return chkInfo;
        }

        #region 限制名字 中文为两个字符
        /// <summary>
        /// Cuts inputString so its width stays within len, counting each character the ASCII
        /// encoder cannot represent as 2 and others as 1; a wide character that would overshoot is
        /// dropped.
        /// </summary>
        public string StrLimit(string inputString, int len)
        {
            ASCIIEncoding oASCIIEncoding = new ASCIIEncoding();
            int nLength = 0;
            string sOutString = "";
            byte[] OutBytes = oASCIIEncoding.GetBytes(inputString);
            for (int i = 0; i < OutBytes.Length; i++)
            {

                // ASCIIEncoding replaces non-ASCII characters with '?' (63), so a real question
                // mark also counts as width 2.
                if (OutBytes[i] == 63)//是汉字或全角字符
                    nLength += 2;
                else
                    nLength += 1;

                try
                {
                    sOutString += inputString.Substring(i, 1);
                }
                catch
                {
                    break;
                }

                // With len 5 and "ab中文c" the width reaches 1, 2, 4, then 6 at 文, so 文 is removed
                // and "ab中" returned; "abc中" reaches exactly 5 and keeps 中.
                if (OutBytes[i] == 63 && (nLength - 1) >= len)
                {
                    sOutString = sOutString.Substring(0, sOutString.Length - 1);
                    break;
                }
                if (nLength >= len)
                {
                    break;
                }
            }
            return sOutString;
        }
        #endregion

        #endregion


    }
}
