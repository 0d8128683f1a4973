/*
 * Pulls goods from the wholesale channel by item ID, shop link or goods link, turns each one into
 * a local item record with SKUs and images, and stores it through the order-list presenter.
 * CatchAndSavePDDPifaUrls parses the pasted text into IDs with GetItemIdList, opens a progress
 * window, and runs CatchItem on a background thread while it keeps the UI message loop running.
 * For each ID, CatchItem gets the detail through GetEntityFromUrl, which may refresh a cookie file
 * and retry once, then gets the properties, and passes both to SavePifaPDD. SavePifaPDD builds the
 * title, product code, images, SKUs, filler SKUs and price ranges before it inserts. The two
 * threads share _commonProperty, rowIndex, totalNum, _failNum and the progress delegate, and the
 * caller reads _failNum only after the worker has ended.
 */
namespace Shopee.ZhuliItem.Presenter
{
    using Shopee.ZhuliItem.Common;
    using Shopee.ZhuliItem.DbEntity;
    using Shopee.ZhuliItem.IPresenter;
    using Shopee.ZhuliItem.View;
    using Renrafen.CommonUtil;
    using Renrafen.Tool.ComModule.Commom;
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.Tool;
    using PDDZHULISDK;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using static Renrafen.ToolBox.Tool.ToolServer;

    /// <summary>
    /// Keeps per-run state in fields, so one catch run per instance at a time is assumed:
    /// CatchAndSavePDDPifaUrls sets the fields that the worker thread and SavePifaPDD later read.
    /// </summary>
    public class SavePDDPifaPresenter : ISavePDDPifaPresenter, IPresenterBase
    {
        /// <summary>
        /// Supplies the multi-shop list, the random shop pick for each item, and the category and
        /// property setup that runs after each item is stored.
        /// </summary>
        private ICommonPresenter _commonPresenter = new CommonPresenter();
        /// <summary>
        /// Backing field for the OrderListPresenter property, which fills it on first use.
        /// </summary>
        private IOrderListPresenter _orderListPresenter;
        /// <summary>
        /// Set to zero at the start of CatchItem and raised once for each ID that throws or has no
        /// property texts; CatchAndSavePDDPifaUrls returns it once the worker thread is done.
        /// </summary>
        private int _failNum;
        /// <summary>
        /// Shop, category, shipping and package settings from the caller. CatchItem may overwrite
        /// its shopId before each item, and SavePifaPDD copies its values into every record it
        /// builds.
        /// </summary>
        private PDDCommonProperty _commonProperty;
        private ProgressBarView _view;
        /// <summary>
        /// Count of IDs in the run, used only in the progress text.
        /// </summary>
        private int totalNum;
        /// <summary>
        /// Zero-based position of the item being caught. It feeds the progress bar, and SavePifaPDD
        /// adds it to the numeric suffix of the configured product code, so each item in a run gets
        /// a different code.
        /// </summary>
        private int rowIndex;
        private bool _isChangePrice;
        /// <summary>
        /// Squares SKU thumbnails that are not square after compression to 480.
        /// </summary>
        private ChangePicSize changePicSize = new ChangePicSize();
        /// <summary>
        /// Keyed by shop id. When it holds entries, SavePifaPDD inserts one copy of the item per
        /// entry using that entry's category, template and warehouse. When it is empty, it does one
        /// insert-or-update.
        /// </summary>
        private Dictionary<int, Sp_pddItem> UploadMoreShopList = new Dictionary<int, Sp_pddItem>();
        private ChangePicSize _changePicSize = new ChangePicSize();
        /// <summary>
        /// Bound to SetTextMessage and called from the worker thread to report progress.
        /// </summary>
        private UpdateProgressBar updateProgress;

        /// <summary>
        /// parms[0] is the raw pasted text and parms[1] the PDDCommonProperty. The call blocks
        /// until every ID has been handled and returns the failure count boxed as an object.
        /// </summary>
        public object CatchAndSavePDDPifaUrls(params object[] parms)
        {
            string items = parms[0] as string;
            this._commonProperty = parms[1] as PDDCommonProperty;
            // Blank text gives an empty list, so the worker ends at once and zero is returned.
            IList<string> itemids = this.GetItemIdList(items);
            this._view = new ProgressBarView(itemids.Count);
            this._view.Show();
            this.updateProgress = new UpdateProgressBar(this.SetTextMessage);
            this.rowIndex = 0;
            this.totalNum = itemids.Count;
            // Background thread, so an open catch run does not keep the process alive when the
            // application exits.
            Thread childTh = new Thread(new ParameterizedThreadStart(this.CatchItem));
            childTh.IsBackground = true;
            childTh.Start(itemids);
            // Polls every 1000 ms and pumps window messages so the progress view stays responsive.
            // The view can therefore close up to a second after the worker finishes.
            while (childTh.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(0x3e8);
            }
            this._view.Close();
            // IDs whose detail lookup comes back empty are skipped without being counted, so this
            // number covers only exceptions and missing property texts.
            return this._failNum;
        }

        /// <summary>
        /// Worker-thread body. obj is the List&lt;string&gt; built by GetItemIdList. Items run one
        /// after another, and each gets a detail query, a property query, and a save.
        /// </summary>
        public void CatchItem(object obj)
        {
            List<string> itemIds = obj as List<string>;
            this._failNum = 0;
            // Same object as the field, so a shopId written here is what SavePifaPDD copies into
            // the item record.
            PDDCommonProperty commonProperty = this._commonProperty;
            // Fetched once for the whole run. When it is non-empty, every item is assigned a shop
            // picked by SetMultiShopRandom.
            List<CatchAllot> MultiShopList = this._commonPresenter.GetMultiShopList(itemIds);
            string ckbDownloadImg = ConfigData.GetUserConfig("PddCatch", "ckbDownloadImg", "ckbDownloadImg", "");
            foreach (string itemId in itemIds)
            {
                // Shows a one-based position, for example "共5条,正在抓取第1条" while rowIndex is 0 out of
                // 5.
                this.updateProgress(this.rowIndex, "共" + this.totalNum + "条,正在抓取第" + (this.rowIndex + 1) + "条");
                if (MultiShopList.Count > 0)
                {
                    commonProperty.shopId = this._commonPresenter.SetMultiShopRandom(MultiShopList);
                }
                try
                {
                    // isFirst true allows one cookie refresh and retry when the first detail
                    // response is empty.
                    PifaQueryGoodsDetailResponse responseDetail = this.GetEntityFromUrl(itemId, true);
                    // A detail without a goodsId is passed over silently: no save and no failure
                    // count.
                    if (((responseDetail != null) && (responseDetail.Result != null)) && (responseDetail.Result.goodsId != null))
                    {
                        PifaQueryGoodsPropertyResponse responseProperty = PDDZhuliUtil.PifaQueryGoodsProperty(itemId, 0);
                        if (((responseProperty != null) && (responseProperty.Result != null)) && (responseProperty.Result.GoodsPropertyTexts != null))
                        {
                            // Any exception from saving, including bad data inside SavePifaPDD,
                            // lands in the catch below and counts as one failure.
                            this.SavePifaPDD(itemId, responseDetail, responseProperty);
                        }
                        else
                        {
                            this._failNum++;
                        }
                    }
                }
                catch (Exception)
                {
                    this._failNum++;
                }
                finally
                {
                    // Advanced in finally so the progress position and product-code suffix move on
                    // even when an item fails.
                    this.rowIndex++;
                }
            }
        }

