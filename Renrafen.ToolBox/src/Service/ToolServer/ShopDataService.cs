/*
 * Serves shop, category, shipping-template, picture-category, size-mapping and PDD-sort data for
 * the tool server, mostly by passing each call straight to the injected IShopDataDao. The Refresh*
 * methods load a shop by id and, according to its Sysid, hand it to the Taobao or Alibaba
 * base-data singleton to download fresh data. Unknown ids and other platforms do nothing, and
 * thrown exceptions end only in a log entry. RefreshTaobaoSession renews the session of a Taobao
 * or XianXia shop. It decrypts the stored Authcode and posts it with a signed parameter set to a
 * token handler. It then reads the new top_session from the JSON reply, using a hand-made parser
 * as fallback, and saves it re-encrypted together with a later R2 expiry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renrafen;
using Renrafen.CommonUtil;
using Renrafen.ToolBox;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IService.ToolServer;
using Renrafen.ToolBox.IDao.ToolServer;
using static Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.ToolBox.Service.Cache;
using Renrafen.ToolBox.Service.ToolServer.Taobao;
using Renrafen.ToolBox.Business.Service.ToolServer.Alibaba;
using Newtonsoft.Json;
using System.IO;
namespace Renrafen.ToolBox.Service.ToolServer
{

    /// <summary>
    /// Implements IShopDataService and IServiceBase; every DAO call in the class goes through
    /// _shopDataDao, which only the constructor sets.
    /// </summary>
    internal class ShopDataService : IShopDataService, IServiceBase
    {
        IShopDataDao _shopDataDao = null;

        private static object _lockObj = new object();

        /// <summary>
        /// Precondition: shopDataDao must be non-null, since the delegating methods call it without
        /// a check.
        /// </summary>
        public ShopDataService(IShopDataDao shopDataDao)
        {
            this._shopDataDao = shopDataDao;
        }

        #region IShopDataService 成员

        public IList<Sys_shop> GetShops()
        {
            return this._shopDataDao.GetShops();
        }

        public Sys_shop GetShopById(int shopId)
        {
            return this._shopDataDao.GetShopById(shopId);
        }
        public void GetUserServiceTPFY()
        {
            APIRequest.GetUserInfo("check");
        }
        /// <summary>
        /// The same shop object is returned whether or not the API call succeeded. It is written
        /// back through InsertOrUpdateShop only when GetShopServiceRate reports success, so a
        /// failed call leaves the stored row untouched.
        /// </summary>
        public Sys_shop GetShopServiceRate(Sys_shop shop)
        {
            bool isSucess = APIRequest.GetShopServiceRate(shop);
            if (isSucess)
            {
                this._shopDataDao.InsertOrUpdateShop(shop);
            }
            return shop;
        }

        public Sys_shop GetCurrentShop()
        {
            Sys_shop currentShop = this._shopDataDao.GetCurrentShop();
            // The stored code has only the Rijndael layer, as RefreshTaobao saves it.
            currentShop.Authcode = RijndaelCrypt.DecryptTo(currentShop.Authcode);
            return currentShop;
        }

        public Sys_user GetLastLoginUser()
        {
            return this._shopDataDao.GetLastLoginUser();
        }

        public IList<Sys_shopSort> GetShopSortsByShopId(int shopId)
        {
            return this._shopDataDao.GetShopSortsByShopId(shopId);
        }

        public IList<Sys_shopSort> GetShopSortsByParentId(int shopId, int parentSortId)
        {
            return this._shopDataDao.GetShopSortsByParentId(shopId, parentSortId);
        }

        public Sys_shopSort GetShopSortById(int shopSortId)
        {
            return this._shopDataDao.GetShopSortById(shopSortId);
        }

        public IList<Sys_shopShip> GetShopShipsByShopId(int shopId)
        {
            return this._shopDataDao.GetShopShipsByShopId(shopId);
        }
        public IList<Cp_Brand> GetBrandList(int shopId)
        {
            return this._shopDataDao.GetBrandList(shopId);
        }

        public IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId)
        {
            return this._shopDataDao.GetAfterSaleShipList(shopId);
        }

        public Sys_shopShip GetShopShipById(int shopShipId)
        {
            return this._shopDataDao.GetShopShipById(shopShipId);
        }

        public Sys_pictureCategory GetPictureCategory(int pictureCategoryId)
        {
            return this._shopDataDao.GetPictureCategory(pictureCategoryId);
        }

        public IList<Sys_pictureCategory> GetPictureCategoryList(int shopId)
        {
            return this._shopDataDao.GetPictureCategoryList(shopId);
        }

        /// <summary>
        /// Taobao and XianXia shops both go to TaobaoBaseDataService, Alibaba shops go to
        /// AlibabaBaseDataService, and any other Sysid does nothing. Errors are logged, not
        /// rethrown, so callers cannot tell a failed download from a skipped one.
        /// </summary>
        public void RefreshShopBaseData(int shopId)
        {
            try
            {
                Sys_shop shop = this._shopDataDao.GetShopById(shopId);
                if (shop != null)
                {
                    if (shop.Sysid == (int)SysShopType.Taobao|| shop.Sysid == (int)SysShopType.XianXia)
                    {
                        TaobaoBaseDataService.Singleton().DownloadBaseData(shop);
                    }
                    else if (shop.Sysid == (int)SysShopType.Alibaba)
                    {
                        AlibabaBaseDataService.Singleton().DownloadBaseData(shop);
                    }
                }
            }
            catch (Exception e)
            {
                Log.WriteLog("刷新网店基础数据时出现异常", e);
            }
        }

        public void RefreshSizeMapping(int shopId)
        {
            try
            {
                Sys_shop shop = this._shopDataDao.GetShopById(shopId);
                if (shop != null)
                {
                    // Only Taobao shops whose Istmall converts to true get size-mapping templates;
                    // unlike in the other refresh methods, XianXia shops are skipped here.
                    if (shop.Sysid == (int)SysShopType.Taobao && DataConvert.ToBoolean(shop.Istmall))
                    {
                        TaobaoBaseDataService.Singleton().DownLoadSizeMappingTemplate(shopId);
                    }
                }
            }
            catch (Exception e)
            {
                Log.WriteLog("刷新尺码模版时出现异常", e);
            }
        }

        /// <summary>
        /// Follows the same rule as RefreshShopSort and RefreshPictureCategory: only Taobao or
        /// XianXia shops trigger a download, and exceptions are logged and swallowed.
        /// </summary>
        public void RefreshShopShip(int shopId)
        {
            try
            {
                Sys_shop shop = this._shopDataDao.GetShopById(shopId);
                if (shop != null)
                {
                    if (shop.Sysid == (int)SysShopType.Taobao || shop.Sysid == (int)SysShopType.XianXia)
                    {
                        TaobaoBaseDataService.Singleton().DowndloadTaobaoDeliveryTemplates(shopId);
                    }
                }
            }
            catch (Exception e)
            {
                Log.WriteLog("刷新网店运费模版时出现异常", e);
            }
        }

        public void RefreshShopSort(int shopId)
        {
            try
            {
                Sys_shop shop = this._shopDataDao.GetShopById(shopId);
                if (shop != null)
                {
                    if (shop.Sysid == (int)SysShopType.Taobao|| shop.Sysid == (int)SysShopType.XianXia)
                    {
                        TaobaoBaseDataService.Singleton().DowndloadTaobaoShopSort(shop);
                    }
                }
            }
            catch (Exception e)
            {
                Log.WriteLog("刷新网店自定义分类时出现异常", e);
            }
        }

        public void RefreshPictureCategory(int shopId)
        {
            try
            {
                Sys_shop shop = this._shopDataDao.GetShopById(shopId);
                if (shop != null)
                {
                    if ((shop.Sysid == (int)SysShopType.Taobao)|| (shop.Sysid == (int)SysShopType.XianXia))
                    {
                        TaobaoBaseDataService.Singleton().DowndloadTaobaoPictureCategory(shopId);
                    }
                }
            }
            catch (Exception e)
            {
                Log.WriteLog("刷新网店自定义分类时出现异常", e);
            }
        }

        /// <summary>
        /// Looks the shop up through ShopData rather than the injected DAO, then lets RefreshTaobao
        /// decide whether the shop qualifies. The result is true only when a new session was saved.
        /// </summary>
        public bool RefreshTaobaoSession(int shopId)
        {
            Sys_shop shop = ShopData.GetShopById(shopId);
            return RefreshTaobao(shop);
        }

        public IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopId)
        {
            return this._shopDataDao.GetSizeMappingTemplateList(shopId);
        }

        public Sys_sizeMappingTemplate GetSizeMappingTemplateById(int id)
        {
            return this._shopDataDao.GetSizeMappingTemplateById(id);
        }

        public Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId)
        {
            return this._shopDataDao.GetSizeMappingTemplateByShopIdAndTempId(shopId, templateId);
        }

        public void AddNewLog(Sys_sysLog sysSysLog)
        {
            this._shopDataDao.AddNewLog(sysSysLog);
        }
        #endregion

        #region  获取PDD自定义分类
        public IList<Pdd_sort> GetPddSortsByShopId(int shopId)
        {
            return this._shopDataDao.GetPddSortsByShopId(shopId);
        }

        public IList<Pdd_sort> GetPddSortsByParentKey (int shopId, int parentSortId)
        {
            return this._shopDataDao.GetPddSortsByParentKey(shopId, parentSortId);
        }

        public Pdd_sort GetPddSortById(int shopSortId)
        {
            return this._shopDataDao.GetPddSortById(shopSortId);
        }

        /// <summary>
        /// 删除店铺 PDD商家商品分类
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public bool DelPddSortByShopId(int shopid)
        {
            return this._shopDataDao.DelPddSortByShopId(shopid);
        }

        /// <summary>
        /// 获取店铺 PDD商家商品分类 ByLevel
        /// </summary>
        public  IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId, int level)
        {
            return this._shopDataDao.GetPddSortsByShopIdAndLevel(shopId, level);
        }

        public bool RefreshPddSortNew(int shopid)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return false;
            }
        }

        public bool RefreshPddSort(int shopid)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return false;
            }
        }

        public void DownloadSortOld(Pdd_sort parentPddsort, int shopid)
        {
        }

        public void DownloadSortNew(Pdd_sort parentPddsort, int shopid)
        {
        }
        #endregion

        #region 刷新淘宝应用的Session
        /// <summary>
        /// Returns false without any network call when the shop is missing, is neither Taobao nor
        /// XianXia, or has no stored Authcode. On success only the new top_session is kept; it is
        /// encrypted back into Authcode, so the next refresh sends it in turn.
        /// </summary>
        private bool RefreshTaobao(Sys_shop shop)
        {
            if (shop == null || (shop.Sysid != (int)SysShopType.Taobao && shop.Sysid != (int)SysShopType.XianXia) ||
                string.IsNullOrEmpty(shop.Authcode))
            {
                return false;
            }

            string authcode = RijndaelCrypt.DecryptTo(shop.Authcode);

            string tbappkey = TaobaoAppInfo.TbAppKey;
            string tbappsecret = TaobaoAppInfo.TbAppSecret;
            string areaCode = string.Empty;
            // The password depends on the time of day, so it is built right before the request
            // rather than cached.
            string sszgpassword = GetSszgpassword();

            try
            {
                Top.Api.TopDictionary topDic = new Top.Api.TopDictionary();
                topDic.Add("appkey", tbappkey);
                // The same decrypted code is sent under both refresh_token and sessionkey.
                topDic.Add("refresh_token", authcode);
                topDic.Add("sessionkey", authcode);
                topDic.Add("sszgpassword", sszgpassword);
                // The sign entry must be added last. SignTopRequest signs whatever the dictionary
                // holds, so adding it earlier would make the signature cover itself.
                topDic.Add("sign", SignTopRequest(topDic, tbappsecret));
                Top.Api.Util.WebUtils webUtils = new Top.Api.Util.WebUtils();
                string url = "https://toolbox-api.example/Handlers/TopApiDefaultTopClientHandler.ashx";
                // A failure in the POST or in parsing the reply throws into the catch below. That
                // catch logs the shop name with the stack trace and falls through to return false.
                string response = webUtils.DoPost(url, topDic);

                // An empty reply skips deserialization and leaves refreshResult null, which the
                // next check turns into a logged failure.
                RefreshResult refreshResult = null;
                if (!string.IsNullOrEmpty(response))
                {
                    var serializer = new JsonSerializer();
                    using (var sr = new StringReader(response))
                    using (var jsonReader = new JsonTextReader(sr))
                    {
                        refreshResult = serializer.Deserialize<RefreshResult>(jsonReader);
                    }
                }

                if (refreshResult == null)
                {
                    string log = "刷新淘宝店[" + shop.Username + "]的session失败,反序列化结果失败";
                    Log.WriteLog(log);
                    return false;
                }

                // A non-empty error field counts as failure even if a session is also present. The
                // log holds error_description followed by the error code in brackets.
                if (refreshResult != null && !string.IsNullOrEmpty(refreshResult.Error))
                {
                    string log = "刷新淘宝店[" + shop.Username + "]的session失败,"
                        + refreshResult.Error_description + "(" + refreshResult.Error + ")";
                    Log.WriteLog(log);
                    return false;
                }

                // Fallback for a reply whose text contains a top_session key that the typed
                // deserialization left empty. The text is cut at braces, commas and newlines into
                // key:value pieces. Because braces are split away, keys of nested objects land in
                // the same flat map.
                if (string.IsNullOrEmpty(refreshResult.Top_session) && !string.IsNullOrEmpty(response) && response.IndexOf("\"top_session\"") >= 0)
                {
                    string[] outputArr = response.Split(new char[] { '{', '}', ',', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    Dictionary<string, string> addget_temp = new Dictionary<string, string>();
                    for (int k = 0; k < outputArr.Length; k++)
                    {
                        string sz_str = outputArr[k];
                        string[] arr = null;
                        if (!string.IsNullOrEmpty(sz_str) && sz_str.IndexOf(":") >= 0)
                        {
                            // Each piece is split again at quotes, spaces, colons and newlines,
                            // which strips the JSON quoting from both key and value.
                            arr = sz_str.Split(new char[] { '\"', ' ', ':', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                            // Only pieces yielding exactly two tokens are kept. For example
                            // "expires_in": 86400 gives [expires_in, 86400], while a value
                            // containing a space or colon gives more tokens and is dropped. A
                            // later duplicate key overwrites an earlier one.
                            if (arr.Length == 2)
                            {
                                addget_temp[arr[0]] = arr[1];
                            }
                        }
                    }
                    // The fallback builds a fresh result, so error fields from the first parse are
                    // not carried over and missing keys keep their defaults.
                    refreshResult = new RefreshResult();
                    if (addget_temp.ContainsKey("expires_in"))
                    {
                        refreshResult.Expires_in = DataConvert.ToInt(addget_temp["expires_in"]);
                    }
                    if (addget_temp.ContainsKey("r2_expires_in"))
                    {
                        refreshResult.R2_expires_in = addget_temp["r2_expires_in"];
                    }
                    if (addget_temp.ContainsKey("re_expires_in"))
                    {
                        refreshResult.Re_expires_in = DataConvert.ToInt(addget_temp["re_expires_in"]);
                    }
                    if (addget_temp.ContainsKey("refresh_token"))
                    {
                        refreshResult.Refresh_token = addget_temp["refresh_token"];
                    }
                    if (addget_temp.ContainsKey("top_session"))
                    {
                        refreshResult.Top_session = addget_temp["top_session"];
                    }
                    if (addget_temp.ContainsKey("sign"))
                    {
                        refreshResult.Sign = addget_temp["sign"];
                    }
                    // Even after the fallback parse, a session that is still empty is a failure,
                    // logged with the whole raw reply.
                    if (string.IsNullOrEmpty(refreshResult.Top_session))
                    {
                        Renrafen.CommonUtil.Log.WriteLog("刷新淘宝授权码失败，" + response);
                        return false;
                    }
                }
                else if (string.IsNullOrEmpty(refreshResult.Top_session))
                {
                    Renrafen.CommonUtil.Log.WriteLog("刷新淘宝授权码失败，" + response);
                    return false;
                }

                // Only Top_session is stored; this method does not save Refresh_token, Expires_in
                // or Re_expires_in.
                shop.Authcode = RijndaelCrypt.EncryptTo(refreshResult.Top_session);
                // R2_expires_in is a count of seconds from now: with "3600" and a refresh at 10:00
                // the candidate expiry is 11:00. It replaces the stored value only when later, so
                // this path never moves the saved expiry backward.
                DateTime r2time = DateTime.Now.AddSeconds(DataConvert.ToDouble(refreshResult.R2_expires_in));
                if (r2time > shop.R2_expires_in)
                {
                    shop.R2_expires_in = r2time;
                }
                shop.Modifydate = DateTime.Now;
                // The new Authcode, expiry and Modifydate are persisted together in one
                // InsertOrUpdateShop call.
                this._shopDataDao.InsertOrUpdateShop(shop);
                return true;
            }
            catch (Exception exp)
            {
                // shop is known to be non-null here because the guard at the top returned early
                // otherwise.
                string log = "刷新淘宝网店[" + shop.Username + "]session失败,"
                + exp.Message + exp.StackTrace;
                Log.WriteLog(log);
            }
            return false;
        }

        /// <summary>
        /// Builds the shared password as a fixed prefix followed by the minutes elapsed since local
        /// midnight, written as a double. At 12:34:30, TotalMinutes is 754.5, so "754.5" is
        /// appended to the prefix.
        /// </summary>
        private string GetSszgpassword()
        {
            string passworld = "YOUR_SHARED_PASSWORD_PREFIX";
            // Midnight is obtained by formatting today's date and parsing it back with a 00:00:00
            // time.
            string today = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            DateTime todayDt = DateTime.Parse(today);
            TimeSpan son = DateTime.Now.Subtract(todayDt);
            return passworld + son.TotalMinutes;
        }

        /// <summary>
        /// Orders the parameters by key with SortedDictionary's default string comparer and joins
        /// each key directly with its value. It appends the secret once at the end, hashes the
        /// UTF-8 bytes with MD5, and writes the hash as 32 uppercase hex digits.
        /// </summary>
        private static string SignTopRequest(IDictionary<string, string> parameters, string secret)
        {
            //第一步：检查参数是否已经排序   

            IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters);
            System.Collections.Generic.IEnumerator<KeyValuePair<string, string>>
                dem = sortedParams.GetEnumerator();

            //第二步：把所有参数名和参数值串在一起   
            System.Text.StringBuilder query = new System.Text.StringBuilder(string.Empty);
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;

                // Pairs with an empty key or an empty value are left out of the signed string
                // altogether.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    query.Append(key).Append(value);
                }
            }


            //第三步：使用MD5加密   
            query.Append(secret);
            System.Security.Cryptography.MD5
                md5 = System.Security.Cryptography.MD5.Create();

            byte[] bytes = md5.ComputeHash(
                System.Text.Encoding.UTF8.GetBytes(query.ToString()));

            //第四步：把二进制转化大写的十六进制   
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // ToString("X") drops leading zeros, so byte 0x0A becomes "A"; padding it to "0A"
                // keeps every byte at two digits and the result at a fixed length.
                string hex = bytes[i].ToString("X");
                if (hex.Length == 1)
                {
                    result.Append("0");
                }
                result.Append(hex);
            }
            return result.ToString();
        }

        /// <summary>
        /// Describes the shape of the handler's JSON reply; the JsonProperty names map its
        /// snake_case keys onto these properties. R2_expires_in is held as a string and converted
        /// where used, while the other two expiries are ints.
        /// </summary>
        [JsonObject]
        public class RefreshResult
        {
            [JsonProperty("r2_expires_in")]
            public string R2_expires_in { get; set; }

            [JsonProperty("sign")]
            public string Sign { get; set; }

            [JsonProperty("re_expires_in")]
            public int Re_expires_in { get; set; }

            [JsonProperty("expires_in")]
            public int Expires_in { get; set; }

            [JsonProperty("top_session")]
            public string Top_session { get; set; }

            [JsonProperty("refresh_token")]
            public string Refresh_token { get; set; }

            [JsonProperty("error")]
            public string Error { get; set; }

            [JsonProperty("error_description")]
            public string Error_description { get; set; }
        }
        #endregion
    }
}
