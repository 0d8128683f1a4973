/*
 * Re-publishes stored items against existing commit ids and reports progress while worker threads
 * run. GetItemGoodId pages through each shop's commit list and maps the given item ids to commit
 * ids in a shared dictionary. ReUpload reads that dictionary, so GetItemGoodId must run first.
 * Each ReUploadThread call loads one item's record, images and SKUs, runs ReUpload unless the shop
 * has Istmall set to 1, then stores the result text and updates counters under a shared lock.
 * ReUpload uploads local image files, swaps in the returned URLs, resolves spec ids, and sends the
 * item in an upload call and then a submit call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PDD = PDDZHULISDK;
using Shopee.ZhuliItem.IPresenter;
using Renrafen.ToolBox.Common;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.View;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IService;
using Renrafen.CommonUtil;
using System.Text.RegularExpressions;
using System.IO;
using Renrafen.Tool.ComModule.Commom;
using Renrafen.ToolBox.DbEntity;
using System.Threading;
using System.Web;


namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 翻新助手 发布新商品
    /// </summary>
    public class RenewUploadPresenter : IPresenter.IRenewUploadPresenter, IPresenterBase
    {

        private PDDCommonProperty _commonProperty = null;
        /// <summary>
        /// Window that SetTextMessage writes into; SetTextMessage calls it with no null check, so
        /// it must be assigned before that method is used.
        /// </summary>
        private  ProgressBarView _view;
        private int _failNum = 0;
        /// <summary>
        /// totalNum and rowIndex build the progress text in ReUploadThread. rowIndex, _successNum
        /// and _uploadSuccessNum are only changed under _lockViewObj, because several upload
        /// threads share them.
        /// </summary>
        private int totalNum = 0, rowIndex = 0, _successNum = 0, _uploadSuccessNum = 0;
        private List<EventWaitHandle> _waits = new List<EventWaitHandle>();
        private IOrderListService _orderListService = null;
        private bool _showView = false;
        /// <summary>
        /// Created fresh by each GetItemGoodId call and read by ReUpload. The field starts null, so
        /// ReUpload's ContainsKey throws unless GetItemGoodId has run first.
        /// </summary>
        private Dictionary<int, string> itemidAndCommitIdDic;//ItemId：CommitId

        private IOrderListPresenter _orderListPresenter = null;
        /// <summary>
        /// On first read the presenter is resolved through ObjectGetter and cached; the setter can
        /// replace the cached instance.
        /// </summary>
        private IOrderListPresenter OrderListPresenter
        {
            get
            {
                if (_orderListPresenter == null)
                {
                    _orderListPresenter = ObjectGetter.GetPresenter<IOrderListPresenter>();
                }
                return _orderListPresenter;
            }
            set { _orderListPresenter = value; }
        }



        public RenewUploadPresenter(IOrderListService orderListService)
        {
            _orderListService = orderListService;

        }

        #region 翻新上传

       /// <summary>
       /// Returns an empty string when both the upload and the submit succeed; otherwise it returns
       /// an error text. It works in stages. First it replaces local image paths with uploaded URLs
       /// and saves them, and deletes the temporary files. Then it builds an UploadItemEntity with
       /// spec ids, calls uploadItem and finally submitItem.
       /// </summary>
       public string ReUpload(Shopee.ZhuliItem.DbEntity.Sp_pddItem pddItem, IList<Shopee.ZhuliItem.DbEntity.Sp_sku> skuList,
          IList<Shopee.ZhuliItem.DbEntity.Sp_img> imgList)
        {
            string result = string.Empty;

           
            #region 上传发布
            // The commit id is written to pddItem before any other step. ReUploadThread checks
            // commitId, so it still sees the id when a later stage fails. An item with no mapped
            // commit id stops here.
            if (itemidAndCommitIdDic.ContainsKey(pddItem.Id))
            {
                pddItem.commitId = DataConvert.ToString(itemidAndCommitIdDic[pddItem.Id]);
                result = pddItem.commitId;
            }
            else
            {
                return "商品ID匹配出错。翻新失败";
            }
            //修正规格中的特殊字符
            foreach (var sku in skuList)
            {
                // Backslashes in spec text become slashes. The changed SKUs are persisted later by
                // SaveSkuList.
                if (sku.Spec.IndexOf(@"\") >= 0)
                {
                    sku.Spec = sku.Spec.Replace(@"\", "/");
                }
            }
            // Holds the local paths whose upload succeeded. After all uploads only those under the
            // application directory are deleted.
            List<string> dellPicList = new List<string>();//储存临时生成的图片，做替换的时候暂存

            #region 图片
            //主图
            if (!string.IsNullOrEmpty(pddItem.Image_url) && System.IO.File.Exists(pddItem.Image_url)
                && pddItem.Image_url.IndexOf("http") < 0 && System.IO.File.Exists(pddItem.Image_url))
            {
                // Main images over 102400 bytes (100 KB) are first resized into a new file. The
                // new name ends in "00.jpg", so "a.png" becomes "a00.jpg". That copy is uploaded
                // and later deleted instead of the original.
                System.IO.FileInfo info = new System.IO.FileInfo(pddItem.Image_url);
                if (info.Length > 102400)
                {
                    ImageOperator opreator = new ImageOperator();
                    opreator.MakeThumbnail(pddItem.Image_url, pddItem.Image_url.Replace(".jpg", "00.jpg").Replace(".png", "00.jpg"), 600, 600, 100 * 1024, "HW");
                    pddItem.Image_url = pddItem.Image_url.Replace(".jpg", "00.jpg").Replace(".png", "00.jpg");
                }
                PDDZHULISDK.NewUploadPicResponse result1 = PDDZhuliUtil.newUploadPic(pddItem.ShopId, pddItem.Image_url);
                // On success the URL replaces the path and the item is saved at once, so uploaded
                // URLs survive a later failure. A non-null error response ends the method. A null
                // response neither returns nor replaces the path, and processing continues with
                // the local path.
                if (result1 != null && result1.UploadResult != null && !string.IsNullOrEmpty(result1.UploadResult.url))
                {
                    dellPicList.Add(pddItem.Image_url);
                    pddItem.Image_url = result1.UploadResult.url;
                    OrderListPresenter.SaveItem(pddItem);
                }
                else if (result1 != null)
                {
                    Renrafen.CommonUtil.Log.WriteLog("主图" + result1.error_msg + result1.Body);
                    return "主图上传错误:" + result1.error_msg;
                }
            }

            //缩略图
            if (!string.IsNullOrEmpty(pddItem.Thumb_url) && System.IO.File.Exists(pddItem.Thumb_url) && pddItem.Thumb_url.IndexOf("http") < 0)
            {
                // Same pattern as the main image, without resizing: only an existing local path
                // with no "http" in it is uploaded.
                var result1 = PDDZhuliUtil.newUploadPic(pddItem.ShopId, pddItem.Thumb_url);
                if (result1 != null && result1.UploadResult != null && !string.IsNullOrEmpty(result1.UploadResult.url))
                {
                    dellPicList.Add(pddItem.Thumb_url);
                    pddItem.Thumb_url = result1.UploadResult.url;
                    OrderListPresenter.SaveItem(pddItem);
                }
                else if (result1 != null)
                {
                    Renrafen.CommonUtil.Log.WriteLog("缩略图" + result1.error_msg);
                    return "图片上传错误:" + result1.error_msg;
                }
            }

            //高清缩略图
            if (!string.IsNullOrEmpty(pddItem.Hd_thumb_url) && System.IO.File.Exists(pddItem.Hd_thumb_url) && pddItem.Hd_thumb_url.IndexOf("http") < 0)
            {
                // High-definition thumbnail, handled like the thumbnail above.
                var result1 = PDDZhuliUtil.newUploadPic(pddItem.ShopId, pddItem.Hd_thumb_url);
                if (result1 != null && result1.UploadResult != null && !string.IsNullOrEmpty(result1.UploadResult.url))
                {
                    dellPicList.Add(pddItem.Hd_thumb_url);
                    pddItem.Hd_thumb_url = result1.UploadResult.url;
                    OrderListPresenter.SaveItem(pddItem);
                }
                else if (result1 != null)
                {
                    Renrafen.CommonUtil.Log.WriteLog("高清缩略图" + result1.error_msg);
                    return "图片上传错误:" + result1.error_msg;
                }
            }
            OrderListPresenter.SaveItem(pddItem);
            //详情图
            string userConfigvalue = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig("PddCatch", "UploadXQPicNum", "UploadXQPicNum", "");
            bool isUploadOnlyNum = false;
            if (string.IsNullOrEmpty(userConfigvalue))//未设置的时候
            {
                isUploadOnlyNum = false;
            }
            else
            {
                isUploadOnlyNum = DataConvert.ToBoolean(userConfigvalue);
            }
            // Only images of Type "2" are counted. With the cap on, those after the first 20 are
            // skipped: 25 such images upload 20 and skip 5. Other types are never capped. The
            // gallery loop below applies the same rule.
            int imgIndex = 0;
            foreach (var img in imgList)
            {
                if (img.Type == "2")
                {
                    if (isUploadOnlyNum && imgIndex >= 20)
                    {
                        continue;
                    }
                    imgIndex++;
                }
                // Entries whose Url contains "http" are treated as already uploaded and left as
                // they are.
                if (img.Url.IndexOf("http") < 0 && System.IO.File.Exists(img.Url))
                {
                    var result1 = PDDZhuliUtil.newUploadPic(pddItem.ShopId, img.Url);
                    if (result1 != null && result1.UploadResult != null && !string.IsNullOrEmpty(result1.UploadResult.url))
                    {
                        dellPicList.Add(img.Url);
                        img.Url = result1.UploadResult.url;
                    }
                    else if (result1 != null)
                    {
                        Renrafen.CommonUtil.Log.WriteLog("轮播图详情图：" + result1.Body);
                        return "轮播图详情图上传错误:" + result1.error_msg;
                    }
                }
            }
            // Persists the image list with its new URLs before the SKU images are handled.
            OrderListPresenter.SaveImgList(imgList);

            //sku图
            Dictionary<string, string> dicSkuPic = new Dictionary<string, string>();
            // dicSkuPic maps a local thumbnail path to its uploaded URL. With three SKUs sharing
            // one file, the first uploads it and the other two reuse its URL.
            foreach (var sku in skuList)
            {
                if (dicSkuPic.ContainsKey(sku.Thumb_url))
                {
                    sku.Thumb_url = dicSkuPic[sku.Thumb_url];
                }
                else if (sku.Thumb_url.IndexOf("http") < 0 && System.IO.File.Exists(sku.Thumb_url))
                {
                    var result1 = PDDZhuliUtil.newUploadPic(pddItem.ShopId, sku.Thumb_url);
                    if (result1 != null && result1.UploadResult != null && !string.IsNullOrEmpty(result1.UploadResult.url))
                    {
                        dellPicList.Add(sku.Thumb_url);
                        dicSkuPic[sku.Thumb_url] = result1.UploadResult.url;
                        sku.Thumb_url = result1.UploadResult.url;
                    }
                    else if (result1 != null)
                    {
                        Renrafen.CommonUtil.Log.WriteLog("sku图" + result1.error_msg);
                        // Unlike the other image stages, this returns the service's error text
                        // with no prefix.
                        return result1.error_msg;
                    }
                }
            }
            OrderListPresenter.SaveSkuList(skuList);
            #endregion
            #region 删除临时图片
            // Only files whose path contains AppConfig.CurrentDomainDirectory are deleted. A
            // failed delete is ignored, so cleanup cannot fail the upload.
            if (dellPicList != null && dellPicList.Count > 0)
            {
                foreach (var pic in dellPicList)
                {
                    if (System.IO.File.Exists(pic) && pic.IndexOf(Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory) >= 0)
                    {
                        try
                        {
                            System.IO.File.Delete(pic);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            #endregion


            #region 商品编辑上传
            PDDZHULISDK.UploadItemEntity itemEntity = new PDDZHULISDK.UploadItemEntity();
            // The item is sent under the commit id found in itemidAndCommitIdDic rather than under
            // the local Id.
            itemEntity.itemOnlineId = result;
            itemEntity.cat_id = pddItem.Cat_id;

            List<string> allowed_region = new List<string>();
            // Split keeps empty pieces, so an empty Allowed_region yields one empty entry.
            string[] regionList = pddItem.Allowed_region.Split(',');
            foreach (var region in regionList)
            {
                allowed_region.Add(region);
            }

            //重量
            itemEntity.weight = pddItem.weight;
            // skuweight is the weight times 1000, so a weight of 1.5 gives 1500.
            itemEntity.skuweight = DataConvert.ToString(DataConvert.ToDecimal(pddItem.weight) * 1000);
            itemEntity.templateId = pddItem.templateid.ToString();//物流模板
            itemEntity.allowed_region = allowed_region;

            itemEntity.goods_type = pddItem.Goods_type;
            // Country, country id and warehouse are only sent when goods_type is "2".
            if (itemEntity.goods_type == "2")//如果是国外商品，需要上传以下数据
            {
                itemEntity.country = pddItem.Country;
                itemEntity.country_id = pddItem.Country_id;
                itemEntity.warehouse = pddItem.Warehouse;
            }
            itemEntity.is_pre_sale = pddItem.Is_pre_sale;
            itemEntity.is_refundable = pddItem.Is_refundable;
            itemEntity.shipment_limit_second = pddItem.Shipment_limit_second;
            itemEntity.fabric = pddItem.fabric;
            itemEntity.fabric_content = pddItem.fabric_content;

            // A pre-sale time is only sent when Is_pre_sale is "1".
            if (pddItem.Is_pre_sale == "1")//预售
            {
                itemEntity.pre_sale_time = pddItem.Pre_sale_time;
            }

            #region 基础信息
            // Names longer than 60 characters are cut to their first 59. A name of exactly 60 is
            // kept whole.
            if (pddItem.Goods_name.Length > 60)
            {
                itemEntity.goods_name = pddItem.Goods_name.Substring(0, 59);
            }
            else
            {
                itemEntity.goods_name = pddItem.Goods_name;
            }
            // Carriage returns and '#' are removed here. Backslashes, newlines and tabs are
            // escaped later, after the name has been cut.
            itemEntity.goods_desc = pddItem.Goods_desc.Replace("\r", "").Replace("#", "");
            itemEntity.hd_thumb_url = pddItem.Hd_thumb_url;
            itemEntity.image_url = pddItem.Image_url;
            itemEntity.thumb_url = pddItem.Thumb_url;
            itemEntity.share_desc = pddItem.Share_desc.Replace("\r", "").Replace("#", "");
            // Prices are sent as integers scaled by 100, so a market price of "12.5" becomes 1250.
            itemEntity.market_price = DataConvert.ToInt(DataConvert.ToDecimal(pddItem.Market_price) * 100);
            itemEntity.out_goods_sn = pddItem.out_goods_sn;
            #endregion

            #region 商品属性
            itemEntity.production_license = pddItem.production_license;
            itemEntity.production_standard_number = pddItem.production_standard_number;
            itemEntity.start_production_date = pddItem.start_production_date;
            itemEntity.end_production_date = pddItem.end_production_date;
            itemEntity.shelf_life = pddItem.shelf_life;
            #endregion
            #region 判断是不是食品
            bool isFood = false;
            // The FoodCatValue system setting is a ';'-separated list. An entry that appears
            // anywhere in "category1>>category2>>category3" sets NeedFoodInfo.
            var foodCatNames = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "FoodCatValue", "");
            string[] foodCatsNames = foodCatNames.Split(';');
            foreach (var type in foodCatsNames)
            {
                if ((pddItem.Category_name + ">>" + pddItem.Category_name2 + ">>" + pddItem.Category_name3).IndexOf(type) >= 0)
                {
                    isFood = true;
                    break;
                }
            }
            if (isFood)
            {
                itemEntity.NeedFoodInfo = true;
            }
            #endregion
            #region 处理sku规格属性
            PDDZHULISDK.SKU sku1;
            // specIdDir caches uploadSpec responses for this call only. Keys are parent spec names
            // and value texts.
            IList<PDDZHULISDK.SKU> list = new List<PDDZHULISDK.SKU>();
            Dictionary<string, PDDZHULISDK.UploadSpecResponse> specIdDir = new Dictionary<string, PDDZHULISDK.UploadSpecResponse>();
            foreach (var sku in skuList)
            {
                sku1 = new PDDZHULISDK.SKU();
                sku1.is_onsale = DataConvert.ToInt(sku.Is_onsale);
                sku1.limit_quantity = DataConvert.ToInt(sku.Limit_quantity);
                sku1.multi_price = DataConvert.ToInt(DataConvert.ToDecimal(sku.Multi_price) * 100);
                sku1.price = DataConvert.ToInt(DataConvert.ToDecimal(sku.Price) * 100);
                sku1.quantity_delta = sku.Quantity_delta;
                sku1.out_sku_sn = sku.out_sku_sn;

                #region 规格属性
                // Spec holds "name:value" pairs separated by ';', for example "颜色:红;尺码:XL". One or
                // two pairs are resolved. With more, no branch runs and the SKU gets an empty spec
                // list.
                if (!string.IsNullOrEmpty(sku.Spec))
                {
                    IList<PDDZHULISDK.Spec> _list = new List<PDDZHULISDK.Spec>();
                    string[] specList = sku.Spec.Split(';');
                    if (specList.Length == 1)//一个规格属性
                    {
                        // The allowed parent names come from the specValue system setting, or from
                        // the built-in list below when that is empty.
                        string _spec1 = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "specValue", "");
                        if (string.IsNullOrEmpty(_spec1))
                        {
                            _spec1 = "口味,款式,颜色,尺码,尺寸,容量,器型,花型,香型,功效,型号,套餐,运营商,材质,成份,版本,色号,货号,类别,属性,适用年龄,重量,适用人群,组合,品类,度数";
                        }
                        // Three passes pick the parent name. First an exact match, then the first
                        // allowed name contained in the key, then "颜色". With the default list, the
                        // key "主要颜色" matches "颜色" in the second pass.
                        string specName = "";
                        foreach (var name in _spec1.Split(','))
                        {
                            if (specList[0].Split(':')[0] == name)
                            {
                                specName = name;
                                break;
                            }
                        }
                        if (string.IsNullOrEmpty(specName))
                        {
                            foreach (var name in _spec1.Split(','))
                            {
                                if (specList[0].Split(':')[0].IndexOf(name) >= 0)
                                {
                                    specName = name;
                                    break;
                                }
                            }
                        }
                        if (string.IsNullOrEmpty(specName))
                        {
                            specName = "颜色";
                        }

                        string[] _specList = specList[0].Split(':');
                        // Only a pair with exactly one ':' is uploaded; "a:b:c" splits into three
                        // parts and is skipped.
                        if (_specList.Length == 2)
                        {
                            PDD.UploadSpecResponse response = null;
                            if (!specIdDir.ContainsKey(specName))
                            {
                                // The parent name is requested with parent id "0", and the value
                                // is then requested under the returned spec_id. _lockSpecObj is
                                // static, so these calls are serialized across all threads and
                                // instances.
                                lock (_lockSpecObj)
                                {
                                    response = PDDZhuliUtil.uploadSpec(pddItem.ShopId, "0", specName);
                                }
                            }
                            else
                            {
                                response = specIdDir[specName];
                            }
                            if (response != null && (response.result == "True" || response.result == "true"))
                            {
                                if (!string.IsNullOrEmpty(response.spec_id))
                                {
                                    PDD.UploadSpecResponse response2 = null;
                                    lock (_lockSpecObj)
                                    {
                                        response2 = PDDZhuliUtil.uploadSpec(pddItem.ShopId, response.spec_id, _specList[1]);
                                    }
                                    if ((response2.result == "True" || response2.result == "true") && !string.IsNullOrEmpty(response2.spec_id))
                                    {
                                        // One Spec entry links the parent id and name to the value
                                        // id and text.
                                        PDD.Spec spec = new PDD.Spec();
                                        spec.parent_id = response.spec_id;
                                        spec.parent_name = specName;
                                        spec.spec_id = response2.spec_id;
                                        spec.spec_name = _specList[1];
                                        _list.Add(spec);
                                    }
                                }
                            }
                        }
                    }
                    else if (specList.Length == 2)//两个规格属性
                    {
                        //规格属性一
                        string _spec1 = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "specValue", "");
                        if (string.IsNullOrEmpty(_spec1))
                        {
                            _spec1 = "口味,款式,颜色,尺码,尺寸,容量,器型,花型,香型,功效,型号,套餐,运营商,材质,成份,版本,色号,货号,类别,属性,适用年龄,重量,适用人群,组合,品类,度数";
                        }
                        // Two-pair case: each pair needs its own parent name, resolved as in the
                        // one-pair case plus extra fallbacks.
                        string specName1 = "";
                        string specName2 = "";
                        // In the exact pass one allowed name fills at most one slot per iteration.
                        // The loop has no break, so a later exact match overwrites an earlier one.
                        foreach (var name in _spec1.Split(','))
                        {
                            if (specList[0].Split(':')[0] == name)
                            {
                                specName1 = name;
                            }
                            else if (specList[1].Split(':')[0] == name)
                            {
                                specName2 = name;
                            }
                        }
                        // In the fuzzy pass, continue stops one allowed name from filling both
                        // slots in the same iteration.
                        if (string.IsNullOrEmpty(specName1) || string.IsNullOrEmpty(specName2))
                        {
                            //模糊匹配
                            foreach (var name in _spec1.Split(','))
                            {
                                if (string.IsNullOrEmpty(specName1))
                                {
                                    if (specList[0].Split(':')[0].IndexOf(name) >= 0)
                                    {
                                        specName1 = name;
                                        continue;
                                    }
                                }
                                if (string.IsNullOrEmpty(specName2))
                                {
                                    if (specList[1].Split(':')[0].IndexOf(name) >= 0)
                                    {
                                        specName2 = name;
                                    }
                                }
                            }
                        }
                        // Names still missing are chosen by whether the first pair contains "色".
                        // With the default list, "颜色分类:红;规格:大" gets "颜色" from the fuzzy pass, and
                        // the second slot falls back to "尺码".
                        if (string.IsNullOrEmpty(specName1) || string.IsNullOrEmpty(specName2))
                        {
                            if (specList[0].IndexOf("色") >= 0)
                            {
                                //颜色专用
                                if (string.IsNullOrEmpty(specName1))
                                {
                                    specName1 = "颜色";
                                }
                                if (string.IsNullOrEmpty(specName2))
                                {
                                    specName2 = "尺码";
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(specName1))
                                {
                                    specName1 = "尺码";
                                }
                                if (string.IsNullOrEmpty(specName2))
                                {
                                    specName2 = "颜色";
                                }
                            }
                        }
                        // Two pairs may not share a parent. "颜色:红;主颜色:蓝" resolves both to "颜色" and
                        // is reset to "尺码" then "颜色".
                        if (specName1 == specName2)
                        {
                            specName1 = "尺码";
                            specName2 = "颜色";
                        }
                        // The first pair follows the same steps as the one-pair case. Responses
                        // here are cached in specIdDir, and the value response is cached under the
                        // value text alone, in the same dictionary as the parent names.
                        string[] _specList = specList[0].Split(':');
                        if (_specList.Length == 2)
                        {
                            PDD.UploadSpecResponse response = null;
                            if (!specIdDir.ContainsKey(specName1))
                            {
                                lock (_lockSpecObj)
                                {
                                    response = PDDZhuliUtil.uploadSpec(pddItem.ShopId, "0", specName1);
                                }
                            }
                            else
                            {
                                response = specIdDir[specName1];
                            }
                            if (response != null)
                            {
                                if (response.result == "True" || response.result == "true")
                                {
                                    if (!string.IsNullOrEmpty(response.spec_id))
                                    {
                                        specIdDir[specName1] = response;
                                        PDD.UploadSpecResponse response2 = null;
                                        if (!specIdDir.ContainsKey(_specList[1]))
                                        {
                                            lock (_lockSpecObj)
                                            {
                                                response2 = PDDZhuliUtil.uploadSpec(pddItem.ShopId, response.spec_id, _specList[1]);
                                            }
                                            specIdDir[_specList[1]] = response2;
                                        }
                                        else
                                        {
                                            response2 = specIdDir[_specList[1]];
                                        }
                                        if (response2 != null)
                                        {
                                            if (response2.result == "True" || response2.result == "true")
                                            {
                                                if (!string.IsNullOrEmpty(response2.spec_id))
                                                {
                                                    PDD.Spec spec = new PDD.Spec();
                                                    spec.parent_id = response.spec_id;
                                                    spec.parent_name = specName1;
                                                    spec.spec_id = response2.spec_id;
                                                    spec.spec_name = _specList[1];
                                                    _list.Add(spec);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The second pair repeats those steps with specName2 and shares the same
                        // cache.
                        _specList = specList[1].Split(':');
                        if (_specList.Length == 2)
                        {
                            PDD.UploadSpecResponse response = null;
                            if (!specIdDir.ContainsKey(specName2))
                            {
                                lock (_lockSpecObj)
                                {
                                    response = PDDZhuliUtil.uploadSpec(pddItem.ShopId, "0", specName2);
                                }
                            }
                            else
                            {
                                response = specIdDir[specName2];
                            }
                            if (response != null)
                            {
                                if (response.result == "True" || response.result == "true")
                                {
                                    if (!string.IsNullOrEmpty(response.spec_id))
                                    {
                                        specIdDir[specName2] = response;
                                        PDD.UploadSpecResponse response2 = null;
                                        if (!specIdDir.ContainsKey(_specList[1]))
                                        {
                                            lock (_lockSpecObj)
                                            {
                                                response2 = PDDZhuliUtil.uploadSpec(pddItem.ShopId, response.spec_id, _specList[1]);
                                            }
                                            specIdDir[_specList[1]] = response2;
                                        }
                                        else
                                        {
                                            response2 = specIdDir[_specList[1]];
                                        }
                                        if (response2 != null)
                                        {
                                            if (response2.result == "True" || response2.result == "true")
                                            {
                                                if (!string.IsNullOrEmpty(response2.spec_id))
                                                {
                                                    PDD.Spec spec = new PDD.Spec();
                                                    spec.parent_id = response.spec_id;
                                                    spec.parent_name = specName2;
                                                    spec.spec_id = response2.spec_id;
                                                    spec.spec_name = _specList[1];
                                                    _list.Add(spec);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A non-empty Spec always sets the list, even when no pair resolved and the
                    // list is empty.
                    sku1.spec = _list;
                }
                #endregion
                // This is the uploaded or cached URL when the SKU image stage replaced it.
                sku1.thumb_url = sku.Thumb_url;
                list.Add(sku1);
            }
            itemEntity.skus = list;
            #endregion

            #region 处理轮播图
            IList<PDD.uploadImg> imgUploadList = new List<PDD.uploadImg>();
            // Reapplies the 20-image cap so the gallery lists exactly the images the upload loop
            // handled.
            imgIndex = 0;
            foreach (var img in imgList)
            {
                if (img.Type == "2")
                {
                    if (isUploadOnlyNum && imgIndex >= 20)
                    {
                        continue;
                    }
                    imgIndex++;
                }
                PDD.uploadImg imgInfo = new PDD.uploadImg();
                imgInfo.height = img.Height;
                imgInfo.type = img.Type;
                imgInfo.url = img.Url;
                imgInfo.width = img.Width;
                imgUploadList.Add(imgInfo);
            }
            itemEntity.gallery = imgUploadList;
            #endregion
            itemEntity.groups = new PDD.Group();
            // A missing, zero or unconvertible Customer_num is sent as 2.
            if (DataConvert.ToInt(pddItem.Customer_num) == 0)
            {
                itemEntity.groups.customer_num = 2;//单独购买人数时必传
            }
            else
            {
                itemEntity.groups.customer_num = DataConvert.ToInt(pddItem.Customer_num);
            }
            // Backslashes are doubled before newlines become a literal backslash-n. Reversing the
            // order would double the backslash just added. "a\b" becomes "a\\b".
            itemEntity.goods_name = itemEntity.goods_name.Replace(@"\", @"\\").Replace("\n", "\\n").Replace("\t", " ");
            itemEntity.goods_desc = itemEntity.goods_desc.Replace(@"\", @"\\").Replace("\n", "\\n").Replace("\t", " ");
            itemEntity.share_desc = itemEntity.share_desc.Replace(@"\", @"\\").Replace("\n", "\\n").Replace("\t", " ");
            #region 步骤1：编辑商品,使用commitID
            PDDZHULISDK.UploadItemResponse response1 = null;
            // Step one sends the full entity. On success the item is marked
            // UploadSuccessDontSubmit and its picture directory is deleted recursively, with
            // delete errors ignored.
            response1 = PDDZhuliUtil.uploadItem(pddItem.ShopId, itemEntity);
            if (response1 != null && (response1.result == "True" || response1.result == "true"))
            {
                pddItem.uploadTime = DateTime.Now;
                pddItem.Upload_state = (int)Sp_pddItemUploadState.UploadSuccessDontSubmit;
                if (!string.IsNullOrEmpty(pddItem.picPath) && System.IO.Directory.Exists(pddItem.picPath))
                {
                    try
                    {
                        System.IO.Directory.Delete(pddItem.picPath, true);
                    }
                    catch
                    { }
                }
            }
            else
            {
                if (response1 != null)
                {
                    Renrafen.CommonUtil.Log.WriteLog("发布商品时1" + response1.error_msg);
                }
                // A null response still returns this message, with an empty reason.
                return "翻新上传失败。原因:" + (response1 != null ? response1.error_msg : "");
            }
            #endregion
            #region 步骤2：再次调用商品提交，并入库
            // Step two submits the same entity. Success moves the state to UploadSuccess. ReUpload
            // does not save that state itself: ReUploadThread saves the item on every outcome.
            PDD.SubmitItemResponse submitResponse = PDDZhuliUtil.submitItem(pddItem.ShopId, itemEntity);
            if (submitResponse != null)
            {
                if (submitResponse.result == "True" || submitResponse.result == "true")
                {
                    pddItem.Upload_state = (int)Sp_pddItemUploadState.UploadSuccess;
                    return string.Empty;
                }
            }
            //还需要判断是不是其他错误
            if (submitResponse != null && submitResponse.error_msg.IndexOf(@"待审核或审核通过") >= 0)
            {
                pddItem.Upload_state = (int)Sp_pddItemUploadState.UploadSuccess;
                return string.Empty;
            }
            return "翻新提交失败。原因:" + (submitResponse != null ? submitResponse.error_msg : "");
            #endregion

            #endregion
            #endregion
        }
        #endregion
        /// <summary>
        /// 翻新，废弃
        /// </summary>
        /// <param name="shopidAndItemIdListDic"></param>
        /// <returns></returns>
        public int[] ReUploadItem(Dictionary<int, List<int>> shopidAndItemIdListDic)
        {
            #region main
            // Ignores its argument and returns the fixed array {0, 1, 2}.
            int[] resultNum = new int[3];
            #endregion
            resultNum[1] = 1;
            resultNum[2] = 2;
            return resultNum;
        }
        /// <summary>
        /// 获取所有commitID
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object GetItemGoodId(params object[] parms)
        {
            // Each call replaces the shared dictionary, so mappings from an earlier call are
            // dropped. A first argument that is missing from the map or of another type yields an
            // empty dictionary.
            itemidAndCommitIdDic = new Dictionary<int, string>();
            Dictionary<int, List<int>> shopidAndItemIdListDic = parms[0] as Dictionary<int, List<int>>;
            if (shopidAndItemIdListDic != null)
            {
                foreach (int shopId in shopidAndItemIdListDic.Keys)
                {
                    Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(shopId);
                    // The first page, of size 15, is fetched only to read the total. The page
                    // count rounds up: 31 gives 3 pages, 30 gives 2, and 0 skips the shop.
                    PDDZHULISDK.QueryCommitListResponse responseList = PDDZhuliUtil.GetQueryCommitList(shopId, 1, 15);
                    int numPage = 0;
                    if (responseList != null && responseList.QueryCommitListResult != null && DataConvert.ToInt(responseList.QueryCommitListResult.total) > 0)
                    {
                        if (DataConvert.ToInt(responseList.QueryCommitListResult.total) % 15 == 0)
                        {
                            numPage = DataConvert.ToInt(responseList.QueryCommitListResult.total) / 15;
                        }
                        else
                        {
                            numPage = DataConvert.ToInt(responseList.QueryCommitListResult.total) / 15 + 1;
                        }
                    }
                    if (numPage != 0)
                    {
                        List<string> gcdIdList = new List<string>();
                        // Pages are read from last to first and entries within each page from last
                        // to first. Distinct commit ids are collected until there are as many as
                        // the shop's item ids.
                        for (int k = numPage; k > 0; k--)
                        {
                            responseList = PDDZhuliUtil.GetQueryCommitList(shopId, k, 15);
                            if (responseList != null && responseList.QueryCommitListResult != null && responseList.QueryCommitListResult.goodList != null)
                            {
                                for (int j = responseList.QueryCommitListResult.goodList.Count - 1; j > -1; j--)
                                {
                                    string commitId = responseList.QueryCommitListResult.goodList[j].id;
                                    if (!gcdIdList.Contains(commitId))
                                    {
                                        gcdIdList.Add(commitId);
                                    }
                                    if (gcdIdList.Count >= shopidAndItemIdListDic[shopId].Count)
                                    {
                                        break;
                                    }
                                }
                                if (gcdIdList.Count >= shopidAndItemIdListDic[shopId].Count)
                                {
                                    break;
                                }
                            }
                        }

                        List<int> itemIdList = shopidAndItemIdListDic[shopId];
                        // Ids are paired by position, so the first item id gets the first commit
                        // id collected, taken from the end of the list. A repeated item id keeps
                        // the later pairing.
                        for (int i = 0; i < itemIdList.Count && i < gcdIdList.Count; i++)
                        {
                            if (itemidAndCommitIdDic.ContainsKey(itemIdList[i]))
                            {
                                // If fewer commit ids are found than there are items, the extra
                                // items get no entry and later fail in ReUpload with the match error.
                                itemidAndCommitIdDic[itemIdList[i]] = gcdIdList[i];
                            }
                            else
                            {
                                itemidAndCommitIdDic.Add(itemIdList[i], gcdIdList[i]);
                            }
                        }
                    }
                }
            }
            return itemidAndCommitIdDic;
        }


        #region 接口方法

        /// <summary>
        /// Forwards straight to the view; it does not take _lockViewObj.
        /// </summary>
        public void SetTextMessage(int currentIndex, string info)
        {
            _view.SetInfo(currentIndex, info);
        }


        /// <summary>
        /// Signature of the progress callback stored in updateProgress.
        /// </summary>
        private delegate void UpdateProgressBar(int currentIndex, string info);
        #region 线程同步方法

        private static object _lockObj = new object();
        /// <summary>
        /// _lockObj is static while _threadCount belongs to the instance, so all instances contend
        /// for one lock. IntialThread resets the count to zero.
        /// </summary>
        private void IntialThread()
        {
            lock (_lockObj)
            {
                _threadCount = 0;
            }
        }

        private void AddThread()
        {
            lock (_lockObj)
            {
                _threadCount++;
            }
        }

        /// <summary>
        /// Reads the count without taking the lock.
        /// </summary>
        private int ThreadCount { get { return _threadCount; } }

        private void RemoveThread()
        {
            lock (_lockObj)
            {
                // The count is clamped at zero, so extra removals cannot drive it negative.
                _threadCount--;
                if (_threadCount < 0)
                {
                    _threadCount = 0;
                }
            }
        }
        #endregion

        int _totalCount = 0;
        int _threadCount = 0;
        /// <summary>
        /// Invoked by ReUploadThread under _lockViewObj; it must be set before any thread starts,
        /// or the call throws.
        /// </summary>
        UpdateProgressBar updateProgress;
        /// <summary>
        /// 上传任务线程函数
        /// </summary>
        public void ReUploadThread(object obj)
        {
            // Runs on a worker thread for one item id. The thread count is incremented first, and
            // every exit path below decrements it.
            AddThread();

            // The progress text uses rowIndex before it is advanced: rowIndex 4 with totalNum 10
            // shows "共10条,正在上传第5条".
            int id = DataConvert.ToInt(obj);
            //上锁后执行
            lock (_lockViewObj)
            {
                updateProgress(rowIndex, "共" + totalNum + "条,正在上传第" + (rowIndex + 1) + "条");
            }

            // All three records are loaded before the id check, so an id of 0 still costs these
            // service calls.
            Sp_pddItem itemInfo = _orderListService.GetSpItem(id);
            IList<Sp_img> imglist = _orderListService.GetSpImgList(id);
            IList<Sp_sku> skulist = _orderListService.GetSpSkuList(id);


            // An id of 0 (including an argument that DataConvert.ToInt turns into 0) advances the
            // row, drops the thread count and ends the thread without uploading.
            if (id == 0)//跳过该线程
            {
                lock (_lockViewObj)
                {
                    rowIndex += 1;
                }
                RemoveThread();
                Thread.CurrentThread.Abort();
                return;
            }


            try
            {
                //当前提醒文本
                string info = "";
                //获取赋翻新的各种商品信息
                Sys_shop shop = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(itemInfo.ShopId);
                // Shops with Istmall equal to 1 get a fixed message and ReUpload is not called.
                if (shop.Istmall == 1)//天猫商品不允许翻新
                {
                    info = "授权码授权方式不支持商品翻新功能，请切换为账号密码授权方式";
                }
                else
                {
                    info = ReUpload(itemInfo, skulist, imglist);
                }




                #region 发布结果
                // Every branch saves the item, which also persists the Upload_state set inside
                // ReUpload. An empty result counts as success and stores a fixed note in ErrorMsg.
                if (string.IsNullOrEmpty(info))
                {
                    lock (_lockViewObj)
                    {
                        _successNum++;
                    }
                    itemInfo.ErrorMsg = "请在“发布新商品”中查看";
                    _orderListService.InsertOrUpdateSpItem(itemInfo);
                }
                else if (!string.IsNullOrEmpty(itemInfo.commitId))//之前就已经提交过了
                {
                    if (info.IndexOf(@"上传成功，提交审核失败") < 0)
                    {
                        itemInfo.ErrorMsg = info;
                        _orderListService.InsertOrUpdateSpItem(itemInfo);
                    }
                    else
                    {
                        lock (_lockViewObj)
                        {
                            _uploadSuccessNum++;
                        }
                        itemInfo.ErrorMsg = info;
                        _orderListService.InsertOrUpdateSpItem(itemInfo);
                    }
                }
                else
                {
                    itemInfo.ErrorMsg = info;
                    _orderListService.InsertOrUpdateSpItem(itemInfo);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so one failed item does not stop the
                // others.
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }
            finally
            {
                // Runs on every outcome: the row advances and the thread is removed before the
                // thread is ended.
                lock (_lockViewObj)
                {
                    rowIndex += 1;
                }
                RemoveThread();
                Thread.CurrentThread.Abort();
            }
        }



        #endregion

        #region 静态变量
        /// <summary>
        /// Static, so they are shared by all instances. _lockSpecObj serializes spec uploads, and
        /// _lockViewObj guards the progress counters and the progress callback.
        /// </summary>
        private static object _lockSpecObj = new object();
        private static object _lockViewObj = new object();
        #endregion
    }
}
