/*
 * Fetches offer data for a batch of wholesale product links through the SSFX item service. Each
 * offer becomes a local Sp_pddItem with its SKUs and image records, stored through the order-list
 * presenter. CatchAndSaveAliUrls splits and normalizes the input text, shows a progress window and
 * runs CatchItem on a background thread while the UI thread keeps pumping messages. CatchItem
 * reads many user settings, then for each URL fills the item fields, downloads and resizes main,
 * carousel, detail and SKU pictures into a per-item folder, computes prices and writes the
 * records. The helpers below cover price adjustment, picture downloads, HTML-to-bitmap rendering
 * and scraping of weight and description from the offer pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using CatchAliSDK;
using SSFXSDK.Request.SSFXItem;
using SSFXSDK.Response.SSFXItem;
using Shopee.ZhuliItem.View;
using Shopee.ZhuliItem.IPresenter;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Common;
using Shopee.ZhuliItem.DbEntity;
using Renrafen.Tool.ComModule.Commom;
using Renrafen.Tool.ComModule.CommOperate.View;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Shopee.ZhuliItem.IService;
using Shopee.ZhuliItem.Common;
using System.Net;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// SaveAliPresenter implement the interface "ISaveAliPresenter"
    /// </summary>
    public class SaveAliPresenter : ISaveAliPresenter, IPresenterBase
    {
        /// <summary>
        /// Shared helper presenter: it picks a shop for each URL through GetMultiShopList and
        /// SetMultiShopRandom, and it runs the category and property step after each item is saved.
        /// </summary>
        IPresenter.ICommonPresenter _commonPresenter = new CommonPresenter();
        /// <summary>
        /// Square and rectangle resizer used by the main-image and carousel steps of CatchItem; it
        /// writes its output to the target path it is given.
        /// </summary>
        ChangePicSize _changePicSize = new ChangePicSize();
        SSFXAuthorizationView _SSFXAuthorizationView = new SSFXAuthorizationView();
        Dictionary<int, Sp_pddItem> UploadMoreShopList = new Dictionary<int, Sp_pddItem>();   //保存用户绑定的商铺信息（有的用户绑定了多个店铺）

        /// <summary>
        /// Fallback URL rule for the item-code step in CatchItem, used only when the system setting
        /// SnatchUrl is empty. Each alternative captures the numeric offer id in the named group
        /// itemCode, and callers read match.Groups["itemCode"], so a replacement rule must keep
        /// that group name. GetAliEntityFromSSPH and isNeedAuthSSFX read only the system setting
        /// and do not fall back to this pattern.
        /// </summary>
        public static string alibabaPattern = "http[s]{0,1}://detail\\.china\\.alibaba\\.com/buyer/offerdetail/(?<itemCode>\\d+)|http[s]{0,1}://wholesale\\.china\\.alibaba\\.com/.*?offerId=(?<itemCode>\\d+)|http[s]{0,1}://detail\\.china\\.alibaba\\.com/page/offerdetail_(?<itemCode>\\d+).htm|http[s]{0,1}://detail\\.china\\.alibaba\\.com/offer/(?<itemCode>\\d+)\\.htm|http[s]{0,1}://[\\S]*((\\.com)|(\\.cn))/offer/(?<itemCode>\\d+)|http[s]{0,1}://detail\\.1688\\.com/buyer/offerdetail/(?<itemCode>\\d+)|http[s]{0,1}://wholesale\\.1688\\.com/.*?offerId=(?<itemCode>\\d+)|http[s]{0,1}://detail\\.1688\\.com/page/offerdetail_(?<itemCode>\\d+)\\.htm|http[s]{0,1}://detail\\.1688\\.com/offer/(?<itemCode>\\d+)\\.htm|http[s]{0,1}://(\\w*\\.)?(\\w*\\.)\\.1688\\.com/.*?offerId=(?<itemCode>\\d+)|http[s]{0,1}://([^\\.]*\\.)1688\\.com/detail/(?<itemCode>\\d+)\\.html";
         
        /// <summary>
        /// Backing field for OrderListPresenter; it stays null until the first save asks for the
        /// presenter.
        /// </summary>
        private IPresenter.IOrderListPresenter _orderListPresenter;

        private IOrderListPresenter OrderListPresenter
        {
            // Resolved from ObjectGetter on first read and cached in the field, so later reads in
            // the same instance reuse one presenter; the setter replaces it.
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
        /// <summary>
        /// Handed from CatchAndSaveAliUrls to the worker thread through this field, because the
        /// thread argument carries only the URL list.
        /// </summary>
        private PDDCommonProperty _commonProperty;              //本地店铺信息
        /// <summary>
        /// Created anew by each CatchAndSaveAliUrls call and closed when the worker thread ends;
        /// SetTextMessage writes progress into it.
        /// </summary>
        private ProgressBarView _view;                          //进度条view
        /// <summary>
        /// Reset to 0 at the start of both CatchAndSaveAliUrls and CatchItem, and returned by
        /// CatchAndSaveAliUrls once the worker thread has ended.
        /// </summary>
        private int _failNum;                                   //抓取失败的条数
        /// <summary>
        /// Number of normalized URLs, shown as the total in the progress text.
        /// </summary>
        private int totalNum;
        private int rowIndex;
        /// <summary>
        /// Points at SetTextMessage; CatchItem calls it from the worker thread before it handles
        /// each URL.
        /// </summary>
        private UpdateProgressBar updateProgress;
        /// <summary>
        /// 抓取ae获取天猫
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object CatchAndSaveAliUrls(params object[] parms)
        {
            // parms[0] is the raw text of one or more links and parms[1] the shop settings. Both
            // are read with as, so an argument of the wrong type becomes null here rather than
            // throwing.
            string aliUrl = parms[0] as string;
            _commonProperty = parms[1] as PDDCommonProperty;
            _failNum = 0;
            // A third argument switches CatchItem to saving each item once per listed shop.
            // Without it, the dictionary from the previous call or the initial empty one stays in
            // place. A third argument that is not such a dictionary becomes null, which CatchItem
            // treats as no extra shops.
            if (parms.Length >= 3)
            {
                UploadMoreShopList = parms[2] as Dictionary<int, Sp_pddItem>;
            }
            List<string> urlList = new List<string>();
            if (!string.IsNullOrEmpty(aliUrl))
            {
                string[] aliurls = aliUrl.Split(new string[] { "http://", " ", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // Input made only of separators yields no fragments. The method then returns null
                // without showing the progress window, so callers must expect null as well as a
                // count.
                if (aliurls == null || aliurls.Length <= 0)
                {
                    return null;
                }

                for (int i = 0; i < aliurls.Length; i++)
                {
                    if (aliurls[i].Trim().Contains("http://") || aliurls[i].Trim().Contains("https://"))
                    {
                        aliUrl = aliurls[i].Trim();
                    }
                    else
                    {
                        aliUrl = "http://" + aliurls[i].Trim();
                    }
                    if (aliUrl.Length > 9)
                    {
                        urlList.Add(aliUrl);
                    }
                }
            }

            // An empty input string also reaches this point, with an empty list, so the window
            // opens and the worker starts with nothing to process.
            _view = new ProgressBarView(urlList.Count);
            _view.Show();
            this.updateProgress = new UpdateProgressBar(SetTextMessage);
            rowIndex = 0;
            totalNum = urlList.Count;
            // CatchItem runs on a background thread so this UI thread can keep pumping messages.
            // The loop below blocks the caller, polling once a second, until the worker finishes,
            // so the value returned is the count left after the whole batch.
            Thread td = new Thread(CatchItem);
            td.IsBackground = true;
            td.Start(urlList);
            while (td.IsAlive)
            {
                // DoEvents lets the progress window repaint and handle input while the caller
                // waits; sleeping without it would leave the window unresponsive for the whole
                // batch.
                Application.DoEvents();
                Thread.Sleep(1000);
            }
            _view.Close();
            return _failNum;
        }

        /// <summary>
        /// 抓取商品上传
        /// </summary>
        /// <param name="obj"></param>
        public void CatchItem(object obj)
        {
            List<string> urlList = obj as List<string>;
            // This is the same object as the field, not a copy. The shop id and weight set per
            // item below stay on it after the call; the weight is reset before each item.
            PDDCommonProperty commonProperty = _commonProperty;
            // The configured weight is saved before the loop so each item can start from it again
            // after a scraped weight replaced it for an earlier item.
            string baseWeight = commonProperty.weight;
            _failNum = 0;
            long bookNum = 0;
            // Counts processed URLs. It grows in the finally block, so skipped and failed URLs
            // count too. It drives the progress text and the numeric suffix of generated product
            // codes.
            int itemNum = 0;
            int i = 0;
            // The useSSFX setting only marks items as coming from SSFX and fills the extra SKU and
            // source fields. Offer data is fetched through the SSFX service either way, by
            // GetAliEntityFromSSPH below.
            bool useSSFX = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("useSSFX", "useSSFX", "useSSFX", ""));
            // Compared later with the exact text "True". Together with shopType > 0, it decides
            // whether pictures are downloaded and processed locally. For shopType 0, the stored
            // main, carousel and SKU picture addresses are replaced by the remote ones.
            string ckbDownloadImg = ToolServer.ConfigData.GetUserConfig("PddCatch", "ckbDownloadImg", "ckbDownloadImg", "");
            // Built once for the whole batch from the URL list. When it has entries, a shop id is
            // chosen from it for each item; otherwise the shopId in the settings is used.
            List<CatchAllot> shoplist = _commonPresenter.GetMultiShopList(urlList);
            bool check = false;
            // Product-code template; when set, it replaces the code taken from the link (see the
            // template step below).
            string productCodeString = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "GoodsNo", "");
            foreach (var itemUrl in urlList)
            {
                try
                {
                    // itemNum is zero-based, so the text shows itemNum + 1 as the current number:
                    // the third of five URLs reads as number 3 of 5.
                    updateProgress(itemNum, "共" + totalNum + "条,正在抓取第" + (itemNum + 1) + "条");
                    bool isFromSSFX = false;
                    IList<ItemAlibabaEntity> ieList = null;
                    ItemAlibabaEntity itemAliEntity = new ItemAlibabaEntity();
                    // The entity comes from the SSFX item service. A null result, for no matching
                    // link rule or a response without data, skips the URL; the continue still runs
                    // the finally block, so itemNum advances.
                    itemAliEntity = GetAliEntityFromSSPH(itemUrl);
                    if (itemAliEntity == null)
                    {
                        continue;
                    }
                    if (shoplist.Count > 0)
                    {
                        commonProperty.shopId = _commonPresenter.SetMultiShopRandom(shoplist);
                    }
                    // When weight scraping is turned on, the weight read from the product page
                    // replaces the configured weight for this item only.
                    commonProperty.weight = baseWeight;
                    // getItemWeightFormUrl returns an empty string unless weight scraping is
                    // enabled and the page holds the weight block. In those cases the configured
                    // weight is kept.
                    string weightFormUrl = getItemWeightFormUrl(itemUrl);
                    if (!string.IsNullOrEmpty(weightFormUrl))
                    {
                        commonProperty.weight = weightFormUrl;
                    }
                    // The list holds just this one entity, so the loop below runs once per URL.
                    ieList = new List<ItemAlibabaEntity>();
                    ieList.Add(itemAliEntity);
                    if (useSSFX)
                    {
                        isFromSSFX = true;
                    }
                    else
                    {
                        isFromSSFX = false;
                    }
                    if (ieList != null)
                    {
                        _failNum += i;

                        // itemdata is the entity fetched above, which is non-null here because a
                        // null entity was skipped earlier.
                        foreach (ItemAlibabaEntity itemdata in ieList)
                        {
                            //去掉第一张图片
                            if (itemdata != null)
                            {
                                // Image removal: when enabled, the image at the configured 1-based
                                // position (default 1) is removed. It is removed only when the
                                // list has more entries than that position. Example: position 2
                                // with five images removes the second one; position 3 with exactly
                                // three images removes nothing. Both lists are trimmed because
                                // GetItemImgList reads whichever one is filled.
                                string ckbtxt = ToolServer.ConfigData.GetUserConfig("PddCheck", "DelFirstImg", "ckbDelFirstImg", "");     //删除抓取图片
                                bool ckb = false;

                                if (string.IsNullOrEmpty(ckbtxt))
                                {
                                    ckb = false;
                                }
                                else
                                {
                                    ckb = DataConvert.ToBoolean(ckbtxt);
                                }

                                if (ckb)
                                {
                                    string textbox = ToolServer.ConfigData.GetUserConfig("PddCheck", "txbImgLenght", "txbDelImgNum", "");
                                    int num = 0;
                                    if (string.IsNullOrEmpty(textbox))
                                    {
                                        num = 1;
                                    }
                                    else
                                    {
                                        num = DataConvert.ToInt(textbox);
                                    }
                                    if (itemdata.ImageList != null && itemdata.ImageList.Count > num && num > 0)
                                    {
                                        itemdata.ImageList.Remove(itemdata.ImageList[num - 1]);
                                    }
                                    if (itemdata.imgList != null && itemdata.imgList.Count > num && num > 0)
                                    {
                                        itemdata.imgList.Remove(itemdata.imgList[num - 1]);
                                    }
                                }

                                //设置库存
                                string type = ToolServer.ConfigData.GetUserConfig("PddCatch", "SetNum", "SetNum", "");
                                // Stock overrides apply only when the item has a SKU map and the
                                // SetNum mode is set to something other than NotSetNum. SetNum
                                // gives all SKUs one count, OnlyNumSetNum replaces counts above a
                                // threshold, and OnlyLessNumSetNum replaces counts below one.
                                // Example with threshold 100 and replacement 50: counts 300 and 80
                                // become 50 and 80 in the second mode, and 300 and 50 in the
                                // third.
                                if (itemdata.SkuMap != null && !string.IsNullOrEmpty(type) && type != "NotSetNum")
                                {
                                    if (type == "SetNum")
                                    {
                                        int txtNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "SetNum", "SetNumValue", ""));
                                        bookNum = txtNum;
                                        foreach (string str_sku in itemdata.SkuMap.Keys)
                                        {
                                            itemdata.SkuMap[str_sku].CanBookCount = DataConvert.ToString(txtNum);
                                        }
                                    }
                                    else if (type == "OnlyNumSetNum")
                                    {
                                        int onlyNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "SetNum", "txbOnlyNumValue", ""));
                                        int setNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "SetNum", "txbSetNumValue", ""));
                                        if (bookNum > onlyNum)
                                        {
                                            bookNum = setNum;
                                        }
                                        foreach (string str_sku in itemdata.SkuMap.Keys)
                                        {
                                            if (DataConvert.ToInt(itemdata.SkuMap[str_sku].CanBookCount) > onlyNum)
                                            {
                                                itemdata.SkuMap[str_sku].CanBookCount = DataConvert.ToString(setNum);
                                            }
                                        }
                                    }
                                    else if (type == "OnlyLessNumSetNum")
                                    {
                                        int onlyNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "SetNum", "txbOnlyLessNumValue", ""));
                                        int setNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "SetNum", "txbSetLessNumValue", ""));
                                        if (bookNum < onlyNum)
                                        {
                                            bookNum = setNum;
                                        }
                                        foreach (string str_sku in itemdata.SkuMap.Keys)
                                        {
                                            if (DataConvert.ToInt(itemdata.SkuMap[str_sku].CanBookCount) < onlyNum)
                                            {
                                                itemdata.SkuMap[str_sku].CanBookCount = DataConvert.ToString(setNum);
                                            }
                                        }
                                    }
                                }
                                // The item record starts from the shared shop settings. Country
                                // fields are copied only for goods type "2", and the pre-sale time
                                // only when pre-sale is "1".
                                Sp_pddItem info = new Sp_pddItem();
                                info.weight = commonProperty.weight;
                                // Each new record also gets these fixed values: order limit "1",
                                // Is_customs 0 and IsNewLunbo true.
                                info.Order_limit = "1";
                                info.Cat_id = commonProperty.cat_id;
                                info.ShopId = commonProperty.shopId;
                                info.merchant_id = commonProperty.merchant_id;
                                info.Goods_type = commonProperty.goods_type;
                                if (info.Goods_type == "2")
                                {
                                    info.Country = commonProperty.Country;
                                    info.Country_id = commonProperty.Country_id;
                                    info.Warehouse = commonProperty.Warehouse;
                                }
                                info.Is_pre_sale = commonProperty.is_pre_sale;
                                if (info.Is_pre_sale == "1")
                                {
                                    info.Pre_sale_time = commonProperty.Pre_sale_time;
                                }
                                info.Is_refundable = commonProperty.is_refundable;
                                info.Shipment_limit_second = commonProperty.shipment_limit_second;
                                info.Upload_state = 0; //new item 
                                info.Category_name = commonProperty.category_name;
                                info.Category_name2 = commonProperty.category_name2;
                                info.Category_name3 = commonProperty.category_name3;
                                info.Category_name4 = commonProperty.category_name4;
                                info.Category_name5 = commonProperty.category_name5;
                                info.Warehouse = commonProperty.Warehouse;
                                info.Is_customs = 0;
                                info.Customer_num = DataConvert.ToString(commonProperty.customer_num);
                                info.CatchUrl = itemUrl;
                                info.Is_folt = commonProperty.is_folt;
                                info.SecondHand = commonProperty.second_hand;
                                info.templateid = commonProperty.templateid;
                                info.Allowed_region = commonProperty.allowed_region;
                                info.IsNewLunbo = true;
                                info.packageLength = commonProperty.packageLength;
                                info.packageWidth = commonProperty.packageWidth;
                                info.packageHeight = commonProperty.packageHeight;
                                // Taking the item code from the link is on by default, because an
                                // empty setting counts as enabled.
                                bool isset = false;
                                string ckbProducteCode;
                                ckbProducteCode = ToolServer.ConfigData.GetUserConfig("PddCatch", "ckbSetProductCode", "ckbSetProductCode", "");
                                if (string.IsNullOrEmpty(ckbProducteCode))
                                {
                                    isset = true;
                                }
                                else
                                {
                                    isset = DataConvert.ToBoolean(ckbProducteCode);
                                }
                                if (isset)   //是否设置商品编码
                                {
                                    //从链接中获取货号
                                    string regRule = ToolServer.ConfigData.GetSysConfig("AppConfig", "Alibaba", "SnatchUrl", "");
                                    if (string.IsNullOrEmpty(regRule))
                                    {
                                        regRule = alibabaPattern;
                                    }
                                    Regex MyRegex = new Regex(regRule, RegexOptions.IgnoreCase);
                                    Match match = MyRegex.Match(itemUrl);
                                    if (match.Success && match.Groups["itemCode"].Success)
                                    {
                                        info.out_goods_sn = match.Groups["itemCode"].Value;
                                    }
                                }
                                // A configured template replaces the code taken from the link.
                                // When its last three characters are digits, they act as a counter
                                // advanced by itemNum and padded to at least three digits:
                                // "ABC007" with itemNum 3 gives "ABC010", and "A999" with itemNum
                                // 2 gives "A1001". Otherwise itemNum is appended, so "ABX" with
                                // itemNum 3 gives "ABX3".
                                if (!string.IsNullOrEmpty(productCodeString))
                                {
                                    // A template shorter than three characters has no numeric
                                    // tail, so the index is appended to it as in the else branch.
                                    string strSub = productCodeString.Length >= 3 ? productCodeString.Substring(productCodeString.Length - 3) : "";
                                    check = Regex.IsMatch(strSub, @"^\d+$");
                                    if (check)
                                    {
                                        int i_str = DataConvert.ToInt(productCodeString.Substring(productCodeString.Length - 3));
                                        i_str += itemNum;
                                        string str = productCodeString.Substring(0, productCodeString.Length - 3) + i_str.ToString("000");
                                        info.out_goods_sn = str;
                                    }
                                    else
                                    {
                                        info.out_goods_sn = productCodeString + itemNum;
                                    }
                                }
                                //图片名称
                                string timestamp = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);

                                //1、下载图片
                                if (ckbDownloadImg == "True" || commonProperty.shopType > 0)
                                {
                                    try
                                    {
                                        timestamp = AppConfig.CurrentDomainDirectory + "downloadPic\\" + timestamp;
                                        if (!Directory.Exists(timestamp))
                                        {
                                            Directory.CreateDirectory(timestamp);
                                        }
                                        info.picPath = timestamp;
                                    }
                                    catch { }
                                }
                                //定制商品上传fabric 和 fabric_content
                                if (!string.IsNullOrEmpty(commonProperty.fabric) &&
                                    !string.IsNullOrEmpty(commonProperty.fabric_content))
                                {
                                    info.fabric = commonProperty.fabric;    //材质--（备注：窗帘定制上传）
                                    info.fabric_content = commonProperty.fabric_content; //材质-含量
                                }

                                /******************************2、获取标题**********************************/
                                bool cutGoodsName = false;
                                // Title: when cutting is enabled, the subject goes through
                                // GetSubString with 60 and the side named by CutNameFrom (default
                                // "Front"), then through SimplifiedToTraditional. Without cutting,
                                // only the conversion is applied.
                                string cutName = ToolServer.ConfigData.GetUserConfig("PddCatch", "cutGoodsName", "cutGoodsName", "");
                                if (string.IsNullOrEmpty(cutName))
                                {
                                    cutGoodsName = false;
                                }
                                else
                                {
                                    cutGoodsName = DataConvert.ToBoolean(cutName);
                                }
                                if (cutGoodsName) //标题截取
                                {
                                    string cutNameLoca = ToolServer.ConfigData.GetUserConfig("PddCatch", "CutNameFrom", "CutNameFrom", "");
                                    if (string.IsNullOrEmpty(cutNameLoca))
                                    {
                                        cutNameLoca = "Front";
                                    }
                                    info.Goods_name = PDDZhuliUtil.SimplifiedToTraditional(PDDZhuliUtil.GetSubString(itemdata.Subject, 60, cutNameLoca));
                                }
                                else
                                {
                                    info.Goods_name = PDDZhuliUtil.SimplifiedToTraditional(itemdata.Subject);
                                }

                                /******************************3、获取描述**********************************/

                                string ckbProductFeature = ToolServer.ConfigData.GetUserConfig("PddCatch", "PropertyDesc", "PropertyDesc", "");
                                bool isproductFeature = false;
                                if (string.IsNullOrEmpty(ckbProductFeature))
                                {
                                    isproductFeature = true;
                                }
                                else
                                {
                                    isproductFeature = DataConvert.ToBoolean(ckbProductFeature);
                                }
                                if (!isproductFeature || itemdata.ProductFeatureList == null)
                                {
                                    info.Goods_desc = PDDZhuliUtil.SimplifiedToTraditional(itemdata.Subject);
                                    info.Share_desc = PDDZhuliUtil.SimplifiedToTraditional(itemdata.Subject);
                                }
                                else
                                {
                                    // Each feature becomes "name value;" plus a line break. A
                                    // feature is left out when its text contains any of the seven
                                    // listed words, or when adding it would bring the text to 500
                                    // characters or more; a later, shorter feature can still fit.
                                    string strspec = "";
                                    foreach (ProductFeatureList product in itemdata.ProductFeatureList)
                                    {
                                        string str = "";
                                        if (product != null)
                                            str = product.Name + " " + product.Value;
                                        if (str.IndexOf("天猫") < 0 && str.IndexOf("淘宝") < 0 && str.IndexOf("阿里巴巴") < 0 && str.IndexOf("主要") < 0 && str.IndexOf("外贸") < 0 && str.IndexOf("生产日期") < 0 && str.IndexOf("保质期") < 0 && strspec.Length + str.Length + 1 < 500)
                                        { strspec = strspec + str + ";" + Environment.NewLine; }
                                    }
                                    // The feature text ends with a line break, so Trim(';') leaves
                                    // its last semicolon in place. Text shorter than 20 characters
                                    // gets the subject appended after one more semicolon. Example:
                                    // a single feature "Size L" gives "Size L;", a line break, ";"
                                    // and the subject. If every feature was filtered out, the text
                                    // is ";" plus the subject.
                                    if (strspec.Trim(';').Length < 20)
                                    {
                                        info.Goods_desc = PDDZhuliUtil.SimplifiedToTraditional((strspec).Trim(';') + ";" + itemdata.Subject);
                                        info.Share_desc = PDDZhuliUtil.SimplifiedToTraditional(strspec.Trim(';') + ";" + itemdata.Subject);
                                    }
                                    else
                                    {
                                        info.Goods_desc = PDDZhuliUtil.SimplifiedToTraditional(strspec.Trim(';'));
                                        info.Share_desc = PDDZhuliUtil.SimplifiedToTraditional(strspec.Trim(';'));
                                    }

                                }
                                if (!String.IsNullOrEmpty(itemdata.SpContent))
                                {
                                    string strxiangqing = Environment.NewLine;

                                    // Takes the text that follows each ">" up to the next "<",
                                    // which strips the HTML tags from the detail content. Text
                                    // nodes that are only "&nbsp;" are skipped.
                                    Regex rg = new Regex(@">([^<]+)");
                                    MatchCollection col = rg.Matches(itemdata.SpContent); //集合类型 
                                    if (col.Count > 0)
                                    {
                                        for (int v = 0; v < col.Count; v++)
                                        {
                                            string str = col[v].Result("$1"); //输出指定组的数值 
                                            if (str != "&nbsp;")
                                            {
                                                strxiangqing = strxiangqing + str.Replace("&nbsp;", " ") + Environment.NewLine;
                                            }
                                        }
                                        // The text extracted from the detail HTML is appended to
                                        // Goods_desc only; Share_desc keeps the feature or subject
                                        // text. The ellipsis entity is then removed and the whole
                                        // description is cut to its first 3000 characters.
                                        info.Goods_desc += PDDZhuliUtil.SimplifiedToTraditional(strxiangqing);
                                        info.Goods_desc = info.Goods_desc.Replace("&hellip;", "");
                                        if (info.Goods_desc.Length > 3000)
                                        {
                                            info.Goods_desc = info.Goods_desc.Substring(0, 3000);
                                        }
                                    }

                                }

                                string addTag = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbAddTag", "ckbAddTag", "");
                                if (addTag.ToLower() == "true")
                                {
                                    //加标签

                                    Dictionary<string, string> dic1 = new Dictionary<string, string>();
                                    dic1.Add("q", PDDZhuliUtil.TraditionalToSimplified(info.Goods_name));
                                    dic1.Add("fmt", "js");
                                }


                                //获取图片信息
                                List<ItemImg> list_smallimg = GetItemImgList(itemdata.imgList, itemdata.ImageList);
                                ///主图操作
                                //构造字典，放已经抓取过的图片地址
                                Dictionary<string, string> catchPicData = new Dictionary<string, string>();

                                ImageOperator Img = new ImageOperator();
                                int aa = 0;
                                string timestamp2;
                                //里面放着图片
                                string picPath = AppConfig.CurrentDomainDirectory + "downloadPic\\";
                                if (!string.IsNullOrEmpty(info.picPath))
                                {
                                    picPath = info.picPath + "\\";
                                }
                                string image_Urlori = "";

                                // Index of the main picture among the main pictures, from a
                                // 1-based setting; an empty setting or one larger than the picture
                                // count gives 0. Example: setting 3 with five pictures gives index
                                // 2, and setting 6 with five pictures gives 0.
                                int CatchLunboNum = 0;   //抓取主图序数
                                string CatchLunboNumValue = ToolServer.ConfigData.GetUserConfig("PddCatch", "CatchLunboNum", "CatchLunboNum", "");
                                if (string.IsNullOrEmpty(CatchLunboNumValue))
                                {
                                    CatchLunboNum = 0;
                                }
                                else if (list_smallimg.Count < DataConvert.ToInt(CatchLunboNumValue))
                                {
                                    CatchLunboNum = 0;
                                }
                                else
                                {
                                    CatchLunboNum = DataConvert.ToInt(CatchLunboNumValue) - 1;
                                }
                                //主图地址
                                if (list_smallimg.Count > 0)
                                {
                                    // The chosen main picture is downloaded and recorded in
                                    // catchPicData. Three files are made from it: img.jpg at 600
                                    // by MakeThumbnail (kept as image_Urlori), and thumb.jpg at
                                    // 200 and hdthumb.jpg at 400 by CompressJpeg. A thumbnail that
                                    // is not exactly 200x200 or 400x400 is deleted and rebuilt
                                    // from img.jpg with mode HW.
                                    if (ckbDownloadImg == "True" || commonProperty.shopType > 0)
                                    {
                                        string picCatchImg = AppConfig.CurrentDomainDirectory + "downloadPic\\";
                                        if (!string.IsNullOrEmpty(info.picPath))
                                        {
                                            picCatchImg = info.picPath + "\\";
                                        }
                                        string timeStampCurrent = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
                                        //下载主图图片到基本目录
                                        DoGetImage(list_smallimg[CatchLunboNum].Url, picCatchImg + timeStampCurrent + ".jpg");
                                        // Without a downloaded file nothing below runs and the
                                        // main picture stays unset here; only shopType 0 gets an
                                        // address, in the step after this block.
                                        if (File.Exists(picCatchImg + timeStampCurrent + ".jpg"))
                                        {
                                            catchPicData[list_smallimg[CatchLunboNum].Url] = picCatchImg + timeStampCurrent + ".jpg";
                                            string strplusimg = picPath + timeStampCurrent + "img.jpg";/////img.jpg
                                            Img.MakeThumbnail(picCatchImg + timeStampCurrent + ".jpg", strplusimg, 600, 600, 102400, "H");
                                            image_Urlori = strplusimg;
                                            timestamp2 = picCatchImg + DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6) + ".jpg";//600x600大小的图
                                            string plusthumb_url = picPath + timeStampCurrent + "thumb.jpg";////thumb.jpg
                                            int aa2 = 0;
                                            Img.CompressJpeg(picCatchImg + timeStampCurrent + ".jpg", plusthumb_url, 200, 200, 32768, out aa2, 0);
                                            if (File.Exists(plusthumb_url))
                                            {
                                                Image aaa = Image.FromFile(plusthumb_url);
                                                if (aaa.Width != 200 || aaa.Height != 200)
                                                {
                                                    aaa.Dispose();
                                                    try
                                                    {
                                                        File.Delete(plusthumb_url);
                                                    }
                                                    catch { }
                                                    Img.MakeThumbnail(image_Urlori, plusthumb_url, 200, 200, 102400, "HW");
                                                }
                                            }
                                            ////////hdimg.jpg
                                            string plushdthumb_url = picPath + timeStampCurrent + "hdthumb.jpg";
                                            Img.CompressJpeg(picCatchImg + timeStampCurrent + ".jpg", plushdthumb_url, 400, 400, 102400, out aa2, 0);
                                            Image aaa2 = Image.FromFile(plushdthumb_url);
                                            if (aaa2.Width != 400 || aaa2.Height != 400)
                                            {
                                                aaa2.Dispose();
                                                try
                                                {
                                                    File.Delete(plushdthumb_url);
                                                }
                                                catch { }
                                                Img.MakeThumbnail(image_Urlori, plushdthumb_url, 400, 400, 102400, "HW");
                                            }

                                            // Image_url is then chosen from a 600x600 rectangle
                                            // version of img.jpg. A result at least 700 wide and
                                            // 300 high is thumbnailed to a "00.jpg" copy, which is
                                            // used. Otherwise the rectangle is deleted and made
                                            // once more, and if it is still too small or missing,
                                            // a "01.jpg" thumbnail of the downloaded file is used.
                                            // If the first rectangle is not written at all,
                                            // img.jpg is remade from the download with mode HW and
                                            // used.
                                            _changePicSize.ChangePicSizeRectangle(600, 600, image_Urlori, timestamp2);
                                            if (File.Exists(timestamp2))
                                            {
                                                // The stream is opened read-only, and both the image
                                                // and the stream are disposed before the file is
                                                // deleted inside this using block; while they are
                                                // open, the delete would fail on the open file.
                                                using (FileStream fs = new FileStream(timestamp2, FileMode.Open, FileAccess.Read))
                                                {
                                                    Image image = Image.FromStream(fs);
                                                    int width = image.Width;
                                                    int height = image.Height;
                                                    if (width >= 700 && height >= 300)
                                                    {
                                                        info.Image_url = timestamp2;
                                                        Img.MakeThumbnail(timestamp2, timestamp2.Replace(".jpg", "00.jpg"), 600, 600, 102400, "HW");
                                                        info.Image_url = timestamp2.Replace(".jpg", "00.jpg");
                                                        image.Dispose();
                                                        fs.Dispose();
                                                    }
                                                    else
                                                    {
                                                        image.Dispose();
                                                        fs.Dispose();
                                                        try
                                                        {
                                                            File.Delete(timestamp2);
                                                        }
                                                        catch
                                                        { }
                                                        _changePicSize.ChangePicSizeRectangle(600, 600, image_Urlori, timestamp2);
                                                        if (File.Exists(timestamp2))
                                                        {
                                                            using (FileStream fs1 = new FileStream(timestamp2, FileMode.Open, FileAccess.Read))
                                                            {
                                                                Image image1 = Image.FromStream(fs1);
                                                                int width1 = image1.Width;
                                                                int height1 = image1.Height;
                                                                if (width1 >= 700 && height1 >= 300)
                                                                {
                                                                    info.Image_url = timestamp2;
                                                                    Img.MakeThumbnail(timestamp2, timestamp2.Replace(".jpg", "00.jpg"), 600, 600, 102400, "HW");
                                                                    info.Image_url = timestamp2.Replace(".jpg", "00.jpg");
                                                                    image1.Dispose();
                                                                    fs1.Dispose();
                                                                }
                                                                else
                                                                {
                                                                    Img.MakeThumbnail(picCatchImg + timeStampCurrent + ".jpg", timestamp2.Replace(".jpg", "01.jpg"), 600, 600, 102400, "HW");
                                                                    info.Image_url = timestamp2.Replace(".jpg", "01.jpg");
                                                                    image1.Dispose();
                                                                    fs1.Dispose();
                                                                }
                                                            }

                                                        }
                                                        else
                                                        {
                                                            Img.MakeThumbnail(picCatchImg + timeStampCurrent + ".jpg", timestamp2.Replace(".jpg", "01.jpg"), 600, 600, 102400, "HW");
                                                            info.Image_url = timestamp2.Replace(".jpg", "01.jpg");
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                Img.MakeThumbnail(picCatchImg + timeStampCurrent + ".jpg", strplusimg, 600, 600, 102400, "HW");
                                                info.Image_url = strplusimg;
                                            }
                                            // Thumb_url copies the local main picture. For
                                            // shopType 0 the next step swaps only Image_url to the
                                            // remote address, so Thumb_url stays local when
                                            // downloads were on.
                                            info.Thumb_url = info.Image_url;
                                        }
                                    }
                                    // Shops of type 0 get the remote address of the chosen main
                                    // picture, whether or not a local copy was made.
                                    if (commonProperty.shopType == 0)
                                    {
                                        info.Image_url = list_smallimg[CatchLunboNum].Url;
                                    }
                                }
                                else
                                {
                                    Log.WriteLog("商品主图抓取失败");
                                }
                                ////////////////结束主图操作//////////////////////
                                //轮播图
                                List<Sp_img> list_Sp_img = new List<Sp_img>();
                                int list_Sp_img_num = 0;
                                int itempnum = 0;
                                // LunboPic setting: the value rdbnewDraw makes a 640 thumbnail
                                // with mode HW for each picture; other values choose the
                                // processing from the picture's shape below.
                                string bml = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "LunboPic", "");
                                Dictionary<string, string> catchPicDataLunbo = new Dictionary<string, string>();
                                for (int num = 0; num < 10; num++)
                                {
                                    Sp_img img = new Sp_img();
                                    string catchImgLunbo = "";
                                    if (ckbDownloadImg == "True" || commonProperty.shopType > 0)
                                    {
                                        // Pictures already downloaded by the main-image step, or
                                        // by an earlier pass, are taken from catchPicData instead
                                        // of being fetched again.
                                        if (catchPicData.ContainsKey(list_smallimg[num % (list_smallimg.Count)].Url))
                                        {
                                            catchImgLunbo = catchPicData[list_smallimg[num % (list_smallimg.Count)].Url];
                                        }
                                        else
                                        {
                                            string picCatchImg = AppConfig.CurrentDomainDirectory + "downloadPic\\";
                                            if (!string.IsNullOrEmpty(info.picPath))
                                            {
                                                picCatchImg = info.picPath + "\\";
                                            }
                                            string timeStampCurrent = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
                                            // A failed download skips this pass without counting
                                            // it, so the loop can run through all ten passes.
                                            bool IsGetImagelb = DoGetImage(list_smallimg[num % (list_smallimg.Count)].Url, picCatchImg + timeStampCurrent + ".jpg");
                                            if (!IsGetImagelb)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                catchPicData[list_smallimg[num % (list_smallimg.Count)].Url] = picCatchImg + timeStampCurrent + ".jpg";
                                                catchImgLunbo = picCatchImg + timeStampCurrent + ".jpg";
                                            }
                                        }
                                        // A picture whose lunbo.jpg already exists is skipped.
                                        // That happens for a wrapped-around picture that was
                                        // processed earlier through a branch that writes
                                        // lunbo.jpg, so such repeats add no entry; a large square
                                        // picture used as it is writes no lunbo.jpg and can
                                        // repeat.
                                        string strplus2 = catchImgLunbo.Replace(".jpg", "") + "lunbo.jpg";
                                        if (File.Exists(strplus2))
                                        {
                                            continue;
                                        }
                                        if (bml == "rdbnewDraw")
                                        {
                                            Img.MakeThumbnail(catchImgLunbo, strplus2, 640, 640, 102400, "HW");
                                            img.Url = strplus2;
                                        }
                                        else
                                        {
                                            // Square pictures larger than 480 on both sides and no
                                            // bigger than 1,024,000 bytes are used as downloaded;
                                            // other square pictures get a 480 thumbnail with mode
                                            // HW. Taller pictures get a 640 thumbnail with mode H
                                            // and wider ones mode W, written to lunbo.jpg before
                                            // the square step below.
                                            bool useOri = false;
                                            using (FileStream lbfs = new FileStream(catchImgLunbo, FileMode.Open, FileAccess.Read))
                                            {
                                                Image image = Image.FromStream(lbfs);
                                                int width2 = image.Width;
                                                int height2 = image.Height;
                                                if (height2 == width2) //如果高宽相同
                                                {
                                                    useOri = true;
                                                }
                                                else if (height2 > width2) //如果高大于宽
                                                {
                                                    Img.MakeThumbnail(catchImgLunbo, strplus2, 640, 640, 102400, "H");
                                                }
                                                else//如果高小于宽
                                                {
                                                    Img.MakeThumbnail(catchImgLunbo, strplus2, 640, 640, 102400, "W");
                                                }
                                            }
                                            if (useOri)
                                            {
                                                Image imgsrc1 = GetImg(catchImgLunbo);
                                                FileInfo filesize = new FileInfo(catchImgLunbo);
                                                if (imgsrc1 != null)    //如果原始图片是正方形
                                                {
                                                    if (imgsrc1.Width > 480 && imgsrc1.Height > 480 && filesize.Length <= 1024000)
                                                    {
                                                        img.Url = catchImgLunbo;
                                                    }
                                                    else
                                                    {
                                                        Img.MakeThumbnail(catchImgLunbo, strplus2, 480, 480, 102400, "HW");
                                                        img.Url = strplus2;
                                                    }
                                                    imgsrc1.Dispose();
                                                }
                                                else
                                                {
                                                    Img.MakeThumbnail(catchImgLunbo, strplus2, 480, 480, 102400, "HW");
                                                    img.Url = strplus2;
                                                }
                                                imgsrc1.Dispose();
                                            }
                                            else //如果原始图片非正方形
                                            {
                                                // Non-square pictures are turned into a square by
                                                // ChangePicSizeSquare in a new file. Pictures over
                                                // 640 on a side use their longer side as the square
                                                // size, for example 800 for 800x600, and a result of
                                                // 1,024,000 bytes or more is redone at 640 from
                                                // lunbo.jpg. Smaller pictures go to 640 from
                                                // lunbo.jpg directly.
                                                string picCatchImg = AppConfig.CurrentDomainDirectory + "downloadPic\\";
                                                if (!string.IsNullOrEmpty(info.picPath))
                                                {
                                                    picCatchImg = info.picPath + "\\";
                                                }
                                                string strplus3 = picCatchImg + DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6) + ".jpg";
                                                Image imgsrc = GetImg(catchImgLunbo);
                                                if (imgsrc != null)
                                                {
                                                    if (imgsrc.Width > 640 || imgsrc.Height > 640)
                                                    {
                                                        if (imgsrc.Height > imgsrc.Width)
                                                        {
                                                            _changePicSize.ChangePicSizeSquare(imgsrc.Height, catchImgLunbo, strplus3);
                                                        }
                                                        else
                                                        {
                                                            _changePicSize.ChangePicSizeSquare(imgsrc.Width, catchImgLunbo, strplus3);
                                                        }

                                                        FileInfo filesize = new FileInfo(strplus3);
                                                        if (filesize.Length >= 1024000)
                                                        {
                                                            _changePicSize.ChangePicSizeSquare(640, strplus2, strplus3);
                                                        }
                                                        imgsrc.Dispose();
                                                    }
                                                    else
                                                    {
                                                        _changePicSize.ChangePicSizeSquare(640, strplus2, strplus3);
                                                    }
                                                }
                                                else
                                                {
                                                    _changePicSize.ChangePicSizeSquare(640, strplus2, strplus3);
                                                }
                                                // The square file is used when it is at least
                                                // 400x400; otherwise, or when no square file was
                                                // written, a 640 CompressJpeg copy of the download
                                                // replaces lunbo.jpg and is used.
                                                if (File.Exists(strplus3))
                                                {
                                                    using (FileStream fs1 = new FileStream(strplus3, FileMode.Open, FileAccess.Read))
                                                    {
                                                        Image image1 = Image.FromStream(fs1);
                                                        int wi1 = image1.Width;
                                                        int hg = image1.Height;
                                                        if (wi1 >= 400 && hg >= 400)
                                                        {
                                                            img.Url = strplus3;
                                                        }
                                                        else
                                                        {
                                                            Img.CompressJpeg(catchImgLunbo, strplus2, 640, 640, 102400, out aa, 0);
                                                            img.Url = strplus2;
                                                        }
                                                        catchPicDataLunbo[strplus2] = img.Url;
                                                    }
                                                }
                                                else
                                                {
                                                    Img.CompressJpeg(catchImgLunbo, strplus2, 640, 640, 102400, out aa, 0);
                                                    img.Url = strplus2;
                                                    catchPicDataLunbo[strplus2] = img.Url;
                                                }

                                            }
                                        }
                                        // Width and height are read back from the chosen file, and
                                        // a null image from GetImg gives 640x640.
                                        Image imgg = GetImg(img.Url);
                                        if (imgg != null)
                                        {
                                            img.Width = imgg.Width;
                                            img.Height = imgg.Height;
                                            imgg.Dispose();
                                        }
                                        else
                                        {
                                            img.Width = 640;
                                            img.Height = 640;
                                        }
                                    }
                                    // For shopType 0 the entry points at the remote picture. Its
                                    // size is the one measured locally, or is not filled when
                                    // pictures were not downloaded.
                                    if (commonProperty.shopType == 0)
                                    {
                                        img.Url = list_smallimg[num % (list_smallimg.Count)].Url;
                                    }
                                    img.Type = "1";
                                    list_Sp_img.Add(img);
                                    list_Sp_img_num++;
                                    // Stopping rule: with one picture the loop ends after 3
                                    // entries; otherwise it ends when it wraps back to the first
                                    // picture once at least 3 entries exist. With no skipped
                                    // passes, two pictures give 1, 2, 1; four give 1, 2, 3, 4, 1;
                                    // and twelve give the first ten.
                                    if (list_smallimg.Count == 1)
                                    {
                                        if (list_Sp_img_num >= 3)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (num % (list_smallimg.Count) == 0 && list_Sp_img_num >= 3)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                }
                                //////展示图片
                                if (CatchLunboNum != 0 && list_Sp_img.Count > CatchLunboNum)
                                {
                                    List<Sp_img> list_Sp_img2 = new List<Sp_img>();
                                    list_Sp_img2.Add(list_Sp_img[CatchLunboNum]);
                                    for (int s = 0; s < list_Sp_img.Count; s++)
                                    {
                                        if (CatchLunboNum != s)
                                        {
                                            list_Sp_img2.Add(list_Sp_img[s]);
                                        }
                                    }
                                    list_Sp_img.Clear();
                                    list_Sp_img = list_Sp_img2;
                                }
                                //商品详情
                                bool ali_ifpicorcontent = false;
                                // 详情图片
                                if (!String.IsNullOrEmpty(itemdata.SpContent))
                                {
                                    string ali_CatchImgString = itemdata.SpContent;
                                    //阿里的开关
                                    bool rdbImgCatch = false;
                                    string rdbpic = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "XiangqingPic", "");
                                    if (rdbpic == "Pic")
                                    {
                                        rdbImgCatch = true;
                                    }
                                    if (!rdbImgCatch)
                                    {
                                        // CatchCutImgNum removes the first N img tags before
                                        // rendering, including a surrounding paragraph that holds
                                        // only the tag. When the content has fewer than N tags,
                                        // none are removed. Removal uses Replace, so other copies
                                        // of the same tag text go as well.
                                        int num1 = 0;
                                        string CatchImgNum = ToolServer.ConfigData.GetUserConfig("PddCatch", "CatchCutImgNum", "CatchCutImgNum", "");
                                        if (string.IsNullOrEmpty(CatchImgNum))
                                        {
                                            num1 = 0;
                                        }
                                        else
                                        {
                                            num1 = DataConvert.ToInt(CatchImgNum);
                                        }
                                        if (num1 != 0)    //根据插件剪切图片
                                        {
                                            Regex rg = new Regex("(?is)<p>[^>]*?<img[^>]*?>[^>]*?</p>|<img[^>]*?>");
                                            MatchCollection col = rg.Matches(ali_CatchImgString); //集合类型 
                                            if (col.Count >= num1)
                                            {
                                                for (int jj = 0; jj < num1; jj++)
                                                {
                                                    ali_CatchImgString = ali_CatchImgString.Replace(col[jj].Value, "");
                                                }
                                            }
                                        }
                                        //抠图比截取图片大的图加入队列
                                        string picCatch = AppConfig.CurrentDomainDirectory + "downloadPic\\";
                                        if (!string.IsNullOrEmpty(info.picPath))
                                        {
                                            picCatch = info.picPath + "\\";
                                        }
                                        string timeStampxiangqing1 = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
                                        string xiangqingImg1 = picCatch + timeStampxiangqing1 + ".jpg";
                                        // WriteBmp reads the list as output path, HTML and width.
                                        // With three entries it renders at the given width of 800
                                        // and takes the height from the content.
                                        IList<string> listImg = new List<string>();
                                        listImg.Add(xiangqingImg1);
                                        listImg.Add(ali_CatchImgString);
                                        listImg.Add("800");
                                        // Rendering runs on a separate STA thread and this call
                                        // waits for it. A missing output file afterwards means
                                        // rendering failed, and the tag-reading path is used
                                        // instead.
                                        this.RunWithSingleThread(listImg);
                                        if (File.Exists(xiangqingImg1))
                                        {
                                            string timeStampxiangqing = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
                                            string xiangqingImg = picCatch + timeStampxiangqing + ".jpg";
                                            int count2 = 0;
                                            // The rendered page is cut into pieces by
                                            // PDDCatchCompressJpeg with 800 and 1400 and the given
                                            // byte limit. Up to 20 pieces are added, each with
                                            // width 800 and its own height.
                                            List<string> imgCount = Img.PDDCatchCompressJpeg(xiangqingImg1, xiangqingImg, 800, 1400, 2048000, out count2, 0);
                                            if (imgCount != null && imgCount.Count > 0)
                                            {
                                                ali_ifpicorcontent = true;
                                                for (int p = 0; p < imgCount.Count; p++)
                                                {
                                                    if (p > 19)
                                                    {
                                                        break;
                                                    }
                                                    Sp_img spimg1 = new Sp_img();
                                                    spimg1.Url = imgCount[p];
                                                    Bitmap bitmap = new Bitmap(spimg1.Url);
                                                    if (bitmap != null)
                                                    {
                                                        spimg1.Width = 800;
                                                        spimg1.Height = bitmap.Height;
                                                        spimg1.Type = "1";
                                                        list_Sp_img.Add(spimg1);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // An empty cut result, like a missing rendered file
                                                // in the branch below, switches to the tag-reading
                                                // path.
                                                rdbImgCatch = true;

                                            }
                                        }
                                        else
                                        {
                                            rdbImgCatch = true;
                                        }
                                    }
                                    if (rdbImgCatch)
                                    {

                                        // Minimum detail picture size, 300x300 by default, read
                                        // from CatchImgWidth and CatchImgHeight; pictures below it
                                        // in either direction are dropped in the steps below.
                                        int ImgWidth = 300;
                                        int ImgHeight = 300;
                                        string CatchImgWidthValue = ToolServer.ConfigData.GetUserConfig("PddCatch", "CatchImgWidth", "CatchImgWidth", "");
                                        if (string.IsNullOrEmpty(CatchImgWidthValue))
                                        {
                                            ImgWidth = 300;
                                        }
                                        else
                                        {
                                            ImgWidth = DataConvert.ToInt(CatchImgWidthValue);
                                        }
                                        string CatchImgHeightValue = ToolServer.ConfigData.GetUserConfig("PddCatch", "CatchImgHeight", "CatchImgHeight", "");
                                        if (string.IsNullOrEmpty(CatchImgHeightValue))
                                        {
                                            ImgHeight = 300;
                                        }
                                        else
                                        {
                                            ImgHeight = DataConvert.ToInt(CatchImgHeightValue);
                                        }
                                        //正则表达式匹配图片地址
                                        Regex rg = new Regex("(?is)<p>[^>]*?<img[^>]*?>[^>]*?</p>|<img[^>]*?>");
                                        MatchCollection col = rg.Matches(ali_CatchImgString); //集合类型 
                                        // With no img tags at all, ali_ifpicorcontent stays false
                                        // and the big-picture fallback further down builds the
                                        // detail entries.
                                        if (col.Count >= 1)
                                        {
                                            ali_ifpicorcontent = true;
                                            itempnum = 0;
                                            // With CatchXQPicNum enabled, the loop stops at the
                                            // first tag reached after 19 pictures have been added
                                            // by this path; itempnum was reset just above for this
                                            // count.
                                            string strCatchImageNum = ToolServer.ConfigData.GetUserConfig("PddCatch", "CatchXQPicNum", "CatchXQPicNum", "");
                                            for (int w = 0; w < col.Count; w++)
                                            {
                                                if (DataConvert.ToBoolean(strCatchImageNum) && itempnum >= 19 || w >= col.Count)    //不可大于20
                                                {
                                                    break;
                                                }
                                                Sp_img spimg = new Sp_img();
                                                string xiangqingImg = "";
                                                // Each src="..." attribute is cut down to the text
                                                // between its quotes. Trim('"') drops the closing
                                                // quote, the substring from the first quote with
                                                // that quote trimmed leaves the address, and a
                                                // further quote, if any, ends it. Addresses shorter
                                                // than 20 characters are ignored.
                                                Regex reg = new Regex(@"src=""[^ ](.*?)""");
                                                MatchCollection mccount = reg.Matches(col[w].Value);
                                                if (mccount.Count > 0)
                                                {
                                                    for (int c = 0; c < mccount.Count; c++)
                                                    {
                                                        if (mccount[c].Value.IndexOf("src") >= 0)
                                                        {
                                                            string srcValue = mccount[c].Value.Substring(mccount[c].Value.IndexOf("src")).Trim('"');
                                                            if (srcValue.LastIndexOf("\"") > 0)
                                                            {
                                                                srcValue = srcValue.Substring(srcValue.IndexOf("\"")).Trim('"');
                                                                if (srcValue.LastIndexOf("\"") > 0)
                                                                {
                                                                    xiangqingImg = srcValue.Substring(0, srcValue.IndexOf("\""));
                                                                }
                                                                else
                                                                {
                                                                    xiangqingImg = srcValue;
                                                                }
                                                            }
                                                        }
                                                        if (!string.IsNullOrEmpty(xiangqingImg) && xiangqingImg.Length >= 20)
                                                        {
                                                            string xiangqingpic = "";
                                                            // An address already in catchPicData is not added
                                                            // again, which drops repeated pictures within the
                                                            // description; only its local file, if any, is
                                                            // processed further below.
                                                            if (catchPicData.ContainsKey(xiangqingImg))
                                                            {
                                                                xiangqingpic = catchPicData[xiangqingImg];
                                                            }
                                                            else
                                                            {
                                                                // With local handling, the picture is downloaded and
                                                                // measured first. A failed download, an unreadable
                                                                // file or a picture below the minimum size skips the
                                                                // address, and an undersized file is deleted. A kept
                                                                // file is recorded in catchPicData under its
                                                                // address.
                                                                if (ckbDownloadImg == "True" || commonProperty.shopType > 0)
                                                                {
                                                                    string picDetail = AppConfig.CurrentDomainDirectory + "downloadPic\\";
                                                                    if (!string.IsNullOrEmpty(info.picPath))
                                                                    {
                                                                        picDetail = info.picPath + "\\";
                                                                    }
                                                                    string detailTimeStampCurrent = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
                                                                    bool testimg = DoGetImage(xiangqingImg, picDetail + detailTimeStampCurrent + ".jpg");
                                                                    if (!testimg)
                                                                    {
                                                                        continue;
                                                                    }
                                                                    Image getimgPhoto = ReadImageFile(picDetail + detailTimeStampCurrent + ".jpg");//获得详情图大小
                                                                    if (getimgPhoto == null)
                                                                    {
                                                                        continue;
                                                                    }
                                                                    if (getimgPhoto.Width < ImgWidth || getimgPhoto.Height < ImgHeight)
                                                                    {
                                                                        if (!File.Exists(picDetail + detailTimeStampCurrent + ".jpg"))
                                                                        {
                                                                            continue;
                                                                        }
                                                                        try
                                                                        {
                                                                            File.Delete(picDetail + detailTimeStampCurrent + ".jpg");
                                                                            continue;
                                                                        }
                                                                        catch
                                                                        {
                                                                            continue;
                                                                        }
                                                                    }
                                                                    catchPicData[xiangqingImg] = picDetail + detailTimeStampCurrent + ".jpg";
                                                                    xiangqingpic = picDetail + detailTimeStampCurrent + ".jpg";
                                                                    spimg.Url = xiangqingpic;
                                                                }
                                                                // The picture is then checked remotely by
                                                                // GetImageSize with a 200 ms timeout, with
                                                                // protocol-relative addresses given an http: scheme.
                                                                // Only a picture that loads in time and meets the
                                                                // minimum is added, so a locally kept file can still
                                                                // be left out. Shop type 2 uses the local file;
                                                                // other shop types use the remote address and clear
                                                                // the local path, which also skips the processing
                                                                // step below.
                                                                if (GetImageSize(xiangqingImg.StartsWith("//") ? "http:" + xiangqingImg : xiangqingImg, ImgWidth, ImgHeight))
                                                                {
                                                                    if (xiangqingImg.StartsWith("//"))
                                                                    {
                                                                        xiangqingImg = "http:" + xiangqingImg;
                                                                    }
                                                                    if (commonProperty.shopType == 2)
                                                                    {
                                                                        catchPicData[xiangqingImg] = xiangqingpic;
                                                                        spimg.Url = xiangqingpic;
                                                                    }
                                                                    else
                                                                    {
                                                                        xiangqingpic = "";
                                                                        catchPicData[xiangqingImg] = xiangqingImg;
                                                                        spimg.Url = xiangqingImg;
                                                                    }
                                                                    spimg.Type = "1";
                                                                    spimg.Width = 0;
                                                                    spimg.Height = 0;
                                                                    list_Sp_img.Add(spimg);
                                                                    itempnum++;
                                                                }
                                                            }
                                                            // A local detail picture is processed when it is
                                                            // 1500 high or more, narrower than 480, wider than
                                                            // 1200, or at least 1,024,000 bytes. A tall picture
                                                            // wider than 480 and narrower than 1200 is cut into
                                                            // 1400-high pieces at its own width. Anything else
                                                            // gets a 640-wide xiangqing.jpg thumbnail with mode
                                                            // W, which is cut at 640 when it is still 1500 or
                                                            // more high.
                                                            if (ckbDownloadImg == "True" || commonProperty.shopType > 0)
                                                            {
                                                                string xiangqingThumb = xiangqingpic.Replace(".jpg", "") + "xiangqing.jpg";
                                                                if (File.Exists(xiangqingpic))
                                                                {
                                                                    Image detailImage = GetImg(xiangqingpic);
                                                                    FileInfo detailFile = new FileInfo(xiangqingpic);
                                                                    if (detailImage.Height >= 1500 || detailImage.Width < 480 || detailImage.Width > 1200 || detailFile.Length >= 1024000)
                                                                    {
                                                                        if (detailImage.Height >= 1500 && detailImage.Width > 480 && detailImage.Width < 1200)
                                                                        {
                                                                            //长图按原宽度切分
                                                                            int splitCount = 0;
                                                                            Img.PDDCatchCompressJpeg(xiangqingpic, xiangqingpic.Replace(".jpg", "xiangqingfenge.jpg"), detailImage.Width, 1400, 2048000, out splitCount, 0);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (!File.Exists(xiangqingThumb))
                                                                            {
                                                                                Img.MakeThumbnail(xiangqingpic, xiangqingThumb, 640, 640, 102400, "W");
                                                                            }
                                                                            Bitmap thumbBitmap = new Bitmap(xiangqingThumb);
                                                                            if (thumbBitmap.Height >= 1500)
                                                                            {
                                                                                int splitCount = 0;
                                                                                Img.PDDCatchCompressJpeg(xiangqingThumb, xiangqingThumb.Replace(".jpg", "xiangqingfenge.jpg"), 640, 1400, 2048000, out splitCount, 0);
                                                                            }
                                                                        }
                                                                    }
                                                                    detailImage.Dispose();
                                                                }
                                                            }
                                                        }

                                                    }
                                                }

                                            }
                                        }

                                    }
                                }
                                //////如果没有详情图，大图拼接
                                if (!ali_ifpicorcontent)
                                {
                                    for (int num = 0; num < 20; num++)
                                    {
                                        Sp_img img = new Sp_img();
                                        string catchImgLunbo = "";
                                        if (catchPicData.ContainsKey(list_smallimg[num % (list_smallimg.Count)].Url))
                                        {
                                            catchImgLunbo = catchPicData[list_smallimg[num % (list_smallimg.Count)].Url];
                                        }
                                        else
                                        {
                                            string picUrlDetail = AppConfig.CurrentDomainDirectory + "downloadPic\\";
                                            if (!string.IsNullOrEmpty(info.picPath))
                                            {
                                                picUrlDetail = info.picPath + "\\";
                                            }
                                            string timeStampdetaillu = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
                                            bool IsGetImageddetail = DoGetImage(list_smallimg[num % (list_smallimg.Count)].Url, picUrlDetail + timeStampdetaillu + ".jpg");
                                            if (!IsGetImageddetail)
                                            {
                                                continue;
                                            }
                                            catchImgLunbo = picUrlDetail + timeStampdetaillu + ".jpg";
                                        }
                                        string strdetail = catchImgLunbo.Replace(".jpg", "") + "xiangqing.jpg";
                                        if (!File.Exists(strdetail))
                                        {
                                            Img.CompressJpeg(catchImgLunbo, strdetail, 640, 960, 102400, out aa, 0);
                                        }
                                        img.Url = strdetail;
                                        img.Width = 640;

                                        Bitmap bitmap = new Bitmap(img.Url);

                                        if (bitmap != null)
                                        {
                                            img.Height = bitmap.Height;
                                            img.Type = "1";
                                            list_Sp_img.Add(img);
                                            itempnum++;
                                            // Stops when the loop wraps to the first picture with
                                            // at least 3 entries, after at most 20 passes.
                                            // Example: one picture gives three entries that reuse
                                            // the same xiangqing.jpg, because the file is made
                                            // only once.
                                            if (num % (list_smallimg.Count) == 0 && itempnum >= 3)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                }

                                ///sku写进队列
                                string strlimitCount = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "skuSpec", "");
                                bool isspecimg = true;
                                if (string.IsNullOrEmpty(strlimitCount) || strlimitCount == "480")
                                {
                                    isspecimg = true;
                                }
                                else if (strlimitCount == "200")
                                {
                                    isspecimg = false;
                                }
                                List<Sp_sku> list_sku = new List<Sp_sku>();
                                string skuurls = "";
                                if (itemdata.SkuProps != null)
                                {
                                    // Maps each property value name to its picture: a local
                                    // sku.jpg when pictures are handled locally, replaced by the
                                    // remote address for shopType 0. A name repeated across
                                    // properties keeps the picture of the last one.
                                    Dictionary<string, string> skuimgdetail = new Dictionary<string, string>();
                                    foreach (SkuProp s in itemdata.SkuProps)
                                    {
                                        foreach (Values v in s.Value)
                                        {
                                            if (!String.IsNullOrEmpty(v.ImageUrl))
                                            {
                                                string skuimgUrl = AppConfig.CurrentDomainDirectory + "downloadPic\\";
                                                if (!string.IsNullOrEmpty(info.picPath))
                                                {
                                                    skuimgUrl = info.picPath + "\\";
                                                }
                                                //绘制天猫SKU图片
                                                if (ckbDownloadImg == "True" || commonProperty.shopType > 0)
                                                {
                                                    string skuimgtimeStamp = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6);
                                                    DoGetImage(v.ImageUrl, skuimgUrl + skuimgtimeStamp + ".jpg");
                                                    string sku_img = (skuimgUrl + skuimgtimeStamp + ".jpg").Replace(".jpg", "") + "sku.jpg";/////img.jpg
                                                    if (!File.Exists(sku_img))
                                                    {
                                                        if (!isspecimg)    //是否尺寸
                                                        {
                                                            Img.CompressJpeg(skuimgUrl + skuimgtimeStamp + ".jpg", sku_img, 200, 200, 32768, out aa, 0);
                                                        }
                                                        else
                                                        {
                                                            Img.MakeThumbnail(skuimgUrl + skuimgtimeStamp + ".jpg", sku_img, 480, 480, 102400, "HW");
                                                        }
                                                        skuimgdetail[v.Name] = sku_img;
                                                    }
                                                }
                                                if (commonProperty.shopType == 0)
                                                {
                                                    skuimgdetail[v.Name] = v.ImageUrl;
                                                }
                                            }
                                        }
                                    }
                                    // Lowest team price among matched SKUs so far. It also prices
                                    // SKUs that have no stock record, so those get the minimum of
                                    // the SKUs matched before them. Example: team prices 0, 8, 5
                                    // in that order give 0, 8, then 5, because a minimum of zero
                                    // is replaced by the next price.
                                    decimal Minprice = 0;
                                    // With one property, each value finds its SKU record by exact
                                    // match against the "&gt;"-separated parts of the map key.
                                    if (itemdata.SkuProps.Count == 1)  //SKU 属性等于1时
                                    {
                                        SkuProp skuprop = itemdata.SkuProps[0];
                                        foreach (Values v in skuprop.Value)
                                        {
                                            bool findKey = false;
                                            SkuMap skumap = null;
                                            // Because break leaves only the loop over key parts,
                                            // the scan goes on through later keys, and the last
                                            // key containing the name wins.
                                            foreach (string str_sku in itemdata.SkuMap.Keys)
                                            {

                                                string[] skuNamearray = (str_sku.Replace("&gt;", ">")).Split('>');
                                                {
                                                    foreach (string arr in skuNamearray)
                                                    {
                                                        if (arr == v.Name)
                                                        {
                                                            skumap = itemdata.SkuMap[str_sku];
                                                            findKey = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            if (findKey && skumap != null)
                                            {
                                                Sp_sku spsku = new Sp_sku();
                                                spsku.Is_onsale = "1";
                                                spsku.Id = 0;
                                                spsku.Limit_quantity = "0";
                                                spsku.Quantity_delta = DataConvert.ToString(skumap.CanBookCount);
                                                // Team price (Multi_price) applies the team-price
                                                // operator and amount to the SKU price, or to the
                                                // item price when the SKU has none. The single price
                                                // then applies its own operator to the team price,
                                                // not to the source price. Example: source 10, team
                                                // "+" 2 and single "*" 1.1 give 12 and 13.2 (13 with
                                                // RoundYuan).
                                                spsku.Multi_price = DataConvert.ToString(GetPrice(DataConvert.ToDecimal(skumap.Price == null ? itemdata.Price : skumap.Price), ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULteamPrice", ""), DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "teamPriceStr", ""))));
                                                spsku.Price = DataConvert.ToString(GetPrice(DataConvert.ToDecimal(spsku.Multi_price), ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULsinglePrice", ""), DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "singlePriceStr", ""))));
                                                spsku.out_sku_sn = skumap.SkuId;
                                                spsku.specId = skumap.SpecId;
                                                // SSFX items also record the source SKU id, its
                                                // stock and a source name built as "-1:-2:" followed
                                                // by the property name and the value name.
                                                if (isFromSSFX)
                                                {
                                                    spsku.specId = skumap.SpecId;
                                                    spsku.FromSkuId = skumap.SkuId;
                                                    spsku.FromSkuNum = DataConvert.ToInt(skumap.CanBookCount);
                                                    spsku.FromSkuName = "-1:-2:" + skuprop.prop + ":" + v.Name;
                                                    spsku.FromSkuShowName = v.Name;
                                                }
                                                List<string> skupicName = new List<string>();
                                                if (Minprice == 0 || Minprice > DataConvert.ToDecimal(spsku.Multi_price) && DataConvert.ToDecimal(spsku.Multi_price) != 0)
                                                {
                                                    Minprice = DataConvert.ToDecimal(spsku.Multi_price);
                                                }
                                                string str = skuprop.prop + ":" + v.Name;
                                                skupicName.Add(v.Name);
                                                spsku.Spec = str;
                                                // The SKU picture is looked up by value name;
                                                // without one, the main Image_url is used when it is
                                                // set.
                                                foreach (string s in skuimgdetail.Keys)
                                                {

                                                    if (skupicName.Contains(s))
                                                    {
                                                        spsku.Thumb_url = skuimgdetail[s];
                                                        break;
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(spsku.Thumb_url) && !string.IsNullOrEmpty(info.Image_url))
                                                {
                                                    spsku.Thumb_url = info.Image_url;
                                                }
                                                // A SKU whose spec text equals one already in the
                                                // list is dropped, so repeated value names under one
                                                // property give a single SKU.
                                                bool isaddspec = true;
                                                foreach (Sp_sku skux in list_sku)
                                                {
                                                    if (skux.Spec == spsku.Spec)
                                                    {
                                                        isaddspec = false;
                                                    }
                                                }
                                                if (isaddspec)
                                                {
                                                    list_sku.Add(spsku);
                                                }
                                                continue;
                                            }
                                            else
                                            {
                                                Sp_sku spsku = new Sp_sku();
                                                spsku.Is_onsale = "2";
                                                spsku.Id = 0;
                                                spsku.Limit_quantity = "0";
                                                spsku.Quantity_delta = "0";
                                                spsku.Multi_price = DataConvert.ToString(Minprice);
                                                spsku.Price = DataConvert.ToString(GetPrice(DataConvert.ToDecimal(spsku.Multi_price), ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULsinglePrice", ""), DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "singlePriceStr", ""))));//单买价
                                                List<string> skupicName = new List<string>();
                                                string str = "";
                                                str += skuprop.prop + ":" + Shopee.ZhuliItem.Common.PDDZhuliUtil.GetSellProName(v.Name) + ";";
                                                skupicName.Add(v.Name);
                                                spsku.Spec = str.Trim(';');
                                                foreach (string s in skuimgdetail.Keys)
                                                {

                                                    if (skupicName.Contains(s))
                                                    {
                                                        spsku.Thumb_url = skuimgdetail[s];
                                                        break;
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(spsku.Thumb_url))
                                                {
                                                    spsku.Thumb_url = skuurls;
                                                }
                                                list_sku.Add(spsku);
                                            }

                                        }
                                    }
                                    else if (itemdata.SkuProps.Count >= 2)  //SKU 属性大于等于2时
                                    {
                                        // Only the first two properties are combined. The property
                                        // whose name contains the txbCatchSpecFirst text moves
                                        // first when that text is set; otherwise a second property
                                        // whose name contains the word for color (颜色) moves first.
                                        // The first property then leads the spec text.
                                        string strspecxiaotu = ToolServer.ConfigData.GetUserConfig("PddCatch", "txbCatchSpecFirst", "txbCatchSpecFirst", "");
                                        SkuProp skuprop1 = itemdata.SkuProps[0];   //第一个属性
                                        SkuProp skuprop2 = itemdata.SkuProps[1];  //第二个属性
                                        if (!string.IsNullOrEmpty(strspecxiaotu.Trim()))
                                        {
                                            if (skuprop2.prop.IndexOf(strspecxiaotu) >= 0)
                                            {
                                                SkuProp sku3 = skuprop1;
                                                skuprop1 = skuprop2;
                                                skuprop2 = sku3;
                                            }
                                        }
                                        else
                                        {
                                            if (skuprop2.prop.IndexOf("颜色") >= 0)
                                            {
                                                SkuProp sku3 = skuprop1;
                                                skuprop1 = skuprop2;
                                                skuprop2 = sku3;
                                            }
                                        }
                                        foreach (Values v in skuprop1.Value)
                                        {
                                            foreach (Values v2 in skuprop2.Value)
                                            {
                                                bool findKey = false;
                                                SkuMap skumap = null;
                                                // A record matches when the parts of its key include
                                                // both value names, in either order. Here break
                                                // leaves the key loop, so the first matching key
                                                // wins.
                                                foreach (string str_sku in itemdata.SkuMap.Keys)
                                                {
                                                    List<string> listValue = new List<string>();
                                                    string[] skuNamearray = (str_sku.Replace("&gt;", ">")).Split('>');
                                                    foreach (string arr in skuNamearray)
                                                    {
                                                        listValue.Add(arr);
                                                    }

                                                    if (listValue.Contains(v.Name) && listValue.Contains(v2.Name))
                                                    {
                                                        skumap = itemdata.SkuMap[str_sku];
                                                        findKey = true;
                                                        break;
                                                    }
                                                }

                                                if (findKey && skumap != null)
                                                {
                                                    Sp_sku spsku = new Sp_sku();
                                                    spsku.Is_onsale = "1";
                                                    spsku.Id = 0;
                                                    spsku.Limit_quantity = "0";
                                                    spsku.Quantity_delta = DataConvert.ToString(skumap.CanBookCount);
                                                    spsku.Multi_price = DataConvert.ToString(GetPrice(DataConvert.ToDecimal(skumap.Price == null ? itemdata.Price : skumap.Price), ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULteamPrice", ""), DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "teamPriceStr", ""))));
                                                    spsku.Price = DataConvert.ToString(GetPrice(DataConvert.ToDecimal(spsku.Multi_price), ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULsinglePrice", ""), DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "singlePriceStr", ""))));
                                                    spsku.out_sku_sn = skumap.SkuId;
                                                    if (isFromSSFX)
                                                    {
                                                        spsku.specId = skumap.SpecId;
                                                        spsku.FromSkuId = skumap.SkuId;
                                                        spsku.FromSkuNum = DataConvert.ToInt(skumap.CanBookCount);
                                                        // For SSFX the source name joins both parts,
                                                        // "-1:-2:" with the first property and value and
                                                        // ";-3:-4:" with the second, and the shown name is
                                                        // the two value names joined by "|".
                                                        spsku.FromSkuName = "-1:-2:" + skuprop1.prop + ":" + v.Name + ";-3:-4:" + skuprop2.prop + ":" + v2.Name;
                                                        spsku.FromSkuShowName = v.Name + "|" + v2.Name;
                                                    }
                                                    List<string> skupicName = new List<string>();
                                                    if (Minprice == 0 || Minprice > DataConvert.ToDecimal(spsku.Multi_price) && DataConvert.ToDecimal(spsku.Multi_price) != 0)
                                                    {
                                                        Minprice = DataConvert.ToDecimal(spsku.Multi_price);
                                                    }
                                                    // With ckbCatchSpecFirst, the spec names only the
                                                    // first property, so combinations sharing a first
                                                    // value have the same spec and the duplicate check
                                                    // keeps the first matched one. Example: red/M, red/L
                                                    // and blue/M give two SKUs, red (from red/M) and
                                                    // blue.
                                                    bool ckbCatchSpecFirst = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PddCatch", "ckbCatchSpecFirst", "ckbCatchSpecFirst", ""));
                                                    if (ckbCatchSpecFirst)
                                                    {
                                                        string str = skuprop1.prop + ":" + v.Name;
                                                        skupicName.Add(v.Name);
                                                        spsku.Spec = str;
                                                    }
                                                    else
                                                    {
                                                        string str = skuprop1.prop + ":" + v.Name + ";" + skuprop2.prop + ":" + v2.Name;
                                                        skupicName.Add(v.Name);
                                                        skupicName.Add(v2.Name);
                                                        spsku.Spec = str;
                                                    }
                                                    foreach (string s in skuimgdetail.Keys)
                                                    {

                                                        if (skupicName.Contains(s))
                                                        {
                                                            spsku.Thumb_url = skuimgdetail[s];
                                                            break;
                                                        }
                                                    }
                                                    if (string.IsNullOrEmpty(spsku.Thumb_url) && !string.IsNullOrEmpty(info.Image_url))
                                                    {
                                                        spsku.Thumb_url = skuurls;
                                                    }
                                                    bool isaddspec = true;
                                                    foreach (Sp_sku skux in list_sku)
                                                    {
                                                        if (skux.Spec == spsku.Spec)
                                                        {
                                                            isaddspec = false;
                                                        }
                                                    }
                                                    if (isaddspec)
                                                    {
                                                        list_sku.Add(spsku);
                                                    }
                                                    continue;
                                                }
                                                else
                                                {
                                                    // A combination with no stock record takes the
                                                    // CatchitemNum setting as its stock and is on sale
                                                    // only when updateItem is true; its price is the
                                                    // Minprice so far.
                                                    int CatchitemNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "CatchitemNum", "CatchitemNum", ""));
                                                    string updateitem = ToolServer.ConfigData.GetUserConfig("PddCatch", "updateItem", "updateItem", "");
                                                    Sp_sku spsku = new Sp_sku();
                                                    if (DataConvert.ToBoolean(updateitem))
                                                    {
                                                        spsku.Is_onsale = "1";
                                                    }
                                                    else
                                                    {
                                                        spsku.Is_onsale = "2";
                                                    }
                                                    spsku.Id = 0;
                                                    spsku.Limit_quantity = "0";
                                                    spsku.Quantity_delta = DataConvert.ToString(CatchitemNum);
                                                    spsku.Multi_price = DataConvert.ToString(Minprice);
                                                    spsku.Price = DataConvert.ToString(GetPrice(DataConvert.ToDecimal(spsku.Multi_price), ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULsinglePrice", ""), DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "singlePriceStr", ""))));//单买价
                                                    List<string> skupicName = new List<string>();
                                                    string str = "";
                                                    str += skuprop1.prop + ":" + Shopee.ZhuliItem.Common.PDDZhuliUtil.GetSellProName(v.Name) + ";";
                                                    str += skuprop2.prop + ":" + Shopee.ZhuliItem.Common.PDDZhuliUtil.GetSellProName(v2.Name) + ";";
                                                    skupicName.Add(v.Name);
                                                    skupicName.Add(v2.Name);
                                                    spsku.Spec = str.Trim(';');
                                                    foreach (string s in skuimgdetail.Keys)
                                                    {

                                                        if (skupicName.Contains(s))
                                                        {
                                                            spsku.Thumb_url = skuimgdetail[s];
                                                            break;
                                                        }
                                                    }
                                                    if (string.IsNullOrEmpty(spsku.Thumb_url))
                                                    {
                                                        spsku.Thumb_url = skuurls;
                                                    }
                                                    bool isaddspec = true;
                                                    foreach (Sp_sku skux in list_sku)
                                                    {
                                                        if (skux.Spec == spsku.Spec)
                                                        {
                                                            isaddspec = false;
                                                        }
                                                    }
                                                    if (isaddspec)
                                                    {
                                                        list_sku.Add(spsku);
                                                    }
                                                    continue;
                                                }
                                            }

                                        }
                                        //将颜色放第一位
                                        foreach (Sp_sku sp in list_sku)
                                        {
                                            if (sp.Spec.IndexOf(skuprop1.prop) != 0)
                                            {
                                                string[] arrsku = sp.Spec.Split(';');
                                                if (arrsku.Length == 2)
                                                {
                                                    sp.Spec = arrsku[1] + ";" + arrsku[0];
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //抓取不到SKU属性的情况下
                                    Sp_sku spsku = new Sp_sku();
                                    spsku.Is_onsale = "1";
                                    spsku.Id = 0;
                                    spsku.Limit_quantity = "0";
                                    if (DataConvert.ToInt(itemdata.CanBookedAmount) != 0)
                                    {
                                        spsku.Quantity_delta = DataConvert.ToString(itemdata.CanBookedAmount);
                                    }
                                    else
                                    {
                                        spsku.Quantity_delta = "1000";
                                    }
                                    spsku.Multi_price = DataConvert.ToString(GetPrice(DataConvert.ToDecimal(itemdata.Price), ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULteamPrice", ""), DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "teamPriceStr", ""))));
                                    spsku.Price = DataConvert.ToString(GetPrice(DataConvert.ToDecimal(spsku.Multi_price), ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULsinglePrice", ""), DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "singlePriceStr", ""))));
                                    spsku.Thumb_url = skuurls;
                                    list_sku.Add(spsku);
                                }
                                //价格的操作
                                decimal max_price = 0;
                                foreach (Sp_sku sku in list_sku)
                                {
                                    if (DataConvert.ToDecimal(sku.Multi_price) > max_price)
                                    {
                                        max_price = DataConvert.ToDecimal(sku.Multi_price);
                                    }
                                }

                                if (max_price != 0)
                                {
                                    info.Market_price = DataConvert.ToString(GetPrice(DataConvert.ToDecimal(max_price), ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULmarketPrice", ""), DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "marketPriceStr", ""))));
                                }
                                else
                                {
                                    info.Market_price = DataConvert.ToString(GetPrice(DataConvert.ToDecimal(max_price), ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "PDDZHULmarketPrice", ""), DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "marketPriceStr", ""))));
                                }
                                //设置邮费
                                decimal weithffPrices = DataConvert.ToDecimal(commonProperty.postFee);
                                if (weithffPrices > 0)
                                {
                                    info.PostFee = "0";
                                }
                                //设置价格区间
                                decimal min_sprice = 0;
                                decimal max_sprice = 0;
                                decimal min_tprice = 0;
                                decimal max_tprice = 0;
                                if (list_sku != null && list_sku.Count > 0)
                                {
                                    foreach (Sp_sku sku in list_sku)
                                    {
                                        if (min_sprice == 0 && max_sprice == 0)
                                        {
                                            min_sprice = DataConvert.ToDecimal(sku.Price);
                                            max_sprice = DataConvert.ToDecimal(sku.Price);
                                        }
                                        else
                                        {
                                            if (DataConvert.ToDecimal(sku.Price) > max_sprice)
                                            {
                                                max_sprice = DataConvert.ToDecimal(sku.Price);
                                            }
                                            if (DataConvert.ToDecimal(sku.Price) < min_sprice)
                                            {
                                                min_sprice = DataConvert.ToDecimal(sku.Price);
                                            }
                                        }
                                        if (min_tprice == 0 && max_tprice == 0)
                                        {
                                            min_tprice = DataConvert.ToDecimal(sku.Multi_price);
                                            max_tprice = DataConvert.ToDecimal(sku.Multi_price);
                                        }
                                        else
                                        {
                                            if (DataConvert.ToDecimal(sku.Multi_price) > max_tprice)
                                            {
                                                max_tprice = DataConvert.ToDecimal(sku.Multi_price);
                                            }
                                            if (DataConvert.ToDecimal(sku.Multi_price) < min_tprice)
                                            {
                                                min_tprice = DataConvert.ToDecimal(sku.Multi_price);
                                            }
                                        }
                                        sku.Price = DataConvert.ToString(DataConvert.ToDecimal(sku.Price) + weithffPrices);
                                        // The postage is added to all four range bounds once,
                                        // after the last SKU has been compared, so the ranges grow
                                        // by it once, like the SKU prices themselves.
                                        if (weithffPrices > 0 && object.ReferenceEquals(sku, list_sku[list_sku.Count - 1]))
                                        {
                                            min_sprice += weithffPrices; max_sprice += weithffPrices; min_tprice += weithffPrices; max_tprice += weithffPrices;
                                        }
                                    }
                                }
                                info.minSinglePrice = DataConvert.ToString(min_sprice);
                                info.maxSinglePrice = DataConvert.ToString(max_sprice);
                                info.minTeamPrice = DataConvert.ToString(min_tprice);
                                info.maxTeamPrice = DataConvert.ToString(max_tprice);
                                if (isFromSSFX)
                                {
                                    info.isFromSSFX = "true";
                                }
                                else
                                {
                                    info.isFromSSFX = "false";
                                }
                                // Copying the item code to the SKUs is off by default, and it is
                                // skipped for SSFX items, which keep the SKU ids set above.
                                bool isItemSku = false;
                                string ckbskuProducteCode;
                                ckbskuProducteCode = ToolServer.ConfigData.GetUserConfig("PddCatch", "ckbSetSkuProductCode", "ckbSetSkuProductCode", "");
                                if (string.IsNullOrEmpty(ckbskuProducteCode))
                                {
                                    isItemSku = false;
                                }
                                else
                                {
                                    isItemSku = DataConvert.ToBoolean(ckbskuProducteCode);
                                }
                                if (isItemSku && !isFromSSFX)    //是否设置商品编码
                                {
                                    foreach (Sp_sku sku in list_sku)
                                    {
                                        sku.out_sku_sn = info.out_goods_sn;
                                    }
                                }
                                //写进市场分销
                                if (isFromSSFX)
                                {
                                    info.fromItemKey = itemdata.OfferId;
                                    info.fromItemName = itemdata.Subject;
                                    if (itemdata.imgList.Count > 0)
                                    {
                                        info.fromItemPicUrl = itemdata.imgList[0];
                                    }
                                    int fromItemGetNum = 0;
                                    if (itemdata.SkuMap != null)
                                    {
                                        foreach (string sku_map_key in itemdata.SkuMap.Keys)
                                        {
                                            fromItemGetNum += DataConvert.ToInt(itemdata.SkuMap[sku_map_key].CanBookCount);
                                        }
                                    }
                                    info.fromItemNum = DataConvert.ToString(fromItemGetNum);
                                    info.fromItemSaleState = "1";
                                }
                                //specMore18
                                string specMore18 = ToolServer.ConfigData.GetUserConfig("PddCatch", "specMore18", "specMore18", "");
                                if (!string.IsNullOrEmpty(specMore18))
                                {
                                    foreach (Sp_sku skuItem in list_sku)
                                    {
                                        string skuSpec = skuItem.Spec;
                                        if (!string.IsNullOrEmpty(skuSpec))
                                        {
                                            string tmpSpec = "";
                                            foreach (string tmpSpecValue in skuSpec.Split(';'))
                                            {
                                                if ((tmpSpecValue.Split(':')).Length == 2)
                                                {
                                                    if (((tmpSpecValue.Split(':'))[1]).Length > 18)
                                                    {
                                                        if (specMore18 == "first18")
                                                        {
                                                            tmpSpec += (tmpSpecValue.Split(':'))[0] + ":" + (tmpSpecValue.Split(':'))[1].Substring(0, 18) + ";";
                                                        }
                                                        else if (specMore18 == "end18")
                                                        {
                                                            tmpSpec += (tmpSpecValue.Split(':'))[0] + ":" + (tmpSpecValue.Split(':'))[1].Substring((tmpSpecValue.Split(':'))[1].Length - 18, 18) + ";";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        tmpSpec += (tmpSpecValue.Split(':'))[0] + ":" + (tmpSpecValue.Split(':'))[1] + ";";
                                                    }
                                                }
                                            }
                                            skuItem.Spec = tmpSpec.Trim(';');
                                        }
                                    }
                                }

                                // Multi-shop upload: the same info object is inserted once per
                                // entry with that entry's shop, category, template and warehouse.
                                // The same SKU and image objects are inserted again each time,
                                // with Itemid taken from info.Id after the insert. The continue
                                // skips the single-shop save below.
                                if (UploadMoreShopList != null && UploadMoreShopList.Keys.Count > 0)    //商品上传到不同店铺(最大10个)
                                {
                                    foreach (KeyValuePair<int, Sp_pddItem> kvp in UploadMoreShopList)
                                    {
                                        info.ErrorMsg = "";
                                        info.ShopId = kvp.Key;
                                        info.Cat_id = kvp.Value.Cat_id;
                                        info.templateid = kvp.Value.templateid;
                                        info.Category_name = kvp.Value.Category_name;
                                        info.Category_name2 = kvp.Value.Category_name2;
                                        info.Category_name3 = kvp.Value.Category_name3;
                                        info.Category_name4 = kvp.Value.Category_name4;
                                        info.Category_name5 = kvp.Value.Category_name5;
                                        info.Warehouse = kvp.Value.Warehouse;
                                        // A null result from Insert skips the SKUs, images and
                                        // category step for that shop only.
                                        Sp_pddItem spItem = OrderListPresenter.Insert(info);
                                        if (spItem != null)
                                        {
                                            foreach (Sp_sku skuItem in list_sku)
                                            {
                                                skuItem.Itemid = info.Id;
                                                // SKUs still at stock "0" get the CatchitemNum stock
                                                // and are on sale only when updateItem is true.
                                                // After the first shop they no longer read "0", so
                                                // later shops receive the adjusted values.
                                                if (skuItem.Quantity_delta == "0")
                                                {
                                                    skuItem.Is_onsale = "2"; //仓库中的商品Sku如果抓取时间为0库存，那么Sku默认下架
                                                    int CatchitemNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "CatchitemNum", "CatchitemNum", ""));
                                                    string updateitem = ToolServer.ConfigData.GetUserConfig("PddCatch", "updateItem", "updateItem", "");
                                                    if (DataConvert.ToBoolean(updateitem))
                                                    {
                                                        skuItem.Is_onsale = "1";
                                                    }
                                                    else
                                                    {
                                                        skuItem.Is_onsale = "2";
                                                    }
                                                    skuItem.Limit_quantity = "0";
                                                    skuItem.Quantity_delta = DataConvert.ToString(CatchitemNum);
                                                }
                                            }
                                            OrderListPresenter.InsertSkuList(list_sku);
                                            foreach (Sp_img spImgItem in list_Sp_img)
                                            {
                                                spImgItem.Itemid = info.Id;
                                            }
                                            OrderListPresenter.InsertImgList(list_Sp_img);
                                            _commonPresenter.SetCatAndProperty(spItem, commonProperty.shopType, null);
                                        }
                                    }
                                    continue;
                                }
                                // Single-shop save: the result of InsertOrUpdateSpItem replaces
                                // info, and its Id links the SKU and image rows written next.
                                info = OrderListPresenter.InsertOrUpdateSpItem(info);
                                foreach (Sp_sku skuItem in list_sku)
                                {
                                    skuItem.Itemid = info.Id;
                                    if (skuItem.Quantity_delta == "0")
                                    {
                                        skuItem.Is_onsale = "2"; //仓库中的商品Sku如果抓取时间为0库存，那么Sku默认下架
                                        int CatchitemNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "CatchitemNum", "CatchitemNum", ""));
                                        string updateitem = ToolServer.ConfigData.GetUserConfig("PddCatch", "updateItem", "updateItem", "");
                                        if (DataConvert.ToBoolean(updateitem))
                                        {
                                            skuItem.Is_onsale = "1";
                                        }
                                        else
                                        {
                                            skuItem.Is_onsale = "2";
                                        }
                                        skuItem.Limit_quantity = "0";
                                        skuItem.Quantity_delta = DataConvert.ToString(CatchitemNum);
                                    }
                                }
                                OrderListPresenter.InsertSkuList(list_sku);

                                foreach (Sp_img spImgItem in list_Sp_img)
                                {
                                    spImgItem.Itemid = info.Id;
                                }

                                OrderListPresenter.InsertImgList(list_Sp_img);
                                _commonPresenter.SetCatAndProperty(info, commonProperty.shopType, null);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends only the current URL: the link and the error are logged,
                    // and the loop moves on to the next URL after the finally block.
                    Log.WriteLog("问题链接" + itemUrl);
                    Log.WriteLog(ex);
                }
                finally
                {
                    itemNum++;
                }
            }
            
        }

        /// <summary>
        /// Target of the UpdateProgressBar delegate; it is called on the worker thread and passes
        /// the index and text straight to the progress view.
        /// </summary>
        public void SetTextMessage(int currentIndex, string info)
        {
            _view.SetInfo(currentIndex, info);
        }

        #region 阿里巴巴相关
        //改价处理
        private decimal GetPrice(decimal price, string split, decimal num)
        {
            // Applies one of "+", "-", "*" or "/" with num to the price; any other operator text
            // leaves the price unchanged. Dividing by a zero amount throws, which ends the URL in
            // the catch of CatchItem.
            decimal skuPrice = price;
            if (split == "+")  //加号
            {
                skuPrice = price + num;
            }
            else if (split == "-") //减号
            {
                skuPrice = price - num;
            }
            else if (split == "*") //乘号
            {
                skuPrice = price * num;
            }
            else if (split == "/") //除号
            {
                skuPrice = price / num;
            }
            // The ckbIsRounding setting then rounds to whole units (RoundYuan) or to one decimal
            // (RoundJiao), with halves away from zero. Example: 12.35 "*" 2 gives 24.70, which
            // RoundJiao makes 24.7 and RoundYuan makes 25; any other setting keeps 24.70.
            string IsRounding = ToolServer.ConfigData.GetUserConfig("PddCatch", "ckbIsRounding", "ckbIsRounding", "");
            if (IsRounding == "RoundYuan") //四舍五入
            {
                skuPrice = Math.Round(skuPrice, MidpointRounding.AwayFromZero);
            }
            else if (IsRounding == "RoundJiao") //小于角
            {
                skuPrice = Math.Round(skuPrice, 1, MidpointRounding.AwayFromZero);
            }
            return skuPrice;
        }

        //读取图片信息
        public Bitmap ReadImageFile(string path)
        {
                // The file is opened outside the try, so a missing or locked file throws to the
                // caller, while decoding errors return null. The decoded image is copied into a
                // new Bitmap, so the result stays usable after the stream is disposed in finally.
                FileStream fs = File.OpenRead(path);//OpenRead
                try
                {
                    int filelength = 0;
                    filelength = (int)fs.Length;//获得文件长度 
                    Byte[] image = new Byte[filelength];//建立一个字节数组 
                    fs.Read(image, 0, filelength);//按字节流读取 
                    // Read moved the position to the end of the file, so the stream is rewound
                    // before decoding.
                    fs.Seek(0, SeekOrigin.Begin);
                    System.Drawing.Image result = System.Drawing.Image.FromStream(fs);
                    Bitmap bmp = new Bitmap(result);
                    return bmp;
                }
                catch
                {
                    return null;
                }
                finally
                {
                    fs.Dispose();
                    fs.Close();
                }
        }

        /// <summary>
        /// 生成随机字符串 
        /// </summary>
        /// <param name="pwdlen">密码长度</param>
        /// <returns>随机字符串</returns>
        private static string MakePassword(int pwdlen)
        {
            // Builds pwdlen characters drawn from the 62 letters and digits, using a new Random on
            // each call; this class uses the result as a file-name suffix.
            string pwdchars = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string tmp;
            StringBuilder rs = new StringBuilder();
            Random rnd = new Random();
            for (int i = 0; i < pwdlen; i++)
            {
                int index = rnd.Next(pwdchars.Length);
                tmp = pwdchars[index].ToString();
                rs.Append(tmp);
            }
            return rs.ToString();
        }
        /// <summary>
        /// Prefers the plain address list and uses OriginalImageURI from ImageList only when the
        /// first list is null or empty; positions are zero-based in list order. With both empty the
        /// result is an empty list.
        /// </summary>
        private List<ItemImg> GetItemImgList(IList<string> picsPath, IList<CatchAliSDK.ImageList> imgList)
        {
            List<ItemImg> itemImgList = new List<ItemImg>();

            ItemImg itemImg = null;

            if (picsPath != null && picsPath.Count > 0)
            {
                for (int i = 0; i < picsPath.Count; i++)
                {
                    itemImg = new ItemImg();
                    itemImg.Position = i;
                    itemImg.Url = picsPath[i];

                    itemImgList.Add(itemImg);
                }
            }
            else if (imgList != null && imgList.Count > 0)
            {
                for (int i = 0; i < imgList.Count; i++)
                {
                    itemImg = new ItemImg();
                    itemImg.Position = i;
                    itemImg.Url = imgList[i].OriginalImageURI;

                    itemImgList.Add(itemImg);
                }
            }

            return itemImgList;
        }

        /// <summary>
        /// Success is judged only by the file existing afterwards, so the target path must be new;
        /// CatchItem passes fresh time-based names for that. The 3000 and 5000 arguments go to
        /// DownLoadPicture as given.
        /// </summary>
        public bool DoGetImage(string url, string path)
        {
            ImageOperator imgOper = new ImageOperator();
            imgOper.DownLoadPicture(url, path, 3000, 5000);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// temp counts attempts: starting from 0, the download is tried up to three times, logging
        /// the attempt number on each failure and retrying by recursion while temp is below 3. The
        /// picture is decoded from the response and written with Image.Save, and the result is
        /// whether the file exists at the end.
        /// </summary>
        public bool DoGetImage(string url, string path, int temp)
        {
            temp++;
            try
            {
                HttpWebRequest webrq = (HttpWebRequest)HttpWebRequest.Create(url);
                webrq.ServicePoint.Expect100Continue = false;
                webrq.Method = "GET";
                webrq.KeepAlive = true;
                webrq.ContentType = "image/jpg";
                HttpWebResponse webrp = (HttpWebResponse)webrq.GetResponse();
                Stream sm = null;
                try
                {
                    sm = webrp.GetResponseStream();
                    Image.FromStream(sm).Save(path);
                }
                finally
                {
                    if (sm != null)
                    {
                        sm.Close();
                    }
                    if (webrp != null)
                    {
                        webrp.Close();
                    }
                }
            }
            catch (Exception)
            {
                Log.WriteLog("下载图片" + temp + "失败" + url);
                if (temp < 3)
                {
                    return DoGetImage(url, path, temp);
                }
            }
            if (File.Exists(path))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// WriteBmp uses a WebBrowser control, which needs a single-threaded apartment, so it runs
        /// on its own STA thread. The caller blocks, checking every 200 ms until that thread has
        /// stopped.
        /// </summary>
        public void RunWithSingleThread(object parm)
        {
            ParameterizedThreadStart Stst = new ParameterizedThreadStart(WriteBmp);
            Thread thd = new Thread(Stst);
            thd.IsBackground = true;
            thd.ApartmentState = ApartmentState.STA;//设置为单线程
            thd.Start(parm);
            while ((thd.ThreadState & ThreadState.Stopped) == 0)
            {
                Thread.Sleep(200);
            }
        }
        /// <summary>
        /// A path that exists as a file is opened with Image.FromFile, which keeps the file locked
        /// until the image is disposed. Anything else is fetched through WebRequest into a
        /// MemoryStream that is left open, since GDI+ needs the stream for the image's lifetime.
        /// Request and network errors are not caught here.
        /// </summary>
        public Image GetImg(string path)
        {
            Image image;
            if (File.Exists(path))
            {
                image = Image.FromFile(path);
                return image;
            }
            else
            {
                Image imgsrc1;
                WebRequest wqsre1 = WebRequest.Create(path);
                WebResponse wp1 = wqsre1.GetResponse();
                using (Stream sm1 = wp1.GetResponseStream())
                {
                    if (sm1 != null)
                    {
                        var memoryStream = new MemoryStream();
                        sm1.CopyTo(memoryStream);
                        imgsrc1 = Image.FromStream(memoryStream);
                        return imgsrc1;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Thread entry point for RunWithSingleThread; it starts the first rendering attempt.
        /// </summary>
        public void WriteBmp(object parms)
        {
            WriteBmp(parms, 0);
        }
        /// <summary>
        /// Renders HTML to a picture file. The list holds the output path and the HTML, plus an
        /// optional width, or a width and a height. With two entries the bitmap takes the page's
        /// full scroll size, with three the given width and the page height, and with four both
        /// given sizes.
        /// </summary>
        public void WriteBmp(object parms, int time)
        {
            IList<string> list = parms as IList<string>;
            string path = list[0];
            string cont = list[1];
            WebBrowser webBrowser = null;
            Bitmap bitmap = null;
            try
            {
                int width = 0;
                int height = 0;
                // Lists of any other length return without drawing; a null or shorter list has
                // already failed at the indexing above and goes to the outer catch.
                if ((list == null || list.Count != 2) && (list == null || list.Count != 4) && (list == null || list.Count != 3))
                    return;

                if (list.Count == 4)
                {
                    width = DataConvert.ToInt(list[2]);
                    height = DataConvert.ToInt(list[3]);
                }
                else if (list.Count == 3)
                {
                    width = DataConvert.ToInt(list[2]);
                }
                

                // The HTML is written into a blank page and also set as DocumentText, then
                // messages are pumped until the control reports Complete; the pumping works
                // because this runs on the STA thread made by RunWithSingleThread.
                webBrowser = new WebBrowser();
                webBrowser.Navigate("about:blank");
                webBrowser.Document.Write(cont);
                webBrowser.DocumentText = cont;
                if (list.Count == 3)
                {
                    webBrowser.Width = DataConvert.ToInt(list[2]);
                }
                webBrowser.ScrollBarsEnabled = false;
                while (webBrowser.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }
                Rectangle bounds = new Rectangle();
                // Content size is read from the body's scroll size, retrying while the width is
                // 250 or less, with waits of 1, 1, 2, 3 and 4 seconds, about 11 seconds at most.
                // int.Parse throws when an attribute is missing or not a number, which leads to
                // the outer catch.
                for (int i = 0; i < 5 && bounds.Width <= 250; i++)
                {
                    Thread.Sleep(i * 1000);
                    if (i == 0)
                    {
                        Thread.Sleep(1000);
                    }
                    bounds = new Rectangle(Point.Empty, new Size(int.Parse(webBrowser.Document.Body.GetAttribute("scrollWidth")), int.Parse(webBrowser.Document.Body.GetAttribute("scrollHeight"))));
                }
                // If the page still measures 250 or less, a new control is loaded and measured
                // once after two half-second waits, without waiting for Complete.
                if (bounds.Width <= 250)
                {
                    webBrowser = new WebBrowser();
                    webBrowser.Navigate("about:blank");
                    webBrowser.Document.Write(cont);
                    Thread.Sleep(500);
                    webBrowser.DocumentText = cont;
                    Thread.Sleep(500);
                    bounds = new Rectangle(Point.Empty, new Size(int.Parse(webBrowser.Document.Body.GetAttribute("scrollWidth")), int.Parse(webBrowser.Document.Body.GetAttribute("scrollHeight"))));
                }

                try
                {
                    // A zero size writes nothing. Otherwise the control is resized to the bitmap,
                    // given one more second to lay out, and drawn with the measured bounds.
                    if (bounds.Width > 0 && bounds.Height > 0)
                    {
                        if (list.Count == 2)
                        {
                            bitmap = new Bitmap(bounds.Width, bounds.Height);
                            webBrowser.Width = bounds.Width;
                            webBrowser.Height = bounds.Height;
                        }
                        else if (list.Count == 3)
                        {
                            bitmap = new Bitmap(width, bounds.Height);
                            webBrowser.Width = width;
                            webBrowser.Height = bounds.Height;

                        }
                        else if (list.Count == 4)
                        {
                            bitmap = new Bitmap(width, height);
                            webBrowser.Width = width;
                            webBrowser.Height = height;

                        }
                        Thread.Sleep(1000);
                        webBrowser.DrawToBitmap(bitmap, bounds);
                        bitmap.Save(path);
                    }
                }
                catch (Exception ex)
                {
                    // A drawing failure deletes any partly written file, so a caller that tests
                    // for the file sees no output.
                    if (File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch (Exception pex)
                        {
                            Log.WriteLog(pex);
                        }

                    }
                    Log.WriteLog(ex);
                }
                finally
                {
                    if (webBrowser != null)
                    {
                        webBrowser.Dispose();
                    }
                    if (bitmap != null)
                    {
                        bitmap.Dispose();
                    }
                }


            }
            catch (Exception ex)
            {
                // Other failures dispose the control and bitmap and retry once with time 1; a
                // second failure is only logged.
                if (webBrowser != null)
                {
                    webBrowser.Dispose();
                }
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
                Log.WriteLog(ex);
                if (time < 1)
                {
                    WriteBmp(parms, time + 1);
                }
                return;
            }
            finally
            {
                if (webBrowser != null)
                {
                    webBrowser.Dispose();
                }
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
            }
        }

        /// <summary>
        /// Downloads and decodes the picture with a 200 ms timeout and reports whether it is at
        /// least width by height. Any error, such as a timeout, an address that is not absolute or
        /// data that is not a picture, gives false. Example: a 250x400 picture checked against
        /// 300x300 gives false.
        /// </summary>
        private bool GetImageSize(string aPhotoUrl, int width, int height)
        {
            bool flag = true;
            try
            {
                Uri uri = new Uri(aPhotoUrl);
                HttpWebRequest wc = (HttpWebRequest)WebRequest.Create(uri);
                wc.Method = "GET";
                wc.Timeout = 200;
                wc.ContentType = "text/html;charset=utf-8";
                HttpWebResponse wr = (HttpWebResponse)wc.GetResponse();
                Stream HtmlStream = wr.GetResponseStream();
                Image img = Image.FromStream(HtmlStream);

                HtmlStream.Close();
                if (img.Width < width || img.Height < height)
                {
                    flag = false;
                }
            }
            catch (System.Exception)
            {
                flag = false;
            }
            return flag;
        }
        #region 根据市场分销抓取
        //获取的API商品信息
        private bool isNeedAuthSSFX(string url, out string errorCode, out string errorMsg, out bool check, out string authUrl)
        {
            errorCode = "";
            errorMsg = "";
            authUrl = "";
            check = false;
            if (!string.IsNullOrEmpty(url))
            {
                // Fragments are split and given back their scheme the same way as in
                // CatchAndSaveAliUrls.
                string[] aliurls = url.Split(new string[] { "http://", " ", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (aliurls == null || aliurls.Length <= 0)
                {
                    return false;
                }

                for (int i = 0; i < aliurls.Length; i++)
                {
                    if (aliurls[i].Trim().Contains("http://") || aliurls[i].Trim().Contains("https://"))
                    {
                        url = aliurls[i].Trim();
                    }
                    else
                    {
                        url = "http://" + aliurls[i].Trim();
                    }
                    if (url.Length > 0)
                    {
                        string regRule = ToolServer.ConfigData.GetSysConfig("AppConfig", "Alibaba", "SnatchUrl", "");
                        Regex MyRegex = new Regex(regRule, RegexOptions.IgnoreCase);
                        Match match = MyRegex.Match(url);
                        if (match.Success && match.Groups["itemCode"].Success)
                        {
                            check = true;
                            string aliUser = ToolServer.ConfigData.GetUserConfig("PddCatch", "aliUser", "aliUser", "");   //阿里旺旺昵称

                            string itemCode = match.Groups["itemCode"].Value;
                            ItemGetDataRequest itemGetDataReq = new ItemGetDataRequest();
                            itemGetDataReq.AliUser = aliUser;              //阿里旺旺昵称【获取登陆用户名相关的SSFX授权账号】
                            itemGetDataReq.Itemkey = DataConvert.ToLong(itemCode);            //1688抓取页商品编号
                            itemGetDataReq.ToolCode = "PDD";      //工具编码
                            ItemGetDataResponse itemGetDataRep = ToolServer.Pdd.SSFX.ItemGetData(itemGetDataReq);
                            if (itemGetDataRep != null)
                            {
                                authUrl = itemGetDataRep.AuthUrl;
                                errorMsg = itemGetDataRep.Msg;
                                errorCode = itemGetDataRep.Code;
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// Turns the first matching link fragment into an ItemAlibabaEntity built from the SSFX
        /// ItemGetData response: subject, attributes as features, pictures, description, highest
        /// price, offer id, SKU properties and SKU map. No matching fragment or a null response
        /// returns null; a response without data logs its body and returns null. There is no
        /// fallback to alibabaPattern here.
        /// </summary>
        private CatchAliSDK.ItemAlibabaEntity GetAliEntityFromSSPH(string url)
        {
            ItemAlibabaEntity ieList = new ItemAlibabaEntity();

            if (!string.IsNullOrEmpty(url))
            {
                string[] aliurls = url.Split(new string[] { "http://", " ", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (aliurls == null || aliurls.Length <= 0)
                {
                    return null;
                }

                for (int i = 0; i < aliurls.Length; i++)
                {
                    if (aliurls[i].Trim().Contains("http://") || aliurls[i].Trim().Contains("https://"))
                    {
                        url = aliurls[i].Trim();
                    }
                    else
                    {
                        url = "http://" + aliurls[i].Trim();
                    }
                    if (url.Length > 0)
                    {
                        string regRule = ToolServer.ConfigData.GetSysConfig("AppConfig", "Alibaba", "SnatchUrl", "");
                        Regex MyRegex = new Regex(regRule, RegexOptions.IgnoreCase);
                        Match match = MyRegex.Match(url);
                        if (match.Success && match.Groups["itemCode"].Success)
                        {
                            string aliUser = ToolServer.ConfigData.GetUserConfig("PddCatch", "aliUser", "aliUser", "");
                            string itemCode = match.Groups["itemCode"].Value;
                            ItemGetDataRequest itemGetDataReq = new ItemGetDataRequest();
                            itemGetDataReq.AliUser = aliUser;              //阿里旺旺昵称【获取登陆用户名相关的SSFX授权账号】
                            itemGetDataReq.Itemkey = DataConvert.ToLong(itemCode);            //1688抓取页商品编号
                            itemGetDataReq.ToolCode = "PDD";      //工具编码
                            ItemGetDataResponse itemGetDataRep = ToolServer.Pdd.SSFX.ItemGetData(itemGetDataReq);
                            if (itemGetDataRep != null && itemGetDataRep.Data != null)
                            {
                                ieList.Subject = itemGetDataRep.Data.Subject;

                                //绘制ProductFeatureList属性（PDD商品属性）
                                List<CatchAliSDK.ProductFeatureList> aliProductFeatureListAryTemp = new List<CatchAliSDK.ProductFeatureList>();

                                CatchAliSDK.ProductFeatureList aliProductFeatureListTemp;

                                // Maps attribute id to attribute name, so SKU attributes, which
                                // carry only ids, can be grouped under property names below; SKU
                                // attributes whose id is not in this map are ignored.
                                Dictionary<string, string> attributeDic = new Dictionary<string, string>();

                                foreach (SSFXSDK.Domain.ItemGetData.Attributes attributeTemp in itemGetDataRep.Data.Attributes)
                                {
                                    aliProductFeatureListTemp = new CatchAliSDK.ProductFeatureList();
                                    aliProductFeatureListTemp.Name = attributeTemp.AttributeName;
                                    aliProductFeatureListTemp.Value = attributeTemp.Value;

                                    attributeDic[DataConvert.ToString(attributeTemp.AttributeID)] = attributeTemp.AttributeName;

                                    aliProductFeatureListAryTemp.Add(aliProductFeatureListTemp);
                                }

                                ieList.ProductFeatureList = aliProductFeatureListAryTemp;
                                //绘制图片信息
                                IList<string> imgList1688 = new List<string>();
                                // Relative picture paths get the picture host prefix from
                                // GetImgUrl.
                                foreach (string imgTemp in itemGetDataRep.Data.Image.Images)
                                {
                                    imgList1688.Add(GetImgUrl(imgTemp));
                                }
                                ieList.imgList = imgList1688;

                                //绘制商品详细信息
                                ieList.SpContent = itemGetDataRep.Data.Description;
                                // When GetDescFromWeb is set, the description scraped from the
                                // offer pages replaces the service description, unless scraping
                                // returns nothing or throws; an error is logged and the service
                                // text stays.
                                bool GetDescFromWeb = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PddCatch", "Ali", "GetDescFromWeb", ""));
                                if (GetDescFromWeb)
                                {
                                    Match match2 = MyRegex.Match(url);
                                    if (match2.Success && match.Groups["itemCode"].Success)
                                    {
                                        try
                                        {
                                            string description = getItemDescFormUrl(match.Groups["itemCode"].Value);  //通过onlinekey获取详细信息
                                            if (!string.IsNullOrEmpty(description))
                                            {
                                                ieList.SpContent = description;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.WriteLog(ex);
                                        }
                                    }

                                }


                                //绘制商品价格
                                string priceRanges = "";
                                foreach (SSFXSDK.Domain.ItemGetData.ProductPriceRange priceRangesItem in itemGetDataRep.Data.SaleInfo.PriceRanges)
                                {
                                    if (string.IsNullOrEmpty(priceRanges))
                                    {
                                        priceRanges = priceRangesItem.Price;
                                    }
                                    else if (DataConvert.ToDouble(priceRangesItem.Price) > DataConvert.ToDouble(priceRanges))
                                    {
                                        priceRanges = priceRangesItem.Price;
                                    }
                                }

                                ieList.Price = priceRanges;

                                //绘制标识
                                ieList.OfferId = DataConvert.ToString(itemGetDataRep.Data.ProductID);


                                //绘制SKU属性
                                List<CatchAliSDK.SkuProp> skuPropList = new List<SkuProp>();

                                Dictionary<string, List<Values>> skuAttrlist = new Dictionary<string, List<Values>>();   //组合之后的skuProp

                                Values skuValuesTemp;

                                // Values are grouped under their property name.
                                // attributeValueListTemp guards the value that creates a
                                // property's entry and attributeValueListAll the values added to
                                // an existing entry; a value whose text is already in the list for
                                // its branch is skipped.
                                IList<string> attributeValueListAll = new List<string>();

                                IList<string> attributeValueListTemp = new List<string>();

                                if (itemGetDataRep.Data.SkuInfos != null)
                                {
                                    foreach (SSFXSDK.Domain.ItemGetData.ProductSKUInfo skuInfoItem in itemGetDataRep.Data.SkuInfos)
                                    {

                                        foreach (SSFXSDK.Domain.ItemGetData.SKUAttrInfo skuAttrItem in skuInfoItem.Attributes)
                                        {
                                            if (attributeDic.ContainsKey(DataConvert.ToString(skuAttrItem.AttributeID)))
                                            {
                                                if (skuAttrlist.ContainsKey(attributeDic[DataConvert.ToString(skuAttrItem.AttributeID)]))
                                                {
                                                    if (!attributeValueListAll.Contains(skuAttrItem.AttributeValue))
                                                    {
                                                        attributeValueListAll.Add(skuAttrItem.AttributeValue);
                                                        skuValuesTemp = new Values();
                                                        skuValuesTemp.ImageUrl = GetImgUrl(skuAttrItem.SKUImageUrl);
                                                        skuValuesTemp.Name = skuAttrItem.AttributeValue;
                                                        skuAttrlist[attributeDic[DataConvert.ToString(skuAttrItem.AttributeID)]].Add(skuValuesTemp);
                                                    }
                                                }
                                                else
                                                {
                                                    if (!attributeValueListTemp.Contains(skuAttrItem.AttributeValue))
                                                    {
                                                        attributeValueListTemp.Add(skuAttrItem.AttributeValue);
                                                        skuAttrlist.Add(attributeDic[DataConvert.ToString(skuAttrItem.AttributeID)], new List<Values>());
                                                        skuValuesTemp = new Values();
                                                        skuValuesTemp.ImageUrl = GetImgUrl(skuAttrItem.SKUImageUrl);
                                                        skuValuesTemp.Name = skuAttrItem.AttributeValue;
                                                        skuAttrlist[attributeDic[DataConvert.ToString(skuAttrItem.AttributeID)]].Add(skuValuesTemp);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Each grouped property becomes a SkuProp. With no SKU infos,
                                    // SkuProps and SkuMap stay null, and CatchItem then makes a
                                    // single SKU from the item.
                                    foreach (string str_sku in skuAttrlist.Keys)
                                    {
                                        CatchAliSDK.SkuProp skuTemp = new CatchAliSDK.SkuProp();
                                        skuTemp.prop = str_sku;
                                        skuTemp.Value = skuAttrlist[str_sku];
                                        skuPropList.Add(skuTemp);
                                    }
                                    ieList.SkuProps = skuPropList;

                                    //绘制SKU信息
                                    Dictionary<string, CatchAliSDK.SkuMap> skuMaplist = new Dictionary<string, SkuMap>();

                                    string skuMapKeys;

                                    CatchAliSDK.SkuMap skuMapTemp;
                                    foreach (SSFXSDK.Domain.ItemGetData.ProductSKUInfo skuInfoItem in itemGetDataRep.Data.SkuInfos)
                                    {
                                        skuMapKeys = "";
                                        foreach (SSFXSDK.Domain.ItemGetData.SKUAttrInfo skuAttrItem in skuInfoItem.Attributes)
                                        {
                                            skuMapKeys += skuAttrItem.AttributeValue + ";";
                                        }
                                        // The map key is the attribute values joined by "&gt;",
                                        // the same form the SKU matching splits on. Example:
                                        // "red;M" becomes "red&gt;M".
                                        skuMapKeys = skuMapKeys.Trim(';').Replace(";", "&gt;");
                                        skuMapTemp = null;
                                        // Two SKUs with the same value texts share a key, and the
                                        // later one's stock, id, spec id and price replace the
                                        // earlier ones.
                                        if (skuMaplist.ContainsKey(skuMapKeys))
                                        {
                                            skuMapTemp = skuMaplist[skuMapKeys];
                                        }
                                        else
                                        {
                                            skuMapTemp = new CatchAliSDK.SkuMap();
                                        }
                                        skuMapTemp.CanBookCount = DataConvert.ToString(skuInfoItem.AmountOnSale);
                                        skuMapTemp.SkuId = DataConvert.ToString(skuInfoItem.SKUId);
                                        skuMapTemp.SpecId = skuInfoItem.SpecId;
                                        skuMapTemp.Price = skuInfoItem.Price;
                                        skuMaplist[skuMapKeys] = skuMapTemp;
                                    }
                                    ieList.SkuMap = skuMaplist;  //绘制SKu属性
                                }

                                return ieList; // 返回entity
                            }
                            else if (itemGetDataRep != null)
                            {
                                Log.WriteLog("GetAliEntityFromSSPH() " + itemGetDataRep.Body);
                                return null;
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Empty input gives an empty string. An address containing neither scheme anywhere is
        /// treated as a path on the fixed picture host and prefixed with it; full addresses pass
        /// through unchanged.
        /// </summary>
        private string GetImgUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return "";
            }
            if (!url.Contains("http://") && !url.Contains("https://"))
            {
                url = "https://cbu01.alicdn.com/" + url;
            }
            return url;
        }
        #endregion
        /// <summary>
        /// 用来获取1688商品的重量 
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string getItemWeightFormUrl(string url)
        {
            string itemWeight = "";
            // Weight scraping runs only when WeithgCatch1688 is enabled; otherwise the empty
            // string is returned and CatchItem keeps the configured weight.
            bool Weithg1688 = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "WeithgCatch1688", ""));
            if (Weithg1688)
            {
                CommonApiClient objCommonApi = new CommonApiClient();
                // Fetches the offer page itself as GB2312 text and looks for the render-data
                // block; a marker that is missing or at position 0 gives an empty weight.
                string resultPC = objCommonApi.Invoke(url, Encoding.GetEncoding("gb2312"), "get", false, url);
                int weightStartIndex = resultPC.IndexOf("  iDetailData.registerRenderData({");
                if (weightStartIndex > 0)
                {
                    // Only the 200 characters from the marker are searched, and fewer than 200
                    // remaining characters make Substring throw, which ends the URL in the catch
                    // of CatchItem. The gross weight (roughWeight) is the text up to the next
                    // comma, pipe or closing brace, with quotes removed. Example:
                    // roughWeight:"0.35", gives 0.35.
                    string strInfo = resultPC.Substring(weightStartIndex, 200);
                    string grossWeight = System.Text.RegularExpressions.Regex.Match(strInfo, @"roughWeight[:](.*?)[,|}]", System.Text.RegularExpressions.RegexOptions.Singleline).Groups[1].Value;
                    string netWeight = System.Text.RegularExpressions.Regex.Match(strInfo, @"netWeight[:](.*?)[,|}]", System.Text.RegularExpressions.RegexOptions.Singleline).Groups[1].Value;
                    itemWeight = grossWeight.Replace("\"", "").Trim();
                }
            }
            return itemWeight;
        }

        private string getItemDescFormUrl(string onlinekey)
        {
            CommonApiClient objCommonApi = new CommonApiClient();
            
            //拼接PC页面的URL
            string pcDetailUrl = string.Format("https://detail.1688.com/offer/{0}.html", onlinekey);
            string resultPC = objCommonApi.Invoke(pcDetailUrl, Encoding.GetEncoding("gb2312"), "get", false, pcDetailUrl);
            if (!resultPC.Contains("lang=\"zh-CN\""))
            {
                resultPC = objCommonApi.Invoke(pcDetailUrl, Encoding.GetEncoding("gb2312"), "post", false, pcDetailUrl);
            }

            //拼接阿里旺旺wap页面的URL
            string mobileDetailUrl = string.Format("http://m.1688.com/offer/{0}.html", onlinekey);
            // The mobile offer page is fetched as UTF-8. Its window.wingxViewData[0] script
            // content, when found, is returned as the description, and the PC page is not used
            // further.
            string resultInfo = objCommonApi.Invoke(mobileDetailUrl, Encoding.GetEncoding("utf-8"), "get", true, mobileDetailUrl);

            Regex reg = new Regex(@"(?is)window.wingxViewData\[0\]=(?<appItemContent>.*?)</script>", RegexOptions.IgnoreCase);
            Match match = reg.Match(resultInfo);
            if (match != null && match.Success && !string.IsNullOrEmpty(match.Groups["appItemContent"].Value))
            {
                resultInfo = match.Groups["appItemContent"].Value;
                return resultInfo;
            }


            // Otherwise the data-tfs-url attribute in the PC page points at the description
            // script, which GetSpItemContent reads. When neither is found, the full mobile page
            // text is returned, and since it is not empty, the caller uses it as the description.
            Regex detailReg = new Regex(@"(?is)<div[^>]*?data-tfs-url=""(?<detailUrl>[^""]*?)""[^>]*?>");
            Match detailMatch = detailReg.Match(resultPC);
            if (detailMatch != null && detailMatch.Success && !string.IsNullOrEmpty(detailMatch.Groups["detailUrl"].Value))
            {
                string spItemDetailUrl = detailMatch.Groups["detailUrl"].Value;
                resultInfo = this.GetSpItemContent(spItemDetailUrl, resultPC);
            }



            return resultInfo;

        }



        private string GetSpItemContent(string url, string pcContent)
        {
            string spDescription = string.Empty;
            // An empty script address gives an empty description.
            if (string.IsNullOrEmpty(url))
            {
                return "";
            }
            
            try
            {
                CommonApiClient commonApi = new CommonApiClient();
                string itemContent = commonApi.Invoke(url, Encoding.GetEncoding("gb2312"), "get", true, url);
                // The script is first read as offer_details=<json>; and the content field of that
                // JSON is taken, with every backslash removed. Both this pattern and the
                // desc='...'; fallback are greedy, so they run to the last ";" or quote in the
                // text. Example: offer_details={"content":"<p>a<\/p>"}; gives <p>a</p>.
                string regRule = @"(?is)offer_details=(?<Json>.*);";

                Regex regex = new Regex(regRule);
                Match match = regex.Match(itemContent);

                if (match != null && match.Success)
                {
                    string json = match.Groups["Json"].Value;
                    regRule = @"(?is)\{""content"":""(?<content>.*)""\}";
                    regex = new Regex(regRule);
                    match = regex.Match(json);

                    if (match != null && match.Success)
                    {
                        spDescription = match.Groups["content"].Value;
                        spDescription = spDescription.Replace("\\", "");
                    }
                }
                else
                {
                    regRule = @"(?is)desc='(?<contentInfo>.*)';";
                    regex = new Regex(regRule, RegexOptions.IgnoreCase);
                    match = regex.Match(itemContent);
                    if (match != null && match.Success && !string.IsNullOrEmpty(match.Groups["contentInfo"].Value))
                    {
                        spDescription = match.Groups["contentInfo"].Value;
                    }
                }

                // When the text holds neither "src" nor "background", the content of the PC page's
                // mod-detail-easyoffer-dsc div, up to its first closing div, is appended inside a
                // new div.
                Regex regexSp = new Regex("src|background");
                MatchCollection desMatches = regexSp.Matches(spDescription);
                if (desMatches.Count == 0)//也有通过图片方式设置详情描述
                {
                    regexSp = new Regex(@"(?is)<div\sid=""mod-detail-easyoffer-dsc"".*?>(?<specContent>.*?)</div>");
                    Match regexSpMatch = regexSp.Match(pcContent);
                    if (regexSpMatch != null && regexSpMatch.Success)
                    {
                        spDescription = spDescription + "<div>" + regexSpMatch.Groups["specContent"].Value + "</div>";
                    }
                }
            }
            catch (Exception)
            {

            }

            // Hidden pictures are removed: img tags styled 'display: none;' and hidden .gif
            // pictures, with src and style in either order.
            if (!string.IsNullOrEmpty(spDescription))
            {
                Regex regexSkipImg = new Regex(@"(?is)<img src='?[^<>]*?'? style='display: none;' />|(?is)<img[^>]*?src=""[^>]*?\.gif""[^>]*?style=""DISPLAY: none;?""[^>]*?>|(?is)<img[^>]*?style=""DISPLAY: none;?""[^>]*?src=""[^>]*?\.gif""[^>]*?>");
                spDescription = regexSkipImg.Replace(spDescription, string.Empty);
            }

            return spDescription;
        }
        #endregion
        /// <summary>
        /// Signature shared with SetTextMessage; an instance is stored in updateProgress.
        /// </summary>
        private delegate void UpdateProgressBar(int currentIndex, string info);
    }
}
