/*
 * Fills a listed item's category attributes, either by copying a locally cached attribute set or
 * by fetching one from the platform's attribute API. It also splits a batch of URLs across
 * configured shops and uploads local images, retrying once with a shrunk copy. A single static
 * background thread polls the order-list service for pending local pictures, uploads each through
 * picMove, and records either the web path or a failure row. Other helpers pixelate an image
 * region, show message boxes that a Forms timer closes after a configured delay, and find or
 * activate windows by title. The API client, presenter and service are created lazily on first
 * read and can be replaced through their setters.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.Tool.ComModule.Commom;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.IService;
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DorteZa;

namespace Shopee.ZhuliItem.Presenter
{
    public class CommonPresenter : ICommonPresenter, IPresenterBase
    {
        /// <summary>
        /// Backing field for SPClient. The single-shop branch of SetCatAndProperty replaces it with
        /// a client built from a shop's Appkey, so later reads of SPClient return that client
        /// instead of the configured default.
        /// </summary>
        private DorteZa.ShopeeClient _spClient;
        private IOrderListPresenter _orderListPresenter;
        private IOrderListService _OrderListService;

        /// <summary>
        /// Delay in milliseconds before StartKiller's timer closes a message box. MessageShow
        /// overwrites it with the configured seconds times 1000, and the new value stays until the
        /// next overwrite.
        /// </summary>
        private int CloseTime = 5000;

        public CommonPresenter()
        {

        }
        #region 弹窗
        //检索
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        //post信息
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        //关闭
        public const int WM_CLOSE = 0x0010;

        /// <summary>
        /// 外部函数，获得哪一个是活动程序（让哪一个程序具有输入的能力）
        /// </summary>
        /// <returns>IntPtr类型的值</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetActiveWindow", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr GetActiveWindow();
        #endregion

        private DorteZa.ShopeeClient SPClient
        {
            get
            {
                // The client is built on the first read from the ConfigShopee server, key, secret
                // and shop id, then reused until the setter replaces it.
                if (_spClient == null)
                {
                    _spClient = new DorteZa.ShopeeClient(ConfigShopee.ServerUrl, ConfigShopee.AppKey, ConfigShopee.AppSecret, ConfigShopee.Shopid);
                }
                return _spClient;
            }

            set
            {
                _spClient = value;
            }
        }
        private IOrderListPresenter OrderListPresenter
        {
            get
            {
                // Resolved through ObjectGetter on the first read and cached in the field
                // afterwards.
                if (_orderListPresenter == null)
                {
                    _orderListPresenter = ObjectGetter.GetPresenter<IOrderListPresenter>();
                }
                return _orderListPresenter;
            }

            set
            {
                _orderListPresenter = value;
            }
        }
        private IOrderListService OrderListService
        {
            get
            {
                // Resolved through ObjectGetter on the first read and cached in the field
                // afterwards.
                if (_OrderListService == null)
                {
                    _OrderListService = ObjectGetter.GetService<IOrderListService>();
                }
                return _OrderListService;
            }

            set
            {
                _OrderListService = value;
            }
        }
        /// <summary>
        /// 设置类目-属性
        /// </summary>
        /// <param name="pddItem"></param>
        /// <param name="shopType"></param>
        public void SetCatAndProperty(Sp_pddItem pddItem, int shopType, Dictionary<string, string> dicProp)
        {
            // Every exception that escapes the inner handler lands in the outer catch, which logs
            // it with shopType and Cat_id. Nothing is rethrown, so the caller cannot tell whether
            // attributes were stored.
            try
            {
                var shopInfo = ToolServer.ShopData.GetShopById(pddItem.ShopId);
                if (shopInfo == null)
                {
                    Log.WriteLog("shop null");
                }

                // The site code is the Warehouse text before the first hyphen, so "XY-01" gives
                // "XY". A Warehouse with no hyphen, or one that starts with a hyphen, leaves
                // siteNo empty and the method returns without storing anything.
                string siteNo = "";
                if (pddItem.Warehouse.Contains("-"))
                {
                    siteNo = pddItem.Warehouse.Substring(0, pddItem.Warehouse.IndexOf("-"));
                }
                if (string.IsNullOrEmpty(siteNo))
                {
                    Log.WriteLog("siteNo null");
                    return;
                }
                if (string.IsNullOrEmpty(pddItem.Cat_id))
                {
                    Log.WriteLog("CateId null");
                    return;
                }

                #region 虾皮v2

                // A positive shopType uses the V2 attribute call through OrderListPresenter, and
                // zero uses the single-shop V1 client. A negative value matches neither branch, so
                // nothing happens.
                if (shopType > 0)
                {
                    //先获取属性缓存
                    var listPropLocal = OrderListPresenter.GetPropertyLast(pddItem.Cat_id, siteNo);
                    // A cached attribute set for the same category and site is reused instead of
                    // calling the API. Each cached row gets Id cleared and Itemid pointed at this
                    // item before the list is inserted again.
                    if (listPropLocal != null && listPropLocal.Count > 0)
                    {
                        //修改所有的itemid
                        foreach (var item in listPropLocal)
                        {
                            item.Id = 0;
                            item.Itemid = pddItem.Id;
                        }
                        OrderListPresenter.InsertPropertyList(listPropLocal);
                    }
                    else
                    {
                        try
                        {
                            DorteZa.V21_Get_attributesRequest v2Req = new DorteZa.V21_Get_attributesRequest();
                            v2Req.category_id = DataConvert.ToInt(pddItem.Cat_id);
                            // The call is made for the shop record found from pddItem.ShopId.
                            var v2R = OrderListPresenter.V21_Get_attributes(v2Req, shopInfo.Id);
                            if (v2R != null && v2R.Response != null && v2R.Response.Attribute_list != null)
                            {
                                var listProps = new List<Sp_property>();
                                foreach (var item in v2R.Response.Attribute_list)
                                {
                                    var input_type = item.Input_type;
                                    var is_mandatory = item.Is_mandatory;

                                    // A text attribute takes its value from dicProp, keyed by the
                                    // attribute's display name, or an empty string when the key is
                                    // absent. Vid is always "0" here.
                                    if (input_type == "TEXT_FILED")
                                    {
                                        Sp_property proAdd = new Sp_property();
                                        proAdd.Itemid = pddItem.Id;
                                        proAdd.Propertyid = item.Attribute_id.ToString();
                                        proAdd.Name_alias = item.Display_attribute_name;

                                        if (dicProp != null && dicProp.ContainsKey(proAdd.Name_alias))
                                        {
                                            proAdd.Vid = "0";
                                            proAdd.Value = dicProp[proAdd.Name_alias];

                                        }
                                        else
                                        {
                                            proAdd.Vid = "0";
                                            proAdd.Value = "";
                                        }

                                        // Pid holds the mandatory flag as text. Remark1 to Remark3
                                        // keep the format type, category and site, the same
                                        // category and site values GetPropertyLast is queried
                                        // with.
                                        proAdd.Pid = DataConvert.ToString(item.Is_mandatory);

                                        proAdd.Input_type = item.Input_type;
                                        proAdd.Remark1 = item.Format_type;
                                        proAdd.Remark2 = pddItem.Cat_id;
                                        proAdd.Remark3 = siteNo;

                                        // For a mandatory text attribute the value becomes the
                                        // attribute id, replacing any value just taken from
                                        // dicProp.
                                        if (is_mandatory)
                                        {
                                            proAdd.Value = item.Attribute_id.ToString();
                                        }
                                        listProps.Add(proAdd);
                                    }
                                    else if (input_type == "COMBO_BOX" || input_type == "DROP_DOWN")
                                    {
                                        // A combo or drop-down attribute is stored only when it
                                        // has at least two values. With one value or none it is
                                        // skipped entirely, even if mandatory, and the first value
                                        // is preselected.
                                        if (item.Attribute_value_list != null && item.Attribute_value_list != null && item.Attribute_value_list.Count > 1)
                                        {
                                            Sp_property proAdd = new Sp_property();
                                            proAdd.Itemid = pddItem.Id;
                                            proAdd.Propertyid = item.Attribute_id.ToString();
                                            proAdd.Name_alias = item.Display_attribute_name;
                                            // The editor selects by "value id*original name" (Value_format), as it saves it
                                            proAdd.Vid = DataConvert.ToString(item.Attribute_value_list[0].Value_id);
                                            proAdd.Value_format = item.Attribute_value_list[0].Original_value_name;
                                            proAdd.Value = item.Attribute_value_list[0].Display_value_name;

                                            proAdd.Pid = DataConvert.ToString(item.Is_mandatory);

                                            proAdd.Input_type = item.Input_type;
                                            proAdd.Remark1 = item.Format_type;
                                            proAdd.Remark2 = pddItem.Cat_id;
                                            proAdd.Remark3 = siteNo;
                                            // The mandatory case assigns the same first display
                                            // value already set above, so mandatory and optional
                                            // drop-downs end up identical.
                                            if (is_mandatory)
                                            {
                                                if (item.Attribute_value_list.Count > 0)
                                                {
                                                    proAdd.Value = item.Attribute_value_list[0].Display_value_name;

                                                }
                                            }
                                            listProps.Add(proAdd);
                                        }

                                    }
                                }
                                // The list is inserted even when no attribute matched a handled
                                // input type, which means an empty list is passed.
                                OrderListPresenter.InsertPropertyList(listProps);

                            }
                            else
                            {
                                Log.WriteLog("SetCatAndProperty 抓取失败");
                            }


                        }
                        catch (Exception ex1)
                        {
                            Log.WriteLog("添加属性错误11" + ex1);
                        }
                    }

                }

                #endregion

                #region 单店版V1
                if (shopType == 0)
                {
                    //先获取属性缓存
                    var listPropLocal = OrderListPresenter.GetPropertyLast(pddItem.Cat_id, siteNo);
                    if (listPropLocal != null && listPropLocal.Count > 0)
                    {
                        //修改所有的itemid
                        foreach (var item in listPropLocal)
                        {
                            item.Id = 0;
                            item.Itemid = pddItem.Id;
                        }
                        OrderListPresenter.InsertPropertyList(listPropLocal);
                    }
                    else
                    {
                        var reqAttr = new GetAttributesRequest();
                        reqAttr.category_id = pddItem.Cat_id;
                        // The client is rebuilt with the shop's Appkey in the last constructor
                        // argument and stored through the SPClient setter, replacing the lazily
                        // created default.
                        SPClient = new DorteZa.ShopeeClient(ConfigShopee.ServerUrl, ConfigShopee.AppKey, ConfigShopee.AppSecret, shopInfo.Appkey);
                        var r2 = SPClient.Execute(reqAttr);
                        // There are at most three calls in all: the first one plus up to two
                        // retries, stopping at the first response that carries an attribute list.
                        if (r2 == null || r2.attributes == null)
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                r2 = SPClient.Execute(reqAttr);
                                if (r2 != null && r2.attributes != null)
                                {
                                    break;
                                }
                            }
                        }
                        if (r2 != null)
                        {
                            var listProps = new List<Sp_property>();
                            foreach (var item in r2.attributes)
                            {
                                var input_type = item.input_type;
                                // The V1 mandatory flag is a string, so it is lowercased and
                                // compared with "true"; "True" and "TRUE" both count.
                                var is_mandatory = item.is_mandatory.ToLower();

                                if (input_type == "TEXT_FILED")
                                {
                                    Sp_property proAdd = new Sp_property();
                                    proAdd.Itemid = pddItem.Id;
                                    proAdd.Propertyid = item.attribute_id.ToString();
                                    proAdd.Name_alias = item.attribute_name;

                                    if (dicProp != null && dicProp.ContainsKey(proAdd.Name_alias))
                                    {
                                        proAdd.Vid = "0";
                                        proAdd.Value = dicProp[proAdd.Name_alias];

                                    }
                                    else
                                    {
                                        proAdd.Vid = "0";
                                        proAdd.Value = "";
                                    }

                                    // Unlike the V2 branch, Pid stores the raw flag string as
                                    // received.
                                    proAdd.Pid = item.is_mandatory;

                                    proAdd.Input_type = item.input_type;
                                    proAdd.Remark1 = item.attribute_type;
                                    proAdd.Remark2 = pddItem.Cat_id;
                                    proAdd.Remark3 = siteNo;

                                    if (is_mandatory.ToLower() == "true")
                                    {
                                        proAdd.Value = item.attribute_id.ToString();
                                    }
                                    listProps.Add(proAdd);
                                }
                                else if (input_type == "COMBO_BOX" || input_type == "DROP_DOWN")
                                {
                                    // The same rule of at least two options applies. V1 options
                                    // are plain strings, so Vid stays "0" and the value is the
                                    // first option's text.
                                    if (item.options != null && item.options != null && item.options.Count > 1)
                                    {
                                        Sp_property proAdd = new Sp_property();
                                        proAdd.Itemid = pddItem.Id;
                                        proAdd.Propertyid = item.attribute_id.ToString();
                                        proAdd.Name_alias = item.attribute_name;
                                        proAdd.Vid = "0";
                                        proAdd.Value = item.options[0];

                                        proAdd.Pid = item.is_mandatory;

                                        proAdd.Input_type = item.input_type;
                                        proAdd.Remark1 = item.attribute_type;
                                        proAdd.Remark2 = pddItem.Cat_id;
                                        proAdd.Remark3 = siteNo;
                                        if (is_mandatory.ToLower() == "true")
                                        {
                                            if (item.options.Count > 0)
                                            {
                                                proAdd.Value = item.options[0];

                                            }
                                        }
                                        listProps.Add(proAdd);
                                    }

                                }
                            }
                            // As in the V2 branch, the list is inserted even if it is empty.
                            OrderListPresenter.InsertPropertyList(listProps);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加属性错误" + ex);
                Log.WriteLog("shopType  " + shopType);
                Log.WriteLog("Cat_id  " + pddItem.Cat_id);
            }

        }

        /// <summary>
        /// 设置多店铺商品数量
        /// </summary>
        /// <param name="_shopList"></param>
        public int SetMultiShopRandom(List<CatchAllot> _shopList)
        {
            // Picks a random entry and uses up one of its quantity, editing the caller's list in
            // place. An entry whose quantity is 1 or less is removed instead of decremented.
            // Example: for quantities [2, 1], picking index 1 removes that entry and returns its
            // shopId; picking index 0 leaves it with 1. An empty list returns 0.
            int res = 0;
            if (_shopList.Count > 0)
            {
                Random ran = new Random();
                int i = ran.Next(0, _shopList.Count);
                var p1 = _shopList[i];

                int q = p1.quantity;
                if (q - 1 > 0)
                {
                    p1.quantity = q - 1;
                }
                else
                {
                    _shopList.Remove(p1);
                }

                res = p1.shopId;
            }
            return res;

        }
        /// <summary>
        /// 设置多店铺商品数量
        /// </summary>
        /// <param name="urlList"></param>
        public List<CatchAllot> GetMultiShopList(List<string> urlList)
        {
            // Shop ids come from the comma-separated "MultiShop" text, trimmed, with blank entries
            // skipped. When that text is empty, an empty list is returned.
            List<CatchAllot> shopList = new List<CatchAllot>();
            string shops = APIRequest.Category2Txt("MultiShop");
            if (!string.IsNullOrEmpty(shops))
            {
                var shopIds = shops.Split(',');
                foreach (var item in shopIds)
                {
                    string shopId = item.Trim();
                    if (!string.IsNullOrEmpty(shopId))
                    {
                        CatchAllot itemAdd = new CatchAllot();
                        itemAdd.shopId = DataConvert.ToInt(shopId);
                        itemAdd.quantity = 0;
                        shopList.Add(itemAdd);
                    }
                }
                // Each shop gets the integer share of the URL count. Example: 7 URLs over 3 shops
                // gives 2 each.
                int i = urlList.Count / shopList.Count;
                if (i > 0)
                {
                    foreach (var item in shopList)
                    {
                        item.quantity = i;
                    }
                }
                // The remainder goes one apiece to the first shops in list order. In the example,
                // 7 % 3 = 1, so the quantities become [3, 2, 2].
                int balance = urlList.Count % shopList.Count;
                if (balance != 0)
                {
                    for (int j = 0; j < balance; j++)
                    {
                        shopList[j].quantity += 1;
                    }
                }
                // Shops left with zero are dropped. Example: 2 URLs over 3 shops gives [1, 1, 0],
                // and only the first two shops are returned.
                shopList = (from x in shopList
                            where x.quantity > 0
                            select x).ToList();
            }


            return shopList;

        }
        /// <summary>
        /// 图片上传
        /// </summary>
        /// <param name="file"></param>
        public string ImgChangeSizeLocalV2(string file, int shopId, bool isTry = true)
        {
            // Returns an empty string for a missing file. Otherwise it returns an image URL or id,
            // or an empty string when the second attempt fails.
            string url = "";
            // A missing file returns at once, so the check below always passes when reached.
            if (string.IsNullOrEmpty(file) || !System.IO.File.Exists(file))
            {
                return "";
            }
            if (!string.IsNullOrEmpty(file) && System.IO.File.Exists(file))
            {
                var v2Req = new DorteZa.V2_Upload_imageRequest();
                v2Req.image = file;
                var v2R = ToolServer.Shopee.Item.V2_Upload_image(v2Req, shopId);
                // An upload counts as successful only when image info is present and its Image_id
                // does not contain "exceeded". Otherwise the result goes to the failure branch.
                if (v2R != null && v2R.Response != null && v2R.Response.Image_info != null && !v2R.Response.Image_info.Image_id.Contains("exceeded"))
                {
                    url = v2R.Response.Image_info.Image_id;
                    // A 32-character image id is turned into a full URL by prefixing the file host
                    // path. Ids of any other length are returned unchanged.
                    if (url.Length == 32)
                    {
                        url = "https://s-cf-tw.shopeesz.com/file/" + url;
                    }
                }
                else if (v2R != null && !string.IsNullOrEmpty(v2R.Message))
                {
                    #region 裁剪图
                    // On the first failure that carries a message, a copy is written to the
                    // original path plus "img.jpg" (so "a.png" becomes "a.pngimg.jpg") through
                    // MakeThumbnail with the arguments shown. That copy is uploaded with isTry
                    // false, so no image is tried more than twice.
                    if (isTry)
                    {
                        ImageOperator imgOpera = new ImageOperator();
                        string pasthLocalNew = file + "img.jpg";
                        imgOpera.MakeThumbnail(file, pasthLocalNew, 640, 640, 1024 * 100, "HW");
                        if (!string.IsNullOrEmpty(pasthLocalNew) && System.IO.File.Exists(pasthLocalNew))
                        {
                            url = ImgChangeSizeLocalV2(pasthLocalNew, shopId, false);
                        }
                    }
                    else
                    {
                        // On the second failure the error message is logged and an empty string
                        // is returned.
                        Log.WriteLog("上传商品图片失败" + v2R.Message);
                        url = "";
                    }
                    #endregion


                }
            }
            return url;
            
        }

        /// <summary>
        /// Static, so all instances share one upload loop. StarDownPicThread starts a new loop only
        /// while this is null.
        /// </summary>
        static Thread autoThread;

        /// <summary>
        /// Aborts the running loop and clears the field so a later StarDownPicThread can start a
        /// new one.
        /// </summary>
        public void StopThread()
        {
            if (autoThread != null)
            {
                autoThread.Abort();
                autoThread = null;
            }
        }
        /// <summary>
        /// 启动自动下载线程
        /// </summary>
        public void StarDownPicThread()
        {
            // A second call while the loop exists does nothing.
            if (autoThread != null)
            {
                return;
            }
            autoThread = new Thread(UpdataThread);
            // Background, so the upload loop does not keep the process alive on exit.
            autoThread.IsBackground = true;
            autoThread.Start();
        }
        /// <summary>
        /// 线程
        /// </summary>
        public void UpdataThread()
        {
            // AddData loops until the thread is aborted. The finally block clears the static
            // reference whichever way the loop ends.
            try
            {
                AddData();
            }
            catch (ThreadInterruptedException)
            {
            }
            finally
            {
                StopThread();
            }
        }
        /// <summary>
        /// Holds shop ids, as strings, whose upload has failed once. Later pictures for those shops
        /// are skipped for the life of this instance, since the list is never cleared.
        /// </summary>
        private List<string> listInvalidShop = new List<string>();
        /// <summary>
        /// 添加数据
        /// </summary>
        public void AddData()
        {
            // Nothing sets this flag to false, so the loop runs until the thread is aborted.
            bool isOts = true;
            int cpItemId = 0;
            // The item id of the first pending row at start-up serves as a marker. Each pass stops
            // at the first row whose item id equals it, before that row is handled.
            DataTable dtTrans = OrderListService.GetAllPicByLocal();
            if (dtTrans != null && dtTrans.Rows.Count > 0)
            {
                cpItemId = DataConvert.ToInt(dtTrans.Rows[0]["itemId"]);
            }
            // Stays true until a row with a different item id has been processed. After that,
            // reaching the marker causes a 10-second wait instead of 3 seconds.
            bool isCpItemIdFirst = true;
            while (isOts)
            {
                try
                {
                    DataTable dt = OrderListService.GetAllPicByLocal();
                    // With nothing pending, the loop waits one second and polls again.
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        Application.DoEvents();
                        Thread.Sleep(1000);

                    }
                    else
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            string path = DataConvert.ToString(row["picUrl"]);
                            string itemId = DataConvert.ToString(row["itemId"]);
                            int shopId = DataConvert.ToInt(row["shopID"]);
                            if (DataConvert.ToInt(itemId) == cpItemId)
                            {
                                if (isCpItemIdFirst)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(3000);
                                }
                                else
                                {
                                    Thread.Sleep(10000);
                                }
                                break;
                            }
                            else
                            {
                                isCpItemIdFirst = false;
                            }

                            // A path that is not an existing file, does not contain "http" and is
                            // not 32 characters long is recorded as a failed local picture and
                            // skipped. URLs and 32-character ids are treated as already uploaded.
                            if (!File.Exists(path) && !path.Contains("http") && path.Length!=32)
                            {
                                Sp_FailLocalPic faildata = new Sp_FailLocalPic();
                                faildata.ItemId = DataConvert.ToInt(itemId);
                                faildata.ImgUrl = path;
                                faildata.ShopId = shopId;
                                OrderListService.InsertFailLocalPic(faildata);
                                Log.WriteLog("自动上传图片：【" + path + "】本地图片不存在！");
                                continue;
                            }
                            // Only existing files are uploaded, and only for shops not yet in
                            // listInvalidShop.
                            if (!string.IsNullOrEmpty(path) && File.Exists(path) && !listInvalidShop.Contains(DataConvert.ToString(shopId)))
                            {
                                var web_path = picMove(path, shopId);
                                // An empty result or the text "请求失败" counts as failure. Either one
                                // puts the shop on the skip list for the rest of the loop's life.
                                if (!string.IsNullOrEmpty(web_path) && web_path != "请求失败")
                                {
                                    // On success the web path is recorded against the local path.
                                    OrderListService.UpdateLocalToWebPic(path, web_path);
                                }
                                else
                                {
                                    listInvalidShop.Add(DataConvert.ToString(shopId));
                                }

                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any error in a pass is logged after a two-second pause, and the loop carries
                    // on with the next pass.
                    Application.DoEvents();
                    Thread.Sleep(2000);
                    Log.WriteLog("自动上传图片：" + ex.Message);
                }

            }
        }

        /// <summary>
        /// 把本地图片转为网络路径 
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="shopId">店铺id</param>
        /// <returns></returns>
        private string picMove(string path, int shopId)
        {
            try
            {
                bool isCommon = true;
                // The setting defaults to true when it is empty. When it converts to false, every
                // "sku.jpg" in the path becomes ".jpg", so "1sku.jpg" is uploaded as "1.jpg".
                var defStr = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbUpload", "ckbUploadSkuPic", "");
                if (string.IsNullOrEmpty(defStr))
                {
                    isCommon = true;
                }
                else
                {
                    isCommon = DataConvert.ToBoolean(defStr);
                }
                if (isCommon == false)
                {
                    path = path.Replace("sku.jpg", ".jpg");
                }

                var defEwmStr = ToolServer.ConfigData.GetUserConfig("PddUpload", "ckbUpload", "ckbUploadEWM", "");
                bool isCatchPlat = false;
                if (!string.IsNullOrEmpty(defEwmStr))
                {
                    if (DataConvert.ToBoolean(defEwmStr))
                    {
                        isCatchPlat = true;
                    }
                }
                if (isCatchPlat)
                {
                    var pastnew = path;
                    try
                    {
                        path = pastnew;
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog("自动上传图片--二维码自动打码失败" + ex.Message);
                    }
                }


                // Uploads with one resize retry. A non-empty result is returned as the web path.
                var url = ImgChangeSizeLocalV2(path, shopId, true);
                if (!string.IsNullOrEmpty(url))
                {
                    return url;
                }
                else
                {
                    // On failure a row is written with only the path and shop id, and the empty
                    // return makes AddData skip this shop from then on.
                    Sp_FailLocalPic faildata = new Sp_FailLocalPic();

                    faildata.ImgUrl = path;
                    faildata.ShopId = shopId;
                    OrderListService.InsertFailLocalPic(faildata);
                    Log.WriteLog("上传商品图片失败" + Environment.NewLine + path );

                    return "";
                }
            }
            catch
            {
                // Any exception also returns an empty string, which AddData treats as an upload
                // failure.
                return "";
            }
        }


        #region 处理图片尺寸及大小
        public void CheckEWMOLD(ref string url)
        {
        }
        /// <summary>
        /// 马赛克好
        /// </summary>
        /// <param name="sImage"></param>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        public Bitmap MaSaiKeGraphics(Image sImage, int val, Rectangle rectangle)
        {
            // Draws on a new bitmap built from the source, so the source image is left untouched.
            // The rectangle must lie inside the image, since GetPixel is read at each block's
            // top-left corner.
            Bitmap bitmap = new Bitmap(sImage);
            if (bitmap.Equals(null))
            {
                return null;
            }
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                int num = rectangle.Left;
                int num2 = rectangle.Top;
                int width = 0;
                int height = 0;
                long remainder = 0L;
                // Block counts are the ceiling of the size over val, minus 1, because the loops
                // below run up to and including them. Example: height 25 with val 10 gives 2
                // remainder 5, so rows start at 0, 10 and 20. Height 20 gives 2 remainder 0, which
                // becomes 1, so rows start at 0 and 10. A val of 0 makes DivRem throw.
                long num3 = Math.DivRem((long)rectangle.Height, (long)val, out remainder);
                if (remainder == 0L)
                {
                    num3 -= 1L;
                }
                long num4 = Math.DivRem((long)rectangle.Width, (long)val, out remainder);
                if (remainder == 0L)
                {
                    num4 -= 1L;
                }
                for (int i = 0; i <= num3; i++)
                {
                    num2 = rectangle.Top + i * val;
                    // The last row and column are clipped at the rectangle's bottom and right
                    // edges. Example: with height 25 the third row is 5 pixels tall.
                    if (num2 + val > rectangle.Bottom)
                    {
                        height = rectangle.Bottom - num2;
                    }
                    else
                    {
                        height = val;
                    }
                    for (int j = 0; j <= num4; j++)
                    {
                        num = rectangle.Left + j * val;
                        if (num + val > rectangle.Right)
                        {
                            width = rectangle.Right - num;
                        }
                        else
                        {
                            width = val;
                        }
                        Rectangle rect = new Rectangle(num, num2, width, height);
                        // Each block is filled with the color of its own top-left pixel, which
                        // produces the mosaic effect.
                        Color color = bitmap.GetPixel(num, num2);
                        SolidBrush brush = new SolidBrush(color);
                        graphics.FillRectangle(brush, rect);
                    }
                }
            }
            return bitmap;
        }
        private static string MakePassword(int pwdlen)
        {
            // Builds a string of pwdlen characters, each picked at random from 62 letters and
            // digits. A length of zero or less gives an empty string.
            string text = "";
            string text2 = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int startIndex;
            Random random = new Random();
            for (int i = 0; i < pwdlen; i++)
            {
                startIndex = random.Next(text2.Length);
                text += text2[startIndex];
            }
            return text;
        }
        #endregion

        public void CheckEWM(ref string url)
        {
        }
        #region 弹窗提示
        /// <summary>
        /// 显示弹窗 点击确定->关闭
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        public void MessageShow(string text, string caption = "提示")
        {
            // The setting is in seconds, so "3" gives a 3000 ms timer. A value that converts to
            // zero or less shows the box with no auto-close timer.
            string time = ToolServer.ConfigData.GetUserConfig("PddCatch", "txtColseTime", "txtColseTime", "");
            if (!string.IsNullOrEmpty(time))
            {
                CloseTime = DataConvert.ToInt(time) * 1000;
                if (CloseTime > 0)
                {
                    // The timer is started before the modal box opens. Its tick runs on the UI
                    // thread while the box's message loop is running, and it closes only a window
                    // titled "提示", so a box shown with another caption stays open.
                    StartKiller();
                    DevExpress.XtraEditors.XtraMessageBox.Show(text, caption);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(text, caption);
                }

            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(text, caption);
            }

        }
        /// <summary>
        /// 窗体激活 true激活顶部窗口，false未找到目标窗口
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        public bool Activate(string caption)
        {
            // When the caption contains the main tool's name, it is replaced by the main window
            // title of the first process whose name contains "ShopeeZhuli", if one is found. The
            // open forms are then compared with that title by exact text, and the first match is
            // activated.
            bool bo = false;
            if (caption.Contains("虾皮上货助理"))
            {
                foreach (Form f in Application.OpenForms)
                {
                    var chuangKouTitle = GetTitleByProcessName("ShopeeZhuli");
                    if (!string.IsNullOrEmpty(chuangKouTitle))
                    {
                        caption = chuangKouTitle;
                    }
                    if (f.Text == caption)
                    {
                        f.Activate();
                        bo = true;
                        break;
                    }
                }
            }
            else
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Text == caption)
                    {
                        f.Activate();
                        bo = true;
                        break;
                    }
                }
            }
            return bo;

        }
        /// <summary>
        /// //检测是否存在
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        public bool IsExist(string caption)
        {
            // An empty caption returns false. The result comes from FindWindow on the possibly
            // replaced title and does not depend on which form is being visited, so the loop does
            // at most one useful check. With no open forms it returns false.
            bool bo = false;
            if (caption != "")
            {
                foreach (Form f in Application.OpenForms)
                {
                    var chuangKouTitle = GetTitleByProcessName("ShopeeZhuli");
                    if (!string.IsNullOrEmpty(chuangKouTitle))
                    {
                        caption = chuangKouTitle;
                    }
                    int _intHwnd = DataConvert.ToInt(FindWindow(null, caption));
                    if (_intHwnd != 0)
                    {
                        bo = true;
                        break;
                    }
                }
            }
            return bo;

        }
        /// <summary>
        /// 是否激活
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        public bool IsActive(string caption)
        {
            // The caption only needs to be non-empty. The result is true only when the process
            // title is found and the window with that title is the calling thread's active window,
            // as returned by GetActiveWindow.
            bool bo = false;
            if (caption != "")
            {
                foreach (Form f in Application.OpenForms)
                {
                    var chuangKouTitle = GetTitleByProcessName("ShopeeZhuli");
                    if (!string.IsNullOrEmpty(chuangKouTitle))
                    {
                        caption = chuangKouTitle;
                        IntPtr fwId = FindWindow(null, caption);
                        IntPtr wId = GetActiveWindow();
                        if (fwId == wId)
                        {
                            bo = true;
                            break;
                        }
                    }
                    continue;
                }
            }
            return bo;

        }
        #region 启动一个用户线程 定时关闭提示对话框
        /// <summary>
        /// 启动一个用户线程 定时关闭提示对话框
        /// </summary>
        private void StartKiller()
        {
            // A Windows Forms timer ticks on the UI thread. A new one is created on each call, and
            // Timer_Tick stops it after its first tick, so it fires once.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = CloseTime;
            t.Tick += new EventHandler(Timer_Tick);
            t.Start();
        }
        /// <summary>
        /// 定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // The close attempt comes before the timer is stopped. If no "提示" window is open by
            // then, the tick has no effect.
            KillMessageBox();//关闭指定标题的窗口

            ((System.Windows.Forms.Timer)sender).Stop();//结束计时器
        }
        /// <summary>
        /// WM_CLOSE is posted rather than sent, so the call returns without waiting for the dialog
        /// to close.
        /// </summary>
        private void KillMessageBox()
        {
            IntPtr ptr = FindWindow(null, "提示");//查找对话框
            if (ptr != IntPtr.Zero)
            {
                PostMessage(ptr, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);//关闭对话框
            }
        }
        /// <summary>：给定进程名返回标题
        /// 
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public string GetTitleByProcessName(string processName)
        {
            //返回标题
            string chuangKouTitle = "";

            //获取本地计算机的关联流程摘要表
            Process[] myProcesses = Process.GetProcesses();
            // Matching is a case-sensitive substring test, and the first matching process in
            // enumeration order wins. If nothing matches, the result is an empty string.
            foreach (Process myPro in myProcesses)
            {
                //匹配程序名
                if (myPro.ProcessName.Contains(processName))
                {
                    // MainWindowTitle is empty for a process without a main window. Callers then
                    // keep their own caption because they check for an empty result.
                    chuangKouTitle = myPro.MainWindowTitle;
                    break;
                }
            }
            return chuangKouTitle;
        }
        #endregion
        #endregion


    }
}