        /// <summary>
        /// Returns the detail response. When the first query has no goodsId, it reads the cookie
        /// file, asks ToolServer for a fresh cookie from the login URL built for this item, and
        /// keeps the fresh value if it is longer than 99 characters, otherwise the stored one. If
        /// the kept value contains either of the two named cookie keys, it overwrites the file and
        /// queries once more with isFirst false, so at most two queries are made. Otherwise the
        /// first response is returned unchanged.
        /// </summary>
        private PifaQueryGoodsDetailResponse GetEntityFromUrl(string itemId, bool isFirst = true)
        {
            PifaQueryGoodsDetailResponse responseDetail = PDDZhuliUtil.PifaQueryGoodsDetail(itemId, 0);
            if (isFirst && (((responseDetail == null) || (responseDetail.Result == null)) || (responseDetail.Result.goodsId == null)))
            {
                string cookies = "";
                // Fixed path under the application directory, shared by all items and runs.
                string filepath = AppConfig.CurrentDomainDirectory + @"TOOL\XPSPGGMK\PDDPifaCookies.txt";
                if (!File.Exists(filepath))
                {
                    // Creates an empty file when it is missing so the read below finds something.
                    // A creation failure throws out of this method to CatchItem.
                    FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                    fs.Close();
                }
                if (File.Exists(filepath))
                {
                    StreamReader sw = new StreamReader(filepath);
                    cookies = sw.ReadToEnd();
                    sw.Close();
                    string strcookies = "";
                    strcookies = ToolServer.Pdd.Item.GetPddPifaCookie("https://mms.pinduoduo.com/login/sso?platform=wholesale&redirectUrl=https%3A%2F%2Fpifa.pinduoduo.com%2Fclint%2Fapi%2Flogin%3Fredirect%3Dhttps%253A%252F%252Fpifa.pinduoduo.com%252Fgoods%252Fdetail%252F%253Fabc%253D123%2526gid%253D" + itemId);
                    // A short or empty result counts as no new cookie, and the content already in
                    // the file is used instead.
                    if (strcookies.Length > 99)
                    {
                        cookies = strcookies;
                    }

                    // Without one of these keys, nothing is saved or retried, and the empty first
                    // response is returned.
                    if (cookies.Contains("msfe-pc-cookie-captcha-token=") || cookies.Contains("SUB_PASS_ID="))
                    {
                        if (File.Exists(filepath))
                        {
                            // StreamWriter truncates, so the file always holds only the latest
                            // kept cookie text.
                            StreamWriter swSave = new StreamWriter(filepath);
                            swSave.Write(cookies);
                            swSave.Close();
                        }
                        try
                        {
                            // isFirst false stops the recursion. An exception from the retry is
                            // logged, and the first response is returned.
                            responseDetail = this.GetEntityFromUrl(itemId, false);
                        }
                        catch (Exception exc)
                        {
                            Log.WriteLog(exc);
                        }
                    }
                }
                else
                {
                    Log.WriteLog("SavePDDPifaPresenter文件路径不存在" + filepath);
                }
            }
            return responseDetail;
        }

