/*
 * Pulls an Alibaba shop's base settings from the Alibaba open API and stores them through the shop
 * DAO: custom shop categories, image-space albums, subscription state and shipping templates. Each
 * download decrypts the shop's stored authorization code with RijndaelCrypt, obtains an API
 * client, executes one or more requests, maps the response items into DbEntity rows and passes the
 * list to a DAO save method keyed by shop id. DownloadBaseData runs the four downloads against one
 * shop in a fixed order: categories, albums, order info, shipping templates. The category, album
 * and template downloads catch their own exceptions and turn them into log lines, but
 * DownloadOrderInfo has no catch of its own, so an exception from its DAO calls would stop the
 * sequence before the shipping templates. All callers share one instance, and therefore one DAO,
 * through the static Singleton accessor.
 */
using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Alibaba
{
    /// <summary>
    /// 阿里巴巴店基础设置同步类
    /// </summary>
    class AlibabaBaseDataService
    {
        /// <summary>
        /// 店铺数据操作接口
        /// </summary>
        private ToolBox.IDao.ToolServer.IShopDataDao _shopDataDao = null;

        /// <summary>
        /// 阿里巴巴店基础设置同步类构造方法
        /// </summary>
        AlibabaBaseDataService()
        {
            // The DAO is resolved once here. The only instance is created by the static field
            // initializer below, so this lookup runs when the type is first used, and a failure
            // here surfaces as a type-initialization exception.
            _shopDataDao = Common.ObjectGetter.GetDao<ToolBox.IDao.ToolServer.IShopDataDao>();
        }

        /// <summary>
        /// 阿里巴巴店基础设置同步类单例实例
        /// </summary>
        static AlibabaBaseDataService _alibabaBaseDataService = new AlibabaBaseDataService();

        /// <summary>
        /// 阿里巴巴店基础设置同步类静态获取方法
        /// </summary>
        /// <returns>同类单例实例</returns>
        public static AlibabaBaseDataService Singleton()
        {
            // Returns the instance built by the static field initializer. The constructor has no
            // access modifier and is therefore private, so no other instance can be created
            // outside this class.
            return _alibabaBaseDataService;
        }

        /// <summary>
        /// 下载网店的基础数据（如自定义分类、运费模版、图片空间等）
        /// </summary>
        /// <param name="shop">依赖对象，网店信息</param>
        public void DownloadBaseData(DbEntity.Sys_shop shop)
        {
            //下载网店店内自定义分类
            DowndloadShopSort(shop);
            //下载网店店内图片空间分类
            DownLoadPictureCategory(shop);
            //更新网店的订购信息
            DownloadOrderInfo(shop);
            //下载网店店内自定义运费模板
            DownloadShipTemplate(shop);
        }

        /// <summary>
        /// 下载网店店内自定义运费模板
        /// </summary>
        /// <param name="shop">依赖对象，网店信息</param>
        public void DownloadShipTemplate(DbEntity.Sys_shop shop)
        {
            // Each branch below only assigns to log; whatever text it holds when the method ends
            // is written once by the finally block.
            string log = string.Empty;
            // A missing shop, a shop on another platform or an empty authorization code ends the
            // call silently, and nothing is logged.
            if (shop == null)
            {
                return;
            }
            if (shop.Sysid != (int)SzgEnum.ShopPlat.Alibaba)//出现模式错误
            {
                return;
            }

            try
            {
                if (string.IsNullOrEmpty(shop.Authcode))
                {
                    return;
                }

                //授权码解密
                string authCode = CommonUtil.RijndaelCrypt.DecryptTo(shop.Authcode);
                // The decrypted code is passed both to the client factory and to each Execute
                // call.
                var client = DefaultAlibabaClientFactory.GetClient(authCode, false, shop);

                //下载网店的运费模板
                global::Alibaba.Api.Request.DeliveryTemplateListRequest request = new global::Alibaba.Api.Request.DeliveryTemplateListRequest();
                global::Alibaba.Api.Response.DeliveryTemplateListResponse response = client.Execute<global::Alibaba.Api.Response.DeliveryTemplateListResponse>(request, authCode);
                if (response != null)
                {
                    // An error response is only logged and nothing is saved, so this method leaves
                    // the shop's stored templates as they were.
                    if (response.IsError)
                    {
                        log = "获取阿里店的相册分类时出现错误";
                        if (response.Status != null)
                        {
                            log += "，" + response.Status.Message + response.Status.Code;
                        }
                    }
                    else
                    {
                        // Templates from every response entry whose result reports Success are
                        // gathered into one list. Entries with a null or unsuccessful result are
                        // skipped without a log line.
                        if (response.Responses != null && response.Responses.Count > 0)
                        {
                            IList<DbEntity.Sys_shopShip> list = new List<DbEntity.Sys_shopShip>();
                            for (int i = 0; i < response.Responses.Count; i++)
                            {
                                if (response.Responses[i].Result != null)
                                {
                                    if (response.Responses[i].Result.Success)
                                    {
                                        if (response.Responses[i].Result.Result != null && response.Responses[i].Result.Result.Count > 0)
                                        {
                                            DbEntity.Sys_shopShip ship = null;
                                            foreach (var item in response.Responses[i].Result.Result)
                                            {
                                                ship = new DbEntity.Sys_shopShip();
                                                ship.Name = item.TemplateName;
                                                ship.Shopid = shop.Id;
                                                // The numeric template id is stored as text in Keys,
                                                // with the template name in Name and the shop id in
                                                // Shopid.
                                                ship.Keys = item.TemplateId.ToString();
                                                ship.Remark = string.Empty;
                                                ship.Synchstate = 1;
                                                ship.Modifydate = DateTime.Now;
                                                list.Add(ship);
                                            }
                                        }
                                    }
                                }
                            }
                            // SaveShopShip runs only when at least one template was collected, so
                            // an empty answer makes no DAO call and does not clear the shop's
                            // saved templates.
                            if (list != null && list.Count > 0)
                            {
                                _shopDataDao.SaveShopShip(list, shop.Id);
                            }
                        }
                    }
                }
                else
                {
                    log = "获取阿里店的运费模版列表时返回空引用";
                }
            }
            catch (Exception ex)
            {
                // The stack trace is appended so the log shows whether the failure came from the
                // client call, the mapping or the save.
                log = "获取阿里店的运费模版列表时出现错误," + ex.Message + ex.StackTrace;
            }
            finally
            {
                if (!string.IsNullOrEmpty(log))
                {
                    CommonUtil.Log.WriteLog(log);
                }
            }
        }
        /// <summary>
        /// 下载网店的相册分类
        /// </summary>
        /// <param name="shop">依赖对象，网店信息</param>
        public string DownLoadPictureCategory(DbEntity.Sys_shop shop)
        {
            // Unlike the other downloads, this one returns its outcome: a message on failure, and
            // an empty string when it succeeds or has nothing to do.
            string log = string.Empty;
            if (shop == null)
            {
                // These two guards return before the try, so their messages reach the caller but
                // are not written to the log.
                return "网店不存在";
            }
            if (shop.Sysid != (int)SzgEnum.ShopPlat.Alibaba)//出现模式错误
            {
                return "本方法仅能用于阿里巴巴网店";
            }

            try
            {
                if (string.IsNullOrEmpty(shop.Authcode))
                {
                    // An empty authorization code returns an empty string, the same value that
                    // success returns.
                    return string.Empty;
                }

                //授权码解密
                string authCode = CommonUtil.RijndaelCrypt.DecryptTo(shop.Authcode);
                //如果接口操作对象创建不成功
                var client = DefaultAlibabaClientFactory.GetClient(authCode, false, shop);
                // When no client is obtained, the finally block logs the message, but the caller
                // still receives an empty string, as it does on success.
                if (client == null)
                {
                    log = "获取阿里巴巴店接口操作对象失败（" + shop.Username + "）";
                    return string.Empty;
                }

                // Both album queries below append to this one list, and the list is saved only
                // after both queries have been processed.
                IList<DbEntity.Sys_pictureCategory> photoSpaceList = new List<DbEntity.Sys_pictureCategory>();
                //下载网店的相册空间
                global::Alibaba.Api.Request.IbankAlbumListRequest request = new global::Alibaba.Api.Request.IbankAlbumListRequest();
                // The first query asks for albums of type MY, page 1, at most 20 per page. Later
                // pages are never requested, so albums beyond the twentieth are not downloaded.
                request.AlbumType = "MY";
                request.PageNo = 1;
                request.PageSize = 20;
                global::Alibaba.Api.Response.IbankAlbumListResponse response = client.Execute<global::Alibaba.Api.Response.IbankAlbumListResponse>(request, authCode);
                if (response != null)
                {
                    if (response.IsError)
                    {
                        log = "获取阿里店的图片空间分类时出现错误";
                        if (response.Status != null)
                        {
                            log += "，" + response.Status.Message + response.Status.Code;
                        }
                        // Returning from inside the try still runs the finally block, so this
                        // message is both logged and returned.
                        return log;
                    }
                    else
                    {
                        if (response.Responses != null && response.Responses.Count > 0)
                        {
                            for (int i = 0; i < response.Responses.Count; i++)
                            {
                                // Each nested level of the response can be null. An entry that
                                // fails any of these checks is skipped, and an entry without
                                // Success adds nothing.
                                if (response.Responses[i] != null && response.Responses[i].Result != null && response.Responses[i].Result.Result != null)
                                {
                                    if (response.Responses[i].Result.Result.Success)
                                    {
                                        if (response.Responses[i].Result.Result.ToReturn != null && response.Responses[i].Result.Result.ToReturn.Count > 0)
                                        {
                                            foreach (var item in response.Responses[i].Result.Result.ToReturn)
                                            {
                                                var asCategory = item;
                                                var sysPictureSpace = new DbEntity.Sys_pictureCategory();
                                                sysPictureSpace.Categoryid = asCategory.Id.ToString();
                                                sysPictureSpace.Categoryname = asCategory.Name;
                                                // Categoryparentid is left empty, so every album is
                                                // stored as a top-level category.
                                                sysPictureSpace.Categoryparentid = "";
                                                sysPictureSpace.Shopid = shop.Id;
                                                sysPictureSpace.Photospacetype = (int)SzgEnum.PictureSpaceType.Alibaba;
                                                sysPictureSpace.Modifytime = DateTime.Now;
                                                photoSpaceList.Add(sysPictureSpace);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    log = "获取阿里店的图片空间分类时返回空引用";
                    return log;
                }
                //下载网店的相册空间(类型为自定义（重点）)
                request = new global::Alibaba.Api.Request.IbankAlbumListRequest();
                // The second query asks for CUSTOM albums, page 1, up to 500 per page. Its items
                // are mapped exactly as in the first query, so rows from both calls have the same
                // shape in the list.
                request.AlbumType = "CUSTOM";
                request.PageNo = 1;
                request.PageSize = 500;
                response = client.Execute<global::Alibaba.Api.Response.IbankAlbumListResponse>(request, authCode);
                if (response != null)
                {
                    if (response.IsError)
                    {
                        log = "获取阿里店的图片空间分类时出现错误";
                        if (response.Status != null)
                        {
                            log += "，" + response.Status.Message + response.Status.Code;
                        }
                        // An error here also discards the MY albums already collected, because the
                        // save below is never reached.
                        return log;
                    }
                    else
                    {
                        if (response.Responses != null && response.Responses.Count > 0)
                        {
                            for (int i = 0; i < response.Responses.Count; i++)
                            {
                                if (response.Responses[i] != null && response.Responses[i].Result != null && response.Responses[i].Result.Result != null)
                                {
                                    if (response.Responses[i].Result.Result.Success)
                                    {
                                        if (response.Responses[i].Result.Result.ToReturn != null && response.Responses[i].Result.Result.ToReturn.Count > 0)
                                        {
                                            foreach (var item in response.Responses[i].Result.Result.ToReturn)
                                            {
                                                var asCategory = item;
                                                var sysPictureSpace = new DbEntity.Sys_pictureCategory();
                                                sysPictureSpace.Categoryid = asCategory.Id.ToString();
                                                sysPictureSpace.Categoryname = asCategory.Name;
                                                sysPictureSpace.Categoryparentid = "";
                                                sysPictureSpace.Shopid = shop.Id;
                                                sysPictureSpace.Photospacetype = (int)SzgEnum.PictureSpaceType.Alibaba;
                                                sysPictureSpace.Modifytime = DateTime.Now;
                                                photoSpaceList.Add(sysPictureSpace);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    log = "获取阿里店的图片空间分类时返回空引用";
                    return log;
                }
                // The count test admits zero, so SavePictureCategory is called even when both
                // queries returned no albums. What the DAO does with an empty list decides whether
                // stored categories are cleared.
                if (photoSpaceList != null && photoSpaceList.Count >= 0)
                {
                    _shopDataDao.SavePictureCategory(photoSpaceList, shop.Id);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by the save, becomes a log line that is
                // returned to the caller instead of propagating.
                log = "获取阿里店的图片空间分类时出现错误," + ex.Message + ex.StackTrace;
            }
            finally
            {
                if (!string.IsNullOrEmpty(log))
                {
                    CommonUtil.Log.WriteLog(log);
                }
            }
            return log;
        }
        /// <summary>
        /// 下载网店店内分类
        /// </summary>
        /// <param name="shop">依赖对象，网店信息</param>
        public void DowndloadShopSort(DbEntity.Sys_shop shop)
        {
            // Every failure path assigns log and leaves the writing to the finally block. The one
            // exception is a null response, which is logged directly.
            string log = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(shop.Authcode))
                {
                    return;
                }

                //授权码解密
                string authCode = CommonUtil.RijndaelCrypt.DecryptTo(shop.Authcode);
                //如果接口操作对象创建不成功
                var client = DefaultAlibabaClientFactory.GetClient(authCode, false, shop);

                if (client == null)
                {
                    log = "获取阿里巴巴店接口操作对象失败（" + shop.Username + "）";
                    return;
                }
                global::Alibaba.Api.Request.CategoryGetSelfCatlistRequest req = new global::Alibaba.Api.Request.CategoryGetSelfCatlistRequest();
                // The member id sent with the request is the shop's Username.
                req.MemberId = shop.Username.ToString();

                global::Alibaba.Api.Response.CategoryGetSelfCatlistResponse res = client.Execute<global::Alibaba.Api.Response.CategoryGetSelfCatlistResponse>(req, authCode);
                if (res != null)
                {
                    if (res.IsError)
                    {
                        // The error line names the shop by name and user name, with the status
                        // code in parentheses before the status message.
                        log = "下载阿里网店[" + shop.Name + "(" + shop.Username + ")]的自定义分类出现异常";
                        if (res.Status != null)
                        {
                            log += "，" + "(" + res.Status.Code + ")" + res.Status.Message;
                        }
                    }
                    else
                    {
                        if (res.Responses != null && res.Responses.Count > 0)
                        {
                            // Each response entry is handled on its own. Its categories go into a
                            // fresh list that is saved separately, so with several entries
                            // SaveShopSort is called several times for the same shop id.
                            foreach (var item in res.Responses)
                            {
                                if (item.Result != null && item.Result.Result != null && item.Result.Result.SelfCatInfos != null && item.Result.Result.SelfCatInfos.Count >= 0)
                                {
                                    List<global::Alibaba.Api.Domain.SelfCatInfo> catInfoList = item.Result.Result.SelfCatInfos;
                                    IList<DbEntity.Sys_shopSort> shopSortList = new List<DbEntity.Sys_shopSort>();
                                    DbEntity.Sys_shopSort shopSort = null;
                                    #region 循环操作
                                    global::Alibaba.Api.Domain.SelfCatInfo catInfo = null;
                                    global::Alibaba.Api.Domain.SelfCat selfCat;
                                    // An entry whose SelfCatInfos list is empty reaches no save
                                    // call, so the shop's stored categories are not touched in
                                    // that case.
                                    if (catInfoList != null && catInfoList.Count > 0)
                                    {
                                        for (int i = 0; i < catInfoList.Count; i++)
                                        {
                                            catInfo = catInfoList[i];

                                            // The tree is read two levels deep. Each SelfCat
                                            // becomes a level-1 row and each of its direct
                                            // Children becomes a level-2 row; deeper descendants
                                            // are not read.
                                            if (catInfo.SelfCats != null && catInfo.SelfCats.Count > 0)
                                            {
                                                for (int j = 0; j < catInfo.SelfCats.Count; j++)
                                                {
                                                    selfCat = catInfo.SelfCats[j];

                                                    if (selfCat != null)
                                                    {
                                                        // A level-1 row takes Parentid from the category's
                                                        // own Pid, converted with DataConvert.ToInt, and
                                                        // leaves Parent and Path empty.
                                                        shopSort = new DbEntity.Sys_shopSort();
                                                        shopSort.Apikey = selfCat.Id == 0 ? "" : selfCat.Id.ToString();//父级分类的Catergory Id跟Category Code不能为空，否则无法添加风格
                                                        shopSort.Isdelete = 0;
                                                        // Rows are stored with upload state Finish and synch
                                                        // state AlreadSynch, since their content was just
                                                        // read from the shop.
                                                        shopSort.Isupload = (int)SzgEnum.UploadState.Finish;
                                                        shopSort.Keyinshop = selfCat.Id == null ? "" : selfCat.Id.ToString();
                                                        shopSort.Modifydate = DateTime.Now;
                                                        shopSort.Parent = "";
                                                        shopSort.Parentid = CommonUtil.DataConvert.ToInt(selfCat.Pid);
                                                        shopSort.Path = "";
                                                        shopSort.Shopid = shop.Id;
                                                        shopSort.Sortlevels = 1;
                                                        shopSort.Sortname = selfCat.Name;
                                                        shopSort.Synchstate = (int)SzgEnum.SynchState.AlreadSynch;
                                                        shopSort.Uploadfailmsg = null;
                                                        shopSortList.Add(shopSort);

                                                        if (selfCat.Children != null && selfCat.Children.Count > 0)
                                                        {
                                                            global::Alibaba.Api.Domain.SelfCat subCat = null;
                                                            for (int k = 0; k < selfCat.Children.Count; k++)
                                                            {
                                                                subCat = selfCat.Children[k];

                                                                if (subCat != null)
                                                                {
                                                                    // For a child row, Parent and Path both hold the
                                                                    // parent's name and Parentid holds the parent's id.
                                                                    // For example, a child of category 12 named Shoes
                                                                    // gets Parentid 12, Parent and Path Shoes, and
                                                                    // Sortlevels 2.
                                                                    shopSort = new DbEntity.Sys_shopSort();
                                                                    shopSort.Apikey = subCat.Id == 0 ? "" : subCat.Id.ToString();//父级分类的Catergory Id跟Category Code不能为空，否则无法添加风格
                                                                    shopSort.Isdelete = 0;
                                                                    shopSort.Isupload = (int)SzgEnum.UploadState.Finish;
                                                                    shopSort.Keyinshop = subCat.Id == null ? "" : subCat.Id.ToString();
                                                                    shopSort.Modifydate = DateTime.Now;
                                                                    shopSort.Parent = selfCat.Name;
                                                                    shopSort.Parentid = CommonUtil.DataConvert.ToInt(selfCat.Id);
                                                                    shopSort.Path = selfCat.Name;
                                                                    shopSort.Shopid = shop.Id;
                                                                    shopSort.Sortlevels = 2;
                                                                    shopSort.Sortname = subCat.Name;
                                                                    shopSort.Synchstate = (int)SzgEnum.SynchState.AlreadSynch;
                                                                    shopSort.Uploadfailmsg = null;
                                                                    shopSortList.Add(shopSort);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // The save runs once per response entry, after both levels
                                        // have been added to that entry's list.
                                        _shopDataDao.SaveShopSort(shopSortList, shop.Id);
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A null response is written straight to the log here instead of through log,
                    // so the finally block does not write it a second time.
                    CommonUtil.Log.WriteLog("下载阿里网店[" + shop.Name + "(" + shop.Username + ")]的自定义分类出现异常，接口返回空引用");
                }
            }
            catch (Exception ex)
            {

                // The stack trace is kept in the message so the failing step can be traced from
                // the log alone.
                log = "获取阿里自定义分类信息失败," + ex.Message + ex.StackTrace;

            }
            finally
            {
                if (!string.IsNullOrEmpty(log))
                {
                    CommonUtil.Log.WriteLog(log);
                }
            }
        }
        /// <summary>
        /// 获取最新的买家订购信息
        /// </summary>
        /// <param name="shop">网店信息</param>
        /// <param name="isError">网络是否出现错误</param>
        /// <returns>订购是否仍然有效</returns>
        private bool GetNewOrderInfo(DbEntity.Sys_shop shop, string memberId, string authCode, DateTime endTime, out bool isError)
        {
            // isError separates an API or response failure, which stops the caller's loop, from a
            // clean answer that simply shows no current subscription.
            isError = false;
            try
            {
                // This client is built directly from the shop's app key and secret rather than
                // through DefaultAlibabaClientFactory, and authCode is supplied with the request.
                var client = new global::Alibaba.Api.DefaultAlibabaClient(Renrafen.ToolBox.Service.Cache.AlibabaAppInfo.RequestUrl, Renrafen.ToolBox.Service.Cache.AlibabaAppInfo.GetAliAppKey(shop),
                     Renrafen.ToolBox.Service.Cache.AlibabaAppInfo.GetAliSeckey(shop), "YOUR_APP_PASSWORD");
                if (client == null)
                {
                    isError = true;
                    CommonUtil.Log.WriteLog("获取阿里巴巴店订购信息失败（" + memberId + "）");
                    return false;
                }

                global::Alibaba.Api.Request.AppExpireGetRequest req = new global::Alibaba.Api.Request.AppExpireGetRequest();
                //客户端Key
                req.AppKey = Renrafen.ToolBox.Service.Cache.AlibabaAppInfo.GetAliAppKey(shop);
                //服务截止日期
                req.GmtServiceEnd = endTime;
                //客户的账号
                req.MemberId = memberId;
                // The request carries the candidate end date chosen by the caller's loop, the
                // shop's app key and the member id.
                global::Alibaba.Api.Response.AppExpireGetResponse res = client.Execute<global::Alibaba.Api.Response.AppExpireGetResponse>(req, authCode);
                if (res == null)
                {
                    isError = true;
                    CommonUtil.Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，接口返回了空引用");
                    return false;
                }

                //检查业务是否成功
                if (res.Status == null)
                {
                    isError = true;
                    CommonUtil.Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，接口返回了空状态");
                    return false;
                }
                // Only status code 200 counts as success. Any other code is logged together with
                // the raw response body and reported as an error.
                if (!res.Status.Code.Equals("200"))
                {
                    isError = true;
                    CommonUtil.Log.WriteLog("获取阿里巴巴订购信息错误，" + res.Body);
                    return false;
                }

                if (res.Responses == null || res.Responses.Count <= 0)
                {
                    isError = true;
                    CommonUtil.Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，响应对象为空");
                    return false;
                }
                // The loop returns on the first entry whose result has no error code. Entries with
                // a null result or an error code set isError and are skipped; if every entry is
                // skipped, control falls through to the final return false with isError still
                // true.
                for (int index = 0; index < res.Responses.Count; index++)
                {
                    var order = res.Responses[index];
                    if (order.Result == null)
                    {
                        isError = true;
                        CommonUtil.Log.WriteLog("获取阿里巴巴订购信息出现了未知异常，Result对象为空");
                        continue;
                    }
                    if (!string.IsNullOrEmpty(order.Result.ErrorCode))
                    {
                        isError = true;
                        CommonUtil.Log.WriteLog("获取阿里巴巴订购信息出现错误，" + res.Body);
                        continue;
                    }

                    // No order items is a valid answer meaning no subscription for this probe.
                    // isError stays false, so the caller moves on to the next end date.
                    if (order.Result.ISVOrderItemDtos == null || order.Result.ISVOrderItemDtos.Count <= 0)
                    {
                        isError = false;
                        return false;
                    }

                    var itemDtoList = order.Result.ISVOrderItemDtos;
                    if (itemDtoList == null || itemDtoList.Count <= 0)
                    {
                        isError = false;
                        return false;
                    }

                    bool orderNotOutDate = false;
                    for (int i = 0; i < itemDtoList.Count; i++)
                    {
                        // BizStatus B, S or P marks an item as current. Every matching item
                        // overwrites the shop's deadline, version and state, so the last matching
                        // item in the list wins.
                        if (itemDtoList[i].BizStatus == "B" || itemDtoList[i].BizStatus == "S" || itemDtoList[i].BizStatus == "P")
                        {
                            orderNotOutDate = true;
                            // Only the first 17 characters of GmtServiceEnd are parsed, as year,
                            // month, day, hour, minute, second and milliseconds. A shorter or
                            // differently shaped value throws, and the catch below turns that into
                            // a false result.
                            shop.OrderDeadLine = DateTime.ParseExact(itemDtoList[i].GmtServiceEnd.Substring(0, 17), "yyyyMMddHHmmssfff", null);
                            shop.OrderVer = "基础版";
                            shop.OrderVerNum = 1;
                            // The days left select the state: more than 3 gives Normal, more than
                            // 0 up to 3 gives Expire, and zero or less gives Out. For example, 2.5
                            // days left gives Expire.
                            TimeSpan leftTime = shop.OrderDeadLine - DateTime.Now;
                            if (leftTime.TotalDays > 3)
                            {
                                shop.OrderState = (int)SzgEnum.OrderState.Normal;
                            }
                            else if (leftTime.TotalDays > 0)
                            {
                                shop.OrderState = (int)SzgEnum.OrderState.Expire;
                            }
                            else
                            {
                                shop.OrderState = (int)SzgEnum.OrderState.Out;
                            }
                        }
                    }
                    // True means a current item was found and the shop fields were changed, even
                    // when the computed state is Out. The caller treats it as the signal to save
                    // the shop.
                    return orderNotOutDate;
                }
            }
            catch (Exception ex)
            {
                // After an exception, isError keeps its last value, which is false unless an
                // earlier entry was skipped, so the caller normally continues with the next end
                // date.
                CommonUtil.Log.WriteLog("获取阿里巴巴订购信息失败", ex);
            }
            return false;
        }
        /// <summary>
        /// 下载网店的订购信息
        /// </summary>
        /// <param name="shop">网店信息</param>
        /// <returns>方法执行是否成功</returns>
        bool DownloadOrderInfo(DbEntity.Sys_shop shop)
        {
            // The shop is reloaded by id, and the fields changed in GetNewOrderInfo are set on
            // this reloaded object, which is what gets saved. The caller's own object is not
            // updated.
            int shopId = shop.Id;
            shop = _shopDataDao.GetShopById(shopId);
            if (shop == null)
            {
                return false;
            }
            bool needUpdate = false;
            bool isError = false;
            string memberId = shop.Username;
            // An empty authorization code is passed on as it is, without decryption.
            string authCode = shop.Authcode;
            if (!string.IsNullOrEmpty(authCode))
            {
                //授权码解密
                authCode = CommonUtil.RijndaelCrypt.DecryptTo(authCode);
            }
            // Candidate end dates start 13 months ahead. Each round goes back one month and then
            // forward two days, about 26 to 29 days net depending on the month, until the date is
            // no longer in the future. That gives roughly fourteen requests at most.
            for (DateTime endTime = DateTime.Now.AddMonths(13); endTime > DateTime.Now; endTime = endTime.AddMonths(-1).AddDays(2))
            {
                needUpdate = GetNewOrderInfo(shop, memberId, authCode, endTime, out isError);
                if (needUpdate)
                {
                    // The first probe that finds a current item saves the shop and ends the
                    // search.
                    _shopDataDao.InsertOrUpdateShop(shop);
                    return true;
                }
                if (isError)
                {
                    // A reported error stops probing, and the method returns false without saving.
                    break;
                }
            }
            // Reaching this line means no probe found a current item, or an error ended the loop.
            // The stored shop is left unchanged.
            return false;
        }
    }
}
