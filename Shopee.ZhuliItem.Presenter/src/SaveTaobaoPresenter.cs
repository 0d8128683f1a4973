/*
 * Turns a block of Taobao or Tmall item links into saved items. CatchAndSaveTaobaoUrls splits the
 * text and keys each link by its item id. It then runs CatchItem on a background thread while the
 * calling thread pumps UI messages and a progress window tracks the work. For each id,
 * GetTaobaoEntity reads the cookie file, calls the detail endpoint and maps the title, images, SKU
 * properties and each SKU's price and stock into a CatchEntity, which SaveEntityPresenter stores.
 * The caller and the worker thread share _view, _failUrls, _commonProperty and UploadMoreShopList,
 * so these fields must be set before the thread starts. Failed links go to a timestamped file
 * whose path is written to user config.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.View;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 保存淘宝/天猫商品：带登录 cookie（taobaoCookie.txt）取宝贝详情数据，存成商品。
    /// 抓取失败的链接写进失败文件（设置 PddCatch/haveFailTbUrl），不是宝贝链接的条数记在 PddCatch/erroUrlNum
    /// </summary>
    public class SaveTaobaoPresenter : ISaveTaobaoPresenter, IPresenterBase
    {
        private ISaveEntityPresenter _saveEntityPresenter;
        /// <summary>
        /// Resolved from ObjectGetter on first access and then reused; that first access normally
        /// happens on the worker thread inside CatchItem.
        /// </summary>
        private ISaveEntityPresenter SaveEntityPresenter
        {
            get
            {
                if (_saveEntityPresenter == null)
                {
                    _saveEntityPresenter = ObjectGetter.GetPresenter<ISaveEntityPresenter>();
                }
                return _saveEntityPresenter;
            }
        }

        private ICommonPresenter _commonPresenter = new CommonPresenter();
        /// <summary>
        /// Set on each call from parms[1] and handed to every SaveEntity call; CatchItem may
        /// overwrite its shopId per item.
        /// </summary>
        private PDDCommonProperty _commonProperty;
        /// <summary>
        /// Passed through to SaveEntity; it is replaced only when a third argument is given, so a
        /// later two-argument call keeps the dictionary from an earlier call.
        /// </summary>
        private Dictionary<int, Sp_pddItem> UploadMoreShopList = new Dictionary<int, Sp_pddItem>();
        /// <summary>
        /// Created per call, sized to the number of distinct item ids, updated from the worker
        /// thread and closed once that thread ends.
        /// </summary>
        private ProgressBarView _view;
        /// <summary>
        /// Links that could not be fetched or saved; recreated on each call, filled by the worker
        /// thread and read by the caller only after the thread has finished.
        /// </summary>
        private List<string> _failUrls;

        /// <summary>
        /// 宝贝详情接口，可在设置文件 Tool/Taobao/DetailUrl 改写
        /// </summary>
        private static string DetailUrl
        {
            get
            {
                // Read on every access, so a changed config value applies to the next request.
                string url = AppConfig.GetConfig("Tool", "Taobao", "DetailUrl");
                return string.IsNullOrEmpty(url) ? "https://h5api.m.taobao.com/h5/mtop.taobao.detail.getdetail/6.0/" : url;
            }
        }

        /// <summary>
        /// Expects parms[0] as the link text and parms[1] as the PDDCommonProperty. Returns the
        /// count of unrecognised lines plus failed links: for example, 10 lines with 2 unrecognised
        /// and 1 failed fetch return 3.
        /// </summary>
        public object CatchAndSaveTaobaoUrls(params object[] parms)
        {
            string allUrls = parms[0] as string;
            _commonProperty = parms[1] as PDDCommonProperty;
            if (parms.Length >= 3)
            {
                UploadMoreShopList = parms[2] as Dictionary<int, Sp_pddItem>;
            }
            int errorUrlNum = 0;
            Dictionary<string, string> items = new Dictionary<string, string>();
            // Keying by item id drops duplicates: two links with id 123 keep only the later link,
            // and only one fetch is made for that id.
            foreach (string url in (allUrls ?? "").Split(new char[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string itemId = GetItemId(url);
                if (itemId == "")
                {
                    errorUrlNum++;
                    continue;
                }
                items[itemId] = url;
            }
            _failUrls = new List<string>();
            _view = new ProgressBarView(items.Count);
            _view.Show();
            // The fetch runs off the UI thread, while the loop below calls DoEvents every 200 ms
            // to keep the window responsive. The method therefore blocks its caller until every
            // item is done, and IsBackground lets the process exit without waiting for the thread.
            System.Threading.Thread userThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(CatchItem));
            userThread.IsBackground = true;
            userThread.Start(items);
            while (userThread.IsAlive)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(200);
            }
            _view.Close();

            string failPath = "";
            if (_failUrls.Count > 0)
            {
                // 失败文件第一行是提示文字，之后每行一个失败链接
                failPath = AppConfig.CurrentDomainDirectory + @"FailTaoBaoUrl\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                Directory.CreateDirectory(Path.GetDirectoryName(failPath));
                // The header is inserted after counting, so it reports only link lines: 3 failures
                // give a 4-line file.
                _failUrls.Insert(0, "有" + _failUrls.Count + "条链接抓取失败，是否重新抓取");
                File.WriteAllLines(failPath, _failUrls.ToArray(), Encoding.UTF8);
            }
            // Written even when nothing failed, so an empty path replaces the failure-file setting
            // left by an earlier run.
            ToolServer.ConfigData.SetUserConfig("PddCatch", "haveFailTbUrl", "haveFailTbUrl", failPath);
            ToolServer.ConfigData.SetUserConfig("PddCatch", "erroUrlNum", "erroUrlNum", DataConvert.ToString(errorUrlNum));
            return errorUrlNum + _failUrls.Count;
        }

        /// <summary>
        /// 宝贝编号：链接中的 id 参数（淘宝、天猫各种宝贝链接）
        /// </summary>
        private static string GetItemId(string url)
        {
            Match match = Regex.Match(url, PublicParameter.taobaoPattern.Replace("http://", "http[s]?://"), RegexOptions.IgnoreCase);
            if (match.Success && match.Groups["itemCode"].Value != "")
            {
                return match.Groups["itemCode"].Value;
            }
            match = Regex.Match(url, @"(taobao|tmall)\.com.*[?&]id=(\d+)", RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[2].Value : "";
        }

        /// <summary>
        /// Runs on the worker thread; the dictionary maps item id to the original link, and that
        /// link is what goes to SaveEntity and the fail list.
        /// </summary>
        public void CatchItem(object obj)
        {
            Dictionary<string, string> items = obj as Dictionary<string, string>;
            List<string> urls = new List<string>(items.Values);
            // Built once per run; when it has entries, a shop is picked at random for each item
            // before saving.
            List<CatchAllot> catchAllotList = _commonPresenter.GetMultiShopList(urls);
            int index = 0;
            foreach (string itemId in items.Keys)
            {
                try
                {
                    // The index counts from 0 but the text counts from 1, e.g. index 0 of 5 reads
                    // as item 1 of 5.
                    _view.SetInfo(index, "共" + items.Count + "条,正在抓取第" + (index + 1) + "条");
                    CatchEntity entity = GetTaobaoEntity(itemId);
                    if (catchAllotList.Count > 0)
                    {
                        // Overwrites shopId on the shared property object, so the shop picked for
                        // the last item is still set after the run.
                        _commonProperty.shopId = _commonPresenter.SetMultiShopRandom(catchAllotList);
                    }
                    // A null entity means no item data came back, and it counts as a failure the
                    // same as a false from SaveEntity; SaveEntity is not called for a null entity.
                    if (entity == null || !SaveEntityPresenter.SaveEntity(entity, _commonProperty, items[itemId], UploadMoreShopList))
                    {
                        _failUrls.Add(items[itemId]);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as a network or JSON error, is logged, and the link is
                    // recorded as failed so the loop goes on with the next id.
                    Log.WriteLog("问题链接" + items[itemId], ex);
                    _failUrls.Add(items[itemId]);
                }
                finally
                {
                    index++;
                }
            }
        }

        /// <summary>
        /// 取宝贝详情数据：标题、主图、SKU 属性（含属性图）、每个 SKU 的价格和库存
        /// </summary>
        private CatchEntity GetTaobaoEntity(string itemId)
        {
            // The cookie file is reread for each item; when it is missing, an empty Cookie header
            // is sent.
            string cookiePath = AppConfig.CurrentDomainDirectory + "taobaoCookie.txt";
            string cookie = File.Exists(cookiePath) ? File.ReadAllText(cookiePath) : "";
            System.Net.WebClient client = new System.Net.WebClient();
            client.Encoding = Encoding.UTF8;
            client.Headers.Add("Cookie", cookie);
            // The query is data={"itemNumId":"<id>"}, URL-encoded as a whole.
            string json = client.DownloadString(DetailUrl + "?data=" + HttpUtility.UrlEncode("{\"itemNumId\":\"" + itemId + "\"}"));
            JToken data = JObject.Parse(json)["data"];
            // A response without data.item yields null, which CatchItem counts as a failure.
            if (data == null || data["item"] == null)
            {
                return null;
            }
            CatchEntity entity = new CatchEntity();
            entity.onlinekey = itemId;
            entity.goodsName = DataConvert.ToString(data["item"]["title"]);
            entity.goodsContent = "";
            entity.goodsContentImgList = new List<string>();
            entity.imgList = new List<string>();
            foreach (JToken img in data["item"]["images"] ?? new JArray())
            {
                string url = DataConvert.ToString(img);
                // Protocol-relative image URLs starting with // get http: put in front.
                entity.imgList.Add(url.StartsWith("//") ? "http:" + url : url);
            }
            JToken sku2info = null;
            if (data["apiStack"] != null && data["apiStack"].HasValues)
            {
                // apiStack[0].value holds a JSON string, so it is parsed a second time to reach
                // skuCore.sku2info, which maps skuId to price and quantity.
                sku2info = JObject.Parse(DataConvert.ToString(data["apiStack"][0]["value"])).SelectToken("skuCore.sku2info");
            }
            if (sku2info != null && sku2info["0"] != null)
            {
                // The entry keyed "0" gives the item price, which also serves as the fallback for
                // SKUs that have no entry of their own.
                entity.price = DataConvert.ToDecimal(sku2info["0"].SelectToken("price.priceText"));
            }
            entity.SkuPropertyDic = new Dictionary<string, List<string>>();
            entity.PropertyPicDic = new Dictionary<string, string>();
            entity.skuList = new List<CatchSku>();
            // 属性值 "pid:vid" → "属性名:属性值"
            Dictionary<string, string> valueNames = new Dictionary<string, string>();
            // Fills SkuPropertyDic with each property name and its value names, and fills
            // valueNames so that "1:10" maps to "Color:Red". PropertyPicDic is keyed by the value
            // name alone, so equal value names under two properties share one picture, and the
            // later one wins.
            foreach (JToken prop in data.SelectToken("skuBase.props") ?? new JArray())
            {
                string name = DataConvert.ToString(prop["name"]);
                List<string> values = new List<string>();
                foreach (JToken v in prop["values"])
                {
                    string value = DataConvert.ToString(v["name"]);
                    values.Add(value);
                    valueNames[DataConvert.ToString(prop["pid"]) + ":" + DataConvert.ToString(v["vid"])] = name + ":" + value;
                    string image = DataConvert.ToString(v["image"]);
                    if (image != "")
                    {
                        entity.PropertyPicDic[value] = image.StartsWith("//") ? "http:" + image : image;
                    }
                }
                entity.SkuPropertyDic[name] = values;
            }
            foreach (JToken sku in data.SelectToken("skuBase.skus") ?? new JArray())
            {
                List<string> specs = new List<string>();
                // A propPath such as "1:10;2:20" becomes "Color:Red;Size:M"; any part missing from
                // valueNames is dropped from specs.
                foreach (string path in DataConvert.ToString(sku["propPath"]).Split(';'))
                {
                    if (valueNames.ContainsKey(path))
                    {
                        specs.Add(valueNames[path]);
                    }
                }
                CatchSku catchSku = new CatchSku();
                catchSku.specs = string.Join(";", specs.ToArray());
                JToken info = sku2info == null ? null : sku2info[DataConvert.ToString(sku["skuId"])];
                // A SKU with no sku2info entry takes the item price and a stock of 0.
                catchSku.price = info == null ? entity.price : DataConvert.ToDecimal(info.SelectToken("price.priceText"));
                catchSku.num = info == null ? 0 : DataConvert.ToInt(info["quantity"]);
                entity.skuList.Add(catchSku);
            }
            return entity;
        }
    }
}