        /// <summary>
        /// Builds one Sp_pddItem and its SKU and image lists from the detail and property
        /// responses, then stores them. The order matters: every SKU, including the filler ones,
        /// must exist before price ranges are taken, and the item must be inserted to get its Id
        /// before SKUs and images are linked to it.
        /// </summary>
        private void SavePifaPDD(string itemId, PifaQueryGoodsDetailResponse responseDetail, PifaQueryGoodsPropertyResponse responseProperty)
        {
            // The download branches below compare this value to the exact string "True".
            string ckbDownloadImg = ConfigData.GetUserConfig("PddCatch", "ckbDownloadImg", "ckbDownloadImg", "");
            PDDCommonProperty commonProperty = this._commonProperty;
            PifaQueryGoodsDetailResult goodsInfo = responseDetail.Result;
            PifaQueryGoodsProperty_Result goodsProperty = responseProperty.Result;
            Sp_pddItem sp_pddItem = new Sp_pddItem();
            sp_pddItem.Order_limit = "2";
            sp_pddItem.Cat_id = commonProperty.cat_id;
            sp_pddItem.ShopId = commonProperty.shopId;
            sp_pddItem.merchant_id = commonProperty.merchant_id;
            sp_pddItem.Goods_type = "0";
            sp_pddItem.Is_refundable = "0";
            sp_pddItem.Is_refundable = commonProperty.is_refundable;
            sp_pddItem.Shipment_limit_second = commonProperty.shipment_limit_second;
            sp_pddItem.Upload_state = 0;
            sp_pddItem.Category_name = commonProperty.category_name;
            sp_pddItem.Category_name2 = commonProperty.category_name2;
            sp_pddItem.Category_name3 = commonProperty.category_name3;
            sp_pddItem.Category_name4 = commonProperty.category_name4;
            sp_pddItem.Category_name5 = commonProperty.category_name5;
            sp_pddItem.Warehouse = commonProperty.Warehouse;
            sp_pddItem.Customer_num = DataConvert.ToString(commonProperty.customer_num);
            sp_pddItem.weight = commonProperty.weight;
            sp_pddItem.Is_folt = commonProperty.is_folt;
            sp_pddItem.SecondHand = commonProperty.second_hand;
            sp_pddItem.templateid = this._commonProperty.templateid;
            sp_pddItem.packageLength = this._commonProperty.packageLength;
            sp_pddItem.packageWidth = this._commonProperty.packageWidth;
            sp_pddItem.packageHeight = this._commonProperty.packageHeight;
            string goodsParams = "";
            // One line per property in the form "name: first value". A property with two values,
            // say 棉 and 麻, gives "材质: 棉". An empty value list throws and the item is counted as
            // failed.
            foreach (PifaQueryGoodsProperty_GoodsPropertyTextsItem propertyText in goodsProperty.GoodsPropertyTexts)
            {
                goodsParams = goodsParams + propertyText.PropertyName + ": " + propertyText.PropertyValues[0] + Environment.NewLine;
            }
            sp_pddItem.Goods_desc = PDDZhuliUtil.SimplifiedToTraditional(goodsParams);
            bool isSetProductCode = false;
            string ckbSetProductCode = ConfigData.GetUserConfig("PddCatch", "ckbSetProductCode", "ckbSetProductCode", "");
            // An unset option means the item ID becomes the product code.
            if (string.IsNullOrEmpty(ckbSetProductCode))
            {
                isSetProductCode = true;
            }
            else
            {
                isSetProductCode = DataConvert.ToBoolean(ckbSetProductCode);
            }
            if (isSetProductCode)
            {
                sp_pddItem.out_goods_sn = itemId;
            }
            bool isProductCode = false;
            // A configured GoodsNo replaces the item-ID code.
            string ProductCode = ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "GoodsNo", "");
            if (!string.IsNullOrEmpty(ProductCode))
            {
                // If the last three characters are digits, rowIndex is added to them. For example
                // "ABC010" at rowIndex 4 gives "ABC014", and "X998" at rowIndex 5 gives "X1003"
                // because "000" pads but never truncates. Codes shorter than three characters, or
                // without a numeric tail, get rowIndex appended, so "AB" at rowIndex 4 gives
                // "AB4".
                string strLastNumber = ProductCode.Length >= 3 ? ProductCode.Substring(ProductCode.Length - 3) : "";
                isProductCode = Regex.IsMatch(strLastNumber, @"^\d+$");
                if (isProductCode)
                {
                    int num = DataConvert.ToInt(ProductCode.Substring(ProductCode.Length - 3));
                    num += this.rowIndex;
                    string strNumber = ProductCode.Substring(0, ProductCode.Length - 3) + num.ToString("000");
                    sp_pddItem.out_goods_sn = strNumber;
                }
                else
                {
                    sp_pddItem.out_goods_sn = ProductCode + this.rowIndex;
                }
            }
            sp_pddItem.CatchUrl = "http://mobile.yangkeduo.com/goods.html?goods_id=" + itemId;
            sp_pddItem.Customer_num = "2";
            // Millisecond timestamp plus six random characters. When downloading is on, this
            // becomes the per-item picture folder name, and it is reused later as a per-SKU file
            // prefix.
            string trade_no = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
            // Images are stored locally when the option is exactly "True" or the shop type is
            // positive. The same test gates every download below.
            if ((ckbDownloadImg == "True") || (commonProperty.shopType > 0))
            {
                try
                {
                    // If folder creation fails, the empty catch leaves picPath unset, and later
                    // paths fall back to the shared downloadPic folder.
                    trade_no = AppConfig.CurrentDomainDirectory + @"downloadPic\" + trade_no;
                    if (!Directory.Exists(trade_no))
                    {
                        Directory.CreateDirectory(trade_no);
                    }
                    sp_pddItem.picPath = trade_no;
                }
                catch
                {
                }
            }
            sp_pddItem.Is_customs = 0;
            // Titles up to 60 characters are kept. Longer ones lose leading 【…】 tags one at a time
            // until they fit. If no tag with text after it remains, the title is cut at "【预售" when
            // that occurs, otherwise to 60 characters. For example, "【热卖】【包邮】" plus 58 characters
            // gives 62 characters after the first pass and 58 after the second.
            if (goodsInfo.goodsName.Length <= 60)
            {
                sp_pddItem.Goods_name = PDDZhuliUtil.SimplifiedToTraditional(goodsInfo.goodsName);
            }
            else
            {
                string tmptitle = goodsInfo.goodsName;
                while (true)
                {
                    // Stops stripping when there is no 】 or nothing follows the first one.
                    if ((tmptitle.IndexOf("】") < 0) || string.IsNullOrEmpty(tmptitle.Substring(tmptitle.IndexOf("】") + 1)))
                    {
                        if (tmptitle.IndexOf("【预售") >= 0)
                        {
                            tmptitle = tmptitle.Substring(0, tmptitle.IndexOf("【预售"));
                        }
                        else
                        {
                            tmptitle = tmptitle.Substring(0, 60);
                        }
                        break;
                    }
                    tmptitle = tmptitle.Substring(tmptitle.IndexOf("】") + 1);
                    if (tmptitle.Length <= 60)
                    {
                        break;
                    }
                }
                sp_pddItem.Goods_name = PDDZhuliUtil.SimplifiedToTraditional(tmptitle);
            }
            // Line breaks become spaces and vertical tabs are dropped before any length cut.
            sp_pddItem.Goods_name = PDDZhuliUtil.SimplifiedToTraditional(sp_pddItem.Goods_name.Replace("\n", " ").Replace("\r", " ").Replace("\v", ""));
            string ckbCutPDDGoodsName = "";
            bool isCutPDDGoodsName = false;
            ckbCutPDDGoodsName = ConfigData.GetUserConfig("PddCatch", "cutPDDGoodsName", "cutGoodsName", "");
            // An unset option means the name is cut.
            if (string.IsNullOrEmpty(ckbCutPDDGoodsName))
            {
                isCutPDDGoodsName = true;
            }
            else
            {
                isCutPDDGoodsName = DataConvert.ToBoolean(ckbCutPDDGoodsName);
            }
            if (isCutPDDGoodsName)
            {
                // An unset direction falls back to "Front". GetSubString gets a 60 limit with that
                // direction.
                string cutPDDNameFrom = ConfigData.GetUserConfig("PddCatch", "CutPDDNameFrom", "CutNameFrom", "");
                if (string.IsNullOrEmpty(cutPDDNameFrom))
                {
                    cutPDDNameFrom = "Front";
                }
                sp_pddItem.Goods_name = PDDZhuliUtil.GetSubString(sp_pddItem.Goods_name, 60, cutPDDNameFrom);
            }
            string ckbAddTag = ConfigData.GetUserConfig("PddUpload", "ckbAddTag", "ckbAddTag", "");
            if (ckbAddTag.ToLower() == "true")
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("q", PDDZhuliUtil.TraditionalToSimplified(sp_pddItem.Goods_name));
                parameters.Add("fmt", "js");
            }
            // strImgDir and transDir both resolve to the per-item folder plus a backslash when one
            // was made, otherwise to the shared downloadPic folder.
            string strImgDir = AppConfig.CurrentDomainDirectory + "downloadPic\\";
            if (!string.IsNullOrEmpty(sp_pddItem.picPath))
            {
                strImgDir = sp_pddItem.picPath + @"\";
            }
            ImageOperator imgOperator = new ImageOperator();
            string transDir = AppConfig.CurrentDomainDirectory + "downloadPic\\";
            if (!string.IsNullOrEmpty(sp_pddItem.picPath))
            {
                transDir = sp_pddItem.picPath + @"\";
            }
            // Shared name base for the main image and the shared 480 SKU thumbnail below.
            string strDateTime = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
            string savePath = strImgDir + strDateTime + "img.jpg";
            int j = 0;
            // The main image comes from the first SKU's thumbnail. With downloading on, it is
            // saved locally, resized by GetTranImg, and the local result path becomes both
            // Image_url and Thumb_url. A failed download leaves both unset. With downloading off,
            // only the normalised remote URL is stored.
            if ((goodsInfo.goodsSkuInfos != null) && (goodsInfo.goodsSkuInfos.Count > 0))
            {
                if ((ckbDownloadImg == "True") || (commonProperty.shopType > 0))
                {
                    bool istrue = this.DoGetImage(goodsInfo.goodsSkuInfos[0].thumbUrl, savePath);
                    if (istrue)
                    {
                        string transPicPath = this.GetTranImg(savePath, strImgDir);
                        sp_pddItem.Image_url = transPicPath;
                        sp_pddItem.Thumb_url = sp_pddItem.Image_url;
                    }
                }
                else
                {
                    sp_pddItem.Image_url = this.UrlEncode(goodsInfo.goodsSkuInfos[0].thumbUrl);
                }
            }
            sp_pddItem.IsNewLunbo = true;
            IList<Sp_img> imgList = new List<Sp_img>();
            // Each carousel URL is normalised, loses its query string, and is cut right after the
            // first ".jpeg", else ".jpg", else ".png", unless it contains ".a.jpe". For example,
            // "abc.jpg_720.webp?x=1" becomes "abc.jpg". The record keeps the remote URL even when
            // a local copy is made.
            foreach (PDDZHULISDK.goodsCarouselInfo carouselInfo in goodsInfo.goodsCarouselInfos)
            {
                string imgurl = this.UrlEncode(carouselInfo.url);
                Sp_img model = new Sp_img();
                if (imgurl.IndexOf("?") < 0)
                {
                    model.Url = imgurl;
                }
                else
                {
                    model.Url = imgurl.Substring(0, imgurl.IndexOf("?"));
                }
                if (model.Url.IndexOf(".a.jpe") == -1)
                {
                    if (model.Url.IndexOf(".jpeg") >= 0)
                    {
                        model.Url = model.Url.Substring(0, model.Url.IndexOf(".jpeg") + 5);
                    }
                    else if (model.Url.IndexOf(".jpg") >= 0)
                    {
                        model.Url = model.Url.Substring(0, model.Url.IndexOf(".jpg") + 4);
                    }
                    else if (model.Url.IndexOf(".png") >= 0)
                    {
                        model.Url = model.Url.Substring(0, model.Url.IndexOf(".png") + 4);
                    }
                }
                model.Type = "1";
                imgList.Add(model);
                if ((ckbDownloadImg == "True") || (commonProperty.shopType > 0))
                {
                    // Each image also goes to its own uniquely named file. The result is ignored,
                    // so a failed download does not stop the item.
                    bool istrue = this.DoGetImage(model.Url, transDir +   DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6) + ".jpg");
                }
            }
            // Detail images from the property response go through the same cleanup and are added
            // after the carousel images. The response objects' Url values are rewritten in place.
            foreach (PifaQueryGoodsProperty_GoodsPropertyInfosItem BigPicUrl in goodsProperty.GoodsPropertyInfos)
            {
                BigPicUrl.Url = this.UrlEncode(BigPicUrl.Url);
                Sp_img model = new Sp_img();
                if (BigPicUrl.Url.IndexOf("?") < 0)
                {
                    model.Url = BigPicUrl.Url;
                }
                else
                {
                    model.Url = BigPicUrl.Url.Substring(0, BigPicUrl.Url.IndexOf("?"));
                }
                if (model.Url.IndexOf(".a.jpe") == -1)
                {
                    if (model.Url.IndexOf(".jpeg") >= 0)
                    {
                        model.Url = model.Url.Substring(0, model.Url.IndexOf(".jpeg") + 5);
                    }
                    else if (model.Url.IndexOf(".jpg") >= 0)
                    {
                        model.Url = model.Url.Substring(0, model.Url.IndexOf(".jpg") + 4);
                    }
                    else if (model.Url.IndexOf(".png") >= 0)
                    {
                        model.Url = model.Url.Substring(0, model.Url.IndexOf(".png") + 4);
                    }
                }
                model.Type = "1";
                imgList.Add(model);
                if ((ckbDownloadImg == "True") || (commonProperty.shopType > 0))
                {
                    bool istrue = this.DoGetImage(model.Url, transDir +   DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6) + ".jpg");
                }
            }
            // intPrice will hold the lowest non-zero group price. dicSpec maps each spec key to
            // its distinct display values in first-seen order.
            IList<Sp_sku> skulist = new List<Sp_sku>();
            decimal intPrice = 0M;
            Dictionary<string, List<string>> dicSpec = new Dictionary<string, List<string>>();
            // Values that contain a backslash are split and rejoined, which drops only leading and
            // trailing backslashes: "红\蓝\" becomes "红\蓝", while a doubled inner backslash stays
            // doubled.
            foreach (PDDZHULISDK.goodsSkuInfo skuInfo in goodsInfo.goodsSkuInfos)
            {
                if ((skuInfo.skuSpecs != null) && (skuInfo.skuSpecs.Count > 0))
                {
                    foreach (skuSpec skuspec in skuInfo.skuSpecs)
                    {
                        if (skuspec.specValue.Split(new char[] { '\\' }).Length > 1)
                        {
                            string sptmp = "";
                            foreach (string str in skuspec.specValue.Split(new char[] { '\\' }))
                            {
                                sptmp = sptmp + str + @"\";
                            }
                            skuspec.specValue = sptmp.Trim(new char[] { '\\' });
                        }
                    }
                }
            }
            bool isCatchPddSku480 = true;
            // An unset option counts as on.
            string ckbPddSku480 = ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "CatchPddSku480", "");
            if (string.IsNullOrEmpty(ckbPddSku480) || DataConvert.ToBoolean(ckbPddSku480))
            {
                isCatchPddSku480 = true;
            }
            else
            {
                isCatchPddSku480 = false;
            }
            // Shared thumbnail for SKUs without their own image when the 480 option is on.
            string savePath480 = transDir + strDateTime + "skuThumb.jpg";
            if ((ckbDownloadImg == "True") || (commonProperty.shopType > 0))
            {
                if (isCatchPddSku480)
                {
                    string tmp = transDir + DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
                    // Downloads the item's Hd_thumb_url and, if the file arrived, compresses it to
                    // 480 by 480 into savePath480.
                    imgOperator.DownLoadPicture(sp_pddItem.Hd_thumb_url, tmp + "sku200.jpg", 0x3e8, 0xbb8);
                    if (File.Exists(tmp + "sku200.jpg"))
                    {
                        imgOperator.CompressJpeg(tmp + "sku200.jpg", savePath480, 480, 480, 0x19000L, out j, 0);
                    }
                }
            }
            // SKU id text mapped to the quantity returned by the price calculation call.
            Dictionary<string, int?> skuQuentityDic = new Dictionary<string, int?>();
            string tmpSkustr = "";
            foreach (goodsSkuInfo skuinfo in goodsInfo.goodsSkuInfos)
            {
                // One entry per SKU with a fixed piece count. For example, SKUs 11 and 12 at 990
                // and 1290 give two comma-joined objects, and the trailing comma is trimmed below.
                tmpSkustr = tmpSkustr + "{\"skuId\":" + skuinfo.skuId + ",\"groupPrice\":" + skuinfo.groupPrice + ",\"piece\":100000 },";
            }
            tmpSkustr = tmpSkustr.TrimEnd(new char[] { ',' });
            PifaQueryCalAllSkuPriceResponse skuPriceResponse = PDDZhuliUtil.PifaQueryCalAllSkuPrice(itemId, tmpSkustr, 0);
            if ((skuPriceResponse != null) && (skuPriceResponse.Result != null))
            {
                foreach (PifaQueryCalAllSkuPrice_skuCalPricesItem skuPriceResult in skuPriceResponse.Result.SkuCalPrices)
                {
                    // Add throws on a repeated SkuId, which makes CatchItem count the whole item
                    // as failed.
                    skuQuentityDic.Add(skuPriceResult.SkuId.ToString(), skuPriceResult.Quantity);
                }
            }
            foreach (PDDZHULISDK.goodsSkuInfo skuInfo in goodsInfo.goodsSkuInfos)
            {
                Sp_sku sku = new Sp_sku();
                sku.Is_onsale = "0";
                // The SKU's own quantity becomes the purchase limit, while stock comes from the
                // price call below.
                sku.Limit_quantity = skuInfo.quantity;
                sku.out_sku_sn = skuInfo.skuId;
                // groupPrice is in cents and is written as yuan with two decimals: 1999 gives
                // "19.99" and 5 gives "0.05".
                int int_temp = DataConvert.ToInt(skuInfo.groupPrice);
                sku.Multi_price = int_temp / 100 + "." + (int_temp % 100).ToString("00");
                sku.Price = sku.Multi_price;
                // Price is the group price passed through the single-price rule, for example
                // operator "+" with 3 turns 19.99 into 22.99, followed by the rounding option in
                // GetPrice. Multi_price keeps the unmodified group price.
                sku.Price = DataConvert.ToString(this.GetPrice(DataConvert.ToDecimal(sku.Price), ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULsinglePrice", ""), DataConvert.ToDecimal(ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "singlePriceStr", ""))));
                if (skuQuentityDic.ContainsKey(skuInfo.skuId))
                {
                    sku.Quantity_delta = DataConvert.ToString(skuQuentityDic[skuInfo.skuId]);
                }
                else
                {
                    // SKUs missing from the price response get 10000 in stock.
                    sku.Quantity_delta = "10000";
                }
                // New unique prefix for this SKU's files.
                trade_no = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
                if ((ckbDownloadImg == "True") || (commonProperty.shopType > 0))
                {
                    if (!string.IsNullOrEmpty(skuInfo.thumbUrl))
                    {
                        if (isCatchPddSku480)
                        {
                            // Same protocol and escaped-slash normalisation that UrlEncode
                            // applies.
                            if (!string.IsNullOrEmpty(skuInfo.thumbUrl) && skuInfo.thumbUrl.StartsWith("//"))
                            {
                                skuInfo.thumbUrl = "http:" + skuInfo.thumbUrl;
                            }
                            else if (!string.IsNullOrEmpty(skuInfo.thumbUrl) && skuInfo.thumbUrl.StartsWith(@"\u002F\u002F"))
                            {
                                skuInfo.thumbUrl = "http:" + skuInfo.thumbUrl.Replace(@"\u002F", "/");
                            }
                            else if (!string.IsNullOrEmpty(skuInfo.thumbUrl) && skuInfo.thumbUrl.Contains(@"\u002F\u002F"))
                            {
                                skuInfo.thumbUrl = skuInfo.thumbUrl.Replace(@"\u002F", "/");
                            }
                            // The remote image is opened only to read its size. If both sides are
                            // under 480, or the image is not square, it is downloaded, compressed
                            // to 480 and squared if needed. A square image with at least one side
                            // of 480 or more keeps its remote URL without the query string, and it
                            // is still downloaded to the sku200 file.
                            WebRequest req = WebRequest.Create(skuInfo.thumbUrl);
                            WebResponse rep = req.GetResponse();
                            using (Stream stream = rep.GetResponseStream())
                            {
                                if (stream != null)
                                {
                                    Image img = Image.FromStream(stream);
                                    if ((img.Width < 480) && (img.Height < 480))
                                    {
                                        imgOperator.DownLoadPicture(skuInfo.thumbUrl, transDir + trade_no + "sku200.jpg", 0x3e8, 0xbb8);
                                        if (File.Exists(transDir + trade_no + "sku200.jpg"))
                                        {
                                            imgOperator.CompressJpeg(transDir + trade_no + "sku200.jpg", transDir + trade_no + "sku480.jpg", 480, 480, 0x19000L, out j, 0);
                                            sku.Thumb_url = transDir + trade_no + "sku480.jpg";
                                            img = Image.FromFile(sku.Thumb_url);
                                            if (img.Width != img.Height)
                                            {
                                                this.changePicSize.ChangePicSizeSquare(480, sku.Thumb_url, transDir + trade_no + "sku480equal.jpg");
                                                sku.Thumb_url = transDir + trade_no + "sku480equal.jpg";
                                            }
                                        }
                                    }
                                    else if (img.Width != img.Height)
                                    {
                                        imgOperator.DownLoadPicture(skuInfo.thumbUrl, transDir + trade_no + "sku200.jpg", 0x3e8, 0xbb8);
                                        if (File.Exists(transDir + trade_no + "sku200.jpg"))
                                        {
                                            imgOperator.CompressJpeg(transDir + trade_no + "sku200.jpg", transDir + trade_no + "sku480.jpg", 480, 480, 0x19000L, out j, 0);
                                            sku.Thumb_url = transDir + trade_no + "sku480.jpg";
                                            img = Image.FromFile(sku.Thumb_url);
                                            if (img.Width != img.Height)
                                            {
                                                this.changePicSize.ChangePicSizeSquare(480, sku.Thumb_url, transDir + trade_no + "sku480equal.jpg");
                                                sku.Thumb_url = transDir + trade_no + "sku480equal.jpg";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (skuInfo.thumbUrl.IndexOf("?") < 0)
                                        {
                                            sku.Thumb_url = skuInfo.thumbUrl;
                                        }
                                        else
                                        {
                                            sku.Thumb_url = skuInfo.thumbUrl.Substring(0, skuInfo.thumbUrl.IndexOf("?"));
                                        }
                                        imgOperator.DownLoadPicture(skuInfo.thumbUrl, transDir + trade_no + "sku200.jpg", 0x3e8, 0xbb8);
                                    }
                                    img.Dispose();
                                }
                            }
                        }
                        else
                        {
                            // With the 480 option off, only the remote URL without its query
                            // string is kept.
                            if (skuInfo.thumbUrl.IndexOf("?") < 0)
                            {
                                sku.Thumb_url = skuInfo.thumbUrl;
                            }
                            else
                            {
                                sku.Thumb_url = skuInfo.thumbUrl.Substring(0, skuInfo.thumbUrl.IndexOf("?"));
                            }
                        }
                    }
                    else if (File.Exists(sp_pddItem.Image_url))
                    {
                        if (isCatchPddSku480)
                        {
                            sku.Thumb_url = savePath480;
                        }
                        else
                        {
                            imgOperator.CompressJpeg(sp_pddItem.Image_url, transDir + trade_no + "sku.jpg", 200, 200, 0x19000L, out j, 0);
                            sku.Thumb_url = transDir + trade_no + "sku.jpg";
                        }
                    }
                }
                // If no local thumbnail was chosen, the SKU's remote thumbnail is used. Either way
                // the value is normalised.
                sku.Thumb_url = this.UrlEncode(string.IsNullOrEmpty(sku.Thumb_url) ? skuInfo.thumbUrl : sku.Thumb_url);
                // Spec text takes the form "key:value;key:value" with GetSellProName display
                // values, and dicSpec collects those values per key.
                if ((skuInfo.skuSpecs != null) && (skuInfo.skuSpecs.Count > 0))
                {
                    string strSpec = "";
                    foreach (skuSpec Spec in skuInfo.skuSpecs)
                    {
                        strSpec = strSpec + Spec.specKey + ":" + PDDZhuliUtil.GetSellProName(Spec.specValue) + ";";
                        if (dicSpec.ContainsKey(Spec.specKey))
                        {
                            if (!dicSpec[Spec.specKey].Contains(PDDZhuliUtil.GetSellProName(Spec.specValue)))
                            {
                                dicSpec[Spec.specKey].Add(PDDZhuliUtil.GetSellProName(Spec.specValue));
                            }
                        }
                        else
                        {
                            dicSpec.Add(Spec.specKey, new List<string>());
                            dicSpec[Spec.specKey].Add(PDDZhuliUtil.GetSellProName(Spec.specValue));
                        }
                    }
                    strSpec = strSpec.Trim(new char[] { ';' });
                    sku.Spec = strSpec;
                }
                // Tracks the lowest non-zero Multi_price. For example, 19.99, 15.00 and 0 leave
                // 15.00.
                if ((intPrice == 0M) || ((intPrice > DataConvert.ToDecimal(sku.Multi_price)) && (DataConvert.ToDecimal(sku.Multi_price) != 0M)))
                {
                    intPrice = DataConvert.ToDecimal(sku.Multi_price);
                }
                skulist.Add(sku);
            }
            // With two or more spec keys, every pairing of the first key's values with the last
            // key's values that matches no existing SKU gets a filler SKU. Fillers have Is_onsale
            // "2", zero stock, and prices starting at intPrice and rising by one per filler: with
            // intPrice 15, the first filler gets 15 and the second gets 16.
            if (dicSpec.Count >= 2)
            {
                List<string> dicSpecKeys = new List<string>();
                List<string> dicSpecValues = new List<string>();
                string specKey1 = "";
                string specKey2 = "";
                foreach (string strKey in dicSpec.Keys)
                {
                    // Each value list in dicSpec holds at least one entry, so only the first key
                    // goes here, and every later key overwrites specKey2.
                    if ((dicSpecKeys == null) || (dicSpecKeys.Count == 0))
                    {
                        specKey1 = strKey;
                        dicSpecKeys = dicSpec[strKey];
                    }
                    else
                    {
                        specKey2 = strKey;
                        dicSpecValues = dicSpec[strKey];
                    }
                }
                if ((dicSpecKeys.Count > 0) && (dicSpecValues.Count > 0))
                {
                    foreach (string Key in dicSpecKeys)
                    {
                        foreach (string Values in dicSpecValues)
                        {
                            bool hadSku = false;
                            foreach (Sp_sku model in skulist)
                            {
                                List<string> tmpList = new List<string>();
                                // Matching compares values only, ignoring keys: a SKU covers the
                                // pair when its value list contains both.
                                if (!string.IsNullOrEmpty(model.Spec))
                                {
                                    string[] strAttrs = model.Spec.Split(new char[] { ';' });
                                    foreach (string tmpAttr in strAttrs)
                                    {
                                        string[] SpecAttr = tmpAttr.Split(new char[] { ':' });
                                        if (SpecAttr.Length > 1)
                                        {
                                            tmpList.Add(SpecAttr[1]);
                                        }
                                    }
                                }
                                if (tmpList.Contains(Key) && tmpList.Contains(Values))
                                {
                                    hadSku = true;
                                    break;
                                }
                            }
                            if (!hadSku)
                            {
                                Sp_sku tmpSku = new Sp_sku();
                                tmpSku.Is_onsale = "2";
                                tmpSku.Id = 0;
                                tmpSku.Limit_quantity = "0";
                                tmpSku.Quantity_delta = "0";
                                tmpSku.Multi_price = DataConvert.ToString(intPrice);
                                tmpSku.Price = DataConvert.ToString(intPrice++);
                                string strSpec = "";
                                strSpec = strSpec + specKey1 + ":" + PDDZhuliUtil.GetSellProName(Key) + ";";
                                strSpec = strSpec + specKey2 + ":" + PDDZhuliUtil.GetSellProName(Values);
                                tmpSku.Spec = strSpec;
                                // With the 480 option on, fillers get no thumbnail. Otherwise they
                                // share the item's Thumb_url.
                                if (isCatchPddSku480)
                                {
                                    tmpSku.Thumb_url = "";
                                }
                                else
                                {
                                    tmpSku.Thumb_url = sp_pddItem.Thumb_url;
                                }
                                skulist.Add(tmpSku);
                            }
                        }
                    }
                }
            }
            // A positive shop post fee sets the item's PostFee to "0", and the fee is added to
            // each SKU Price and to the single and team price ranges below.
            decimal shopPostFee = DataConvert.ToDecimal(commonProperty.postFee);
            if (shopPostFee > 0M)
            {
                sp_pddItem.PostFee = "0";
            }
            decimal intMinPrice = 0M;
            foreach (Sp_sku model in skulist)
            {
                if (DataConvert.ToDecimal(model.Multi_price) > intMinPrice)
                {
                    intMinPrice = DataConvert.ToDecimal(model.Multi_price);
                }
            }
            decimal intMinOldPrice = 0M;
            decimal intMaxOldPrice = 0M;
            decimal intSpMinPrice = 0M;
            decimal intSpMaxPrice = 0M;
            decimal intMinTeamPrice = 0M;
            decimal intMaxTeamPrice = 0M;
            // The first SKU seeds both ends of each range, and later SKUs widen it. For example,
            // Prices 20, 18 and 25 give 18 to 25. A zero seed leaves both ends zero, so the next
            // SKU seeds again.
            if ((skulist != null) && (skulist.Count > 0))
            {
                foreach (Sp_sku model in skulist)
                {
                    if ((intSpMinPrice == 0M) && (intSpMaxPrice == 0M))
                    {
                        intSpMinPrice = DataConvert.ToDecimal(model.Price);
                        intSpMaxPrice = DataConvert.ToDecimal(model.Price);
                    }
                    else
                    {
                        if (DataConvert.ToDecimal(model.Price) > intSpMaxPrice)
                        {
                            intSpMaxPrice = DataConvert.ToDecimal(model.Price);
                        }
                        if (DataConvert.ToDecimal(model.Price) < intSpMinPrice)
                        {
                            intSpMinPrice = DataConvert.ToDecimal(model.Price);
                        }
                    }
                    if ((intMinTeamPrice == 0M) && (intMaxTeamPrice == 0M))
                    {
                        intMinTeamPrice = DataConvert.ToDecimal(model.Multi_price);
                        intMaxTeamPrice = DataConvert.ToDecimal(model.Multi_price);
                    }
                    else
                    {
                        if (DataConvert.ToDecimal(model.Multi_price) > intMaxTeamPrice)
                        {
                            intMaxTeamPrice = DataConvert.ToDecimal(model.Multi_price);
                        }
                        if (DataConvert.ToDecimal(model.Multi_price) < intMinTeamPrice)
                        {
                            intMinTeamPrice = DataConvert.ToDecimal(model.Multi_price);
                        }
                    }
                    if ((intMinOldPrice == 0M) && (intMaxOldPrice == 0M))
                    {
                        intMinOldPrice = DataConvert.ToDecimal(model.OldPrice);
                        intMaxOldPrice = DataConvert.ToDecimal(model.OldPrice);
                    }
                    else
                    {
                        if (DataConvert.ToDecimal(model.OldPrice) > intMaxOldPrice)
                        {
                            intMaxOldPrice = DataConvert.ToDecimal(model.OldPrice);
                        }
                        if (DataConvert.ToDecimal(model.OldPrice) < intMinOldPrice)
                        {
                            intMinOldPrice = DataConvert.ToDecimal(model.OldPrice);
                        }
                    }
                    // The fee is added after the SKU's price was used for the range, which is why
                    // the range ends get the fee in bulk afterwards.
                    model.Price = DataConvert.ToString(DataConvert.ToDecimal(model.Price) + shopPostFee);
                }
                if (shopPostFee > 0M)
                {
                    intSpMinPrice += shopPostFee;
                    intSpMaxPrice += shopPostFee;
                    intMinTeamPrice += shopPostFee;
                    intMaxTeamPrice += shopPostFee;
                }
            }
                sp_pddItem.minSinglePrice = DataConvert.ToString(intSpMinPrice);
                sp_pddItem.maxSinglePrice = DataConvert.ToString(intSpMaxPrice);
                sp_pddItem.minTeamPrice = DataConvert.ToString(intMinTeamPrice);
                sp_pddItem.maxTeamPrice = DataConvert.ToString(intMaxTeamPrice);
            // Equal ends give one value, and different ends give text such as "10-12".
            if (intMinOldPrice == intMaxOldPrice)
            {
                sp_pddItem.OldPrice = DataConvert.ToString(intMinOldPrice);
            }
            else
            {
                sp_pddItem.OldPrice = intMinOldPrice + "-" + intMaxOldPrice;
            }
            // minWholesalePrice is in cents, like groupPrice, and is put through the separate
            // pddPriceSign rule. Example: 3000 becomes "30.00" before the rule.
            if ((goodsInfo.minWholesalePrice != "0") && (DataConvert.ToDecimal(goodsInfo.minWholesalePrice) != 0M))
            {
                int int_temp = DataConvert.ToInt(goodsInfo.minWholesalePrice);
                sp_pddItem.Market_price = int_temp / 100 + "." + (int_temp % 100).ToString("00");
                sp_pddItem.Market_price = DataConvert.ToString(this.GetPrice(DataConvert.ToDecimal(sp_pddItem.Market_price), ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "pddPriceSign", ""), DataConvert.ToDecimal(ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "pddPriceStr", ""))));
            }
            else
            {
                // The postfix increment yields the current value, so Market_price equals the
                // highest single price, fee included.
                sp_pddItem.Market_price = DataConvert.ToString(intSpMaxPrice++);
            }
            // The same record object is reused for each shop. Its shop, category, template and
            // warehouse fields are overwritten and ErrorMsg is cleared before each Insert. The SKU
            // and image lists are linked and inserted again for every shop whose Insert returns a
            // record.
            if ((this.UploadMoreShopList != null) && (this.UploadMoreShopList.Keys.Count > 0))
            {
                foreach (KeyValuePair<int, Sp_pddItem> pair in this.UploadMoreShopList)
                {
                    sp_pddItem.ErrorMsg = "";
                    sp_pddItem.ShopId = pair.Key;
                    sp_pddItem.Cat_id = pair.Value.Cat_id;
                    sp_pddItem.templateid = pair.Value.templateid;
                    sp_pddItem.Category_name = pair.Value.Category_name;
                    sp_pddItem.Category_name2 = pair.Value.Category_name2;
                    sp_pddItem.Category_name3 = pair.Value.Category_name3;
                    sp_pddItem.Category_name4 = pair.Value.Category_name4;
                    sp_pddItem.Category_name5 = pair.Value.Category_name5;
                    sp_pddItem.Warehouse = pair.Value.Warehouse;
                    Sp_pddItem model = this.OrderListPresenter.Insert(sp_pddItem);
                    if (model != null)
                    {
                        foreach (Sp_sku sku in skulist)
                        {
                            sku.Itemid = sp_pddItem.Id;
                            // Zero-stock SKUs, meaning fillers or SKUs whose calculated quantity
                            // was 0, get stock from CatchitemNum and no purchase limit. They go on
                            // sale ("1") only when the updateItem option is true, otherwise they
                            // stay at "2".
                            if (sku.Quantity_delta == "0")
                            {
                                int itemNum;
                                sku.Is_onsale = "2";
                                itemNum = DataConvert.ToInt(ConfigData.GetUserConfig("PddCatch", "CatchitemNum", "CatchitemNum", ""));
                                string strupdateItem = ConfigData.GetUserConfig("PddCatch", "updateItem", "updateItem", "");
                                if (DataConvert.ToBoolean(strupdateItem))
                                {
                                    sku.Is_onsale = "1";
                                }
                                else
                                {
                                    sku.Is_onsale = "2";
                                }
                                sku.Limit_quantity = "0";
                                sku.Quantity_delta = DataConvert.ToString(itemNum);
                            }
                        }
                        // SKUs are inserted only after every one carries the item Id.
                        this.OrderListPresenter.InsertSkuList(skulist);
                        foreach (Sp_img item in imgList)
                        {
                            item.Itemid = sp_pddItem.Id;
                        }
                        this.OrderListPresenter.InsertImgList(imgList);
                        // Category and property setup runs once per stored copy, after its SKUs
                        // and images are in.
                        this._commonPresenter.SetCatAndProperty(model, commonProperty.shopType, null);
                    }
                }
            }
            else
            {
                // The stored record is returned, and its Id links the SKUs and images below.
                sp_pddItem = this.OrderListPresenter.InsertOrUpdateSpItem(sp_pddItem);
                foreach (Sp_sku sku in skulist)
                {
                    sku.Itemid = sp_pddItem.Id;
                    if (sku.Quantity_delta == "0")
                    {
                        int itemNum;
                        sku.Is_onsale = "2";
                        itemNum = DataConvert.ToInt(ConfigData.GetUserConfig("PddCatch", "CatchitemNum", "CatchitemNum", ""));
                        string strupdateItem = ConfigData.GetUserConfig("PddCatch", "updateItem", "updateItem", "");
                        if (DataConvert.ToBoolean(strupdateItem))
                        {
                            sku.Is_onsale = "1";
                        }
                        else
                        {
                            sku.Is_onsale = "2";
                        }
                        sku.Limit_quantity = "0";
                        sku.Quantity_delta = DataConvert.ToString(itemNum);
                    }
                }
                this.OrderListPresenter.InsertSkuList(skulist);
                foreach (Sp_img item in imgList)
                {
                    item.Itemid = sp_pddItem.Id;
                }
                this.OrderListPresenter.InsertImgList(imgList);
                this._commonPresenter.SetCatAndProperty(sp_pddItem, commonProperty.shopType, null);
            }
        }

        public string UrlEncode(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            if (url.StartsWith("//"))
            {
                url = "http:" + url;
            }
            if (url.StartsWith(@"\u002F\u002F"))
            {
                url = "http:" + url.Replace(@"\u002F", "/");
            }
            if (url.Contains(@"\u002F"))
            {
                url = url.Replace(@"\u002F", "/");
            }
            return url;
        }

        /// <summary>
        /// Returns false without downloading when url names a file that already exists on disk.
        /// Otherwise it downloads and reports success only if a file now exists at path, so a file
        /// left there earlier also counts as success.
        /// </summary>
        public bool DoGetImage(string url, string path)
        {
            if (File.Exists(url))
            {
                return false;
            }
            ImageOperator catchPic = new ImageOperator();
            catchPic.DownLoadPicture(url, path, 0xbb8, 0x1388);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// temp counts attempts and is raised before each try. Started at 0, a failure retries by
        /// recursion while temp is below 3, so at most three attempts are made and each failure is
        /// logged. The result depends only on whether path exists afterwards.
        /// </summary>
        public bool DoGetImage(string url, string path, int temp)
        {
            temp++;
            try
            {
                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(url);
                webrequest.ServicePoint.Expect100Continue = false;
                webrequest.Method = "GET";
                webrequest.KeepAlive = true;
                webrequest.ContentType = "image/jpg";
                HttpWebResponse webreponse = (HttpWebResponse)webrequest.GetResponse();
                Stream stream = null;
                try
                {
                    stream = webreponse.GetResponseStream();
                    System.Drawing.Image.FromStream(stream).Save(path);
                }
                finally
                {
                    if (stream != null)
                        stream.Close();
                    if (webreponse != null)
                        webreponse.Close();
                }
            }
            catch
            {
                Log.WriteLog("下载图片" + temp + "失败" + url);
                if (temp < 3)
                {
                    return this.DoGetImage(url, path, temp);
                }
            }
            if (File.Exists(path))
            {
                return true;
            }
            return false;
        }
        /// <summary>   
        /// 产生随机字符串   
        /// </summary>   
        /// <param name="pwdlen">密码长度</param>   
        /// <returns>随机字符串</returns>   
        private static string MakePassword(int pwdlen)
        {
            // Builds pwdlen characters drawn from these 62 letters and digits. Callers append the
            // result to a millisecond timestamp to make file and folder names distinct.
            string pwdchars = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int iRandNum;
            string tmpstr = "";
            Random rnd = new Random();
            for (int i = 0; i < pwdlen; i++)
            {
                iRandNum = rnd.Next(pwdchars.Length);
                tmpstr += pwdchars[iRandNum];
            }
            return tmpstr;
        }


        /// <summary>
        /// Makes a 600 by 600 thumbnail of the downloaded main image, then passes it to
        /// ChangePicSizeRectangle with width 750 and the given second value. It returns the path of
        /// that second file. Both files go into picPath when given, otherwise into the shared
        /// downloadPic folder.
        /// </summary>
        private string GetTranImg(string oldImgPath, string picPath)
        {
            string tranSavePath = AppConfig.CurrentDomainDirectory + "downloadPic\\";
            if (!string.IsNullOrEmpty(picPath))
            {
                tranSavePath = picPath + @"\";
            }
            string dt = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
            string tranPath = tranSavePath + dt + "trans.jpg";
            string scalingPath = tranSavePath + dt + "result.jpg";
            ImageOperator newimg = new ImageOperator();
            newimg.MakeThumbnail(oldImgPath, tranPath, 600, 600, 0x19000L, "H");
            ChangePicSize item = new ChangePicSize();
            item.ChangePicSizeRectangle(750, 0x160, tranPath, scalingPath);
            return scalingPath;
        }

        private IList<string> GetItemIdList(string txturl)
        {
            IList<string> lstIds = new List<string>();
            string aa = txturl.Trim().Replace(" ", "");
            if (!string.IsNullOrEmpty(aa))
            {
                string[] items = aa.Split(new string[] { "http://", " ", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if ((items == null) || (items.Length <= 0))
                {
                    return null;
                }
                Regex regex = new Regex(@"(goods_id|goodsId|gid)=([\d]*)");
                foreach (string item in items)
                {
                    string url;
                    if (item.Trim().Contains("http://") || item.Trim().Contains("https://"))
                    {
                        url = item.Trim();
                    }
                    else
                    {
                        url = "http://" + item.Trim();
                    }
                    string getUrl;
                    if(url.Contains("mall_id="))
                    {
                        // The value runs from just after "mall_id=" up to the next "&", for
                        // example "mall_id=55&x=1" gives "55".
                        getUrl = url.Substring(url.IndexOf("mall_id=") + 8);
                        if (getUrl.IndexOf("&") >= 0)
                        {
                            getUrl = getUrl.Substring(0, getUrl.IndexOf("&"));
                        }
                        if (DataConvert.ToLong(getUrl) > 0)
                        {
                            PDDZHULISDK.GetItemListRequest requestGetItem = new PDDZHULISDK.GetItemListRequest();
                            bool isNext = true;
                            int pageIndex = 1;
                            // The stored buyer id is sent with the listing request only when it is
                            // set.
                            string strpdduid = ConfigData.GetUserConfig("PDD", "PDDBuyerInfo", "pdduid", "");
                            if(!string.IsNullOrEmpty(strpdduid))
                                requestGetItem.pddUid = strpdduid;
                            while (isNext)
                            {
                                requestGetItem.Page = pageIndex;
                                requestGetItem.PageSize = 50;
                                requestGetItem.shopId = getUrl;
                                PDDZHULISDK.GetItemListResponse getItemResponse = requestGetItem.GetGoodList();
                                // Pages of 50 are requested from page 1. A page with items always
                                // continues to the next page, even a short one. An empty page with
                                // a non-empty body stops the loop. A null or empty body waits 1000
                                // ms and retries once, stopping if the retry is empty or has fewer
                                // than 50 items.
                                if (getItemResponse == null || getItemResponse.itemListInfo == null || getItemResponse.itemListInfo.itemListInfo == null || getItemResponse.itemListInfo.itemListInfo.Count == 0)
                                {
                                    
                                    if (getItemResponse == null || string.IsNullOrEmpty(getItemResponse.Body))
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                        getItemResponse = requestGetItem.GetGoodList();
                                        if (getItemResponse == null || getItemResponse.itemListInfo == null || getItemResponse.itemListInfo.itemListInfo == null ||  getItemResponse.itemListInfo.itemListInfo.Count == 0)
                                        {
                                            isNext = false;
                                        }
                                        else if(getItemResponse.itemListInfo.itemListInfo.Count <50)
                                        {
                                            isNext = false;
                                        }
                                    }
                                    else
                                    {
                                        isNext = false;
                                    }
                                }
                                // Items from whichever response was kept, the first or the retry,
                                // are added.
                                if (getItemResponse != null && getItemResponse.itemListInfo != null && getItemResponse.itemListInfo.itemListInfo != null)
                                {
                                    foreach (PDDZHULISDK.item magItem in getItemResponse.itemListInfo.itemListInfo)
                                    {
                                        lstIds.Add(magItem.goods_id);
                                    }
                                }
                                pageIndex++;
                            }

                        }

                    }
                    else if (regex.IsMatch(url))
                    {
                        Match match = regex.Match(url);
                        if (match.Success)
                        {
                            // Group 2 is the digit run after the parameter name. It is kept only
                            // when it converts to a positive number, so "goods_id=123&x" gives
                            // "123".
                            string mathch2 = match.Result("$2");
                            if (DataConvert.ToLong(mathch2) > 0)
                            {
                                lstIds.Add(mathch2);
                            }
                        }
                    }
                    else if (url.IndexOf("goods/") >= 0)
                    {
                        // The text after "goods/" up to the next slash must convert to a positive
                        // int to be kept.
                        string getgoods_id = url.Substring(url.IndexOf("goods/") + 6);
                        if (getgoods_id.IndexOf("/") >= 0)
                        {
                            getgoods_id = getgoods_id.Substring(0, getgoods_id.IndexOf("/"));
                        }
                        if (DataConvert.ToInt(getgoods_id) > 0)
                        {
                            lstIds.Add(getgoods_id);
                        }
                    }
                    else if (url.IndexOf("mall/") >= 0)
                    {
                        // Unlike the mall_id form, this form sends no buyer id and makes no retry.
                        // Paging stops at the first page with fewer than 50 items or at any null
                        // piece of the response.
                        getUrl = url.Substring(url.IndexOf("mall/") + 5);
                        if (getUrl.IndexOf("/") >= 0)
                        {
                            getUrl = getUrl.Substring(0, getUrl.IndexOf("/"));
                        }
                        if (DataConvert.ToInt(getUrl) > 0)
                        {
                            PDDZHULISDK.GetItemListRequest requestGetItem = new PDDZHULISDK.GetItemListRequest();
                            bool isNext = true;
                            int pageIndex = 1;
                            while (isNext)
                            {
                                requestGetItem.Page = pageIndex;
                                requestGetItem.PageSize = 50;
                                requestGetItem.shopId = getUrl;
                                PDDZHULISDK.GetItemListResponse getItemResponse = requestGetItem.GetGoodList();
                                if (getItemResponse == null || getItemResponse.itemListInfo == null || getItemResponse.itemListInfo.itemListInfo == null || getItemResponse.itemListInfo.itemListInfo.Count < 50)
                                {
                                    isNext = false;
                                }
                                if (getItemResponse != null && getItemResponse.itemListInfo != null && getItemResponse.itemListInfo.itemListInfo != null)
                                {
                                    foreach (PDDZHULISDK.item magItem in getItemResponse.itemListInfo.itemListInfo)
                                    {
                                        lstIds.Add(magItem.goods_id);
                                    }
                                }
                                pageIndex++;
                            }

                        }
                    }
                }

            }

            return lstIds;
        }

        /// <summary>
        /// Applies the operator in split with num: "+", "-", "*" or "/". Any other value leaves the
        /// price unchanged. The rounding option then rounds to whole yuan or to one decimal, with
        /// midpoints away from zero, for example 19.99 * 1.5 = 29.985 becomes 30.0. "/" with num 0
        /// throws DivideByZeroException, which fails the current item.
        /// </summary>
        private decimal GetPrice(decimal price, string split, decimal num)
        {
            decimal resultPrice = price;
            switch (split)
            {
                case "+":
                    resultPrice = price + num;
                    break;

                case "-":
                    resultPrice = price - num;
                    break;

                case "*":
                    resultPrice = price * num;
                    break;

                case "/":
                    resultPrice = price / num;
                    break;
            }
            string strCkbRoundNum = ConfigData.GetUserConfig("PddCatch", "ckbIsRounding", "ckbIsRounding", "");
            if (strCkbRoundNum == "RoundYuan")
            {
                resultPrice = Math.Round(resultPrice, MidpointRounding.AwayFromZero);
                return resultPrice;
            }
            if (strCkbRoundNum == "RoundJiao")
            {
                resultPrice = Math.Round(resultPrice, 1, MidpointRounding.AwayFromZero);
                return resultPrice;
            }
            return resultPrice;
        }
        /// <summary>
        /// Filled from ObjectGetter on first use. The setter lets another presenter be supplied
        /// before any save.
        /// </summary>
        private IOrderListPresenter OrderListPresenter
        {
            get
            {
                if (this._orderListPresenter == null)
                {
                    this._orderListPresenter = ObjectGetter.GetPresenter<IOrderListPresenter>();
                }
                return this._orderListPresenter;
            }
            set
            {
                this._orderListPresenter = value;
            }
        }

        /// <summary>
        /// Runs on the worker thread through updateProgress and forwards the position and text to
        /// the progress view.
        /// </summary>
        public void SetTextMessage(int currentIndex, string info)
        {
            this._view.SetInfo(currentIndex, info);
        }

        /// <summary>
        /// Signature SetTextMessage must match so it can be stored in updateProgress.
        /// </summary>
        private delegate void UpdateProgressBar(int currentIndex, string info);
    }
}
