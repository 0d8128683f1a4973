/*
 * Collects AliExpress item links from free text, fetches and saves each item, and offers helpers
 * that render HTML to an image file, download images, read image files and build random strings.
 * CatchAndSaveAliExpressUrls filters the links and shows a progress window. It then runs CatchItem
 * on a background thread and pumps the UI message loop until that thread ends. CatchItem reads the
 * shared fields _commonProperty, UploadMoreShopList, totalNum and updateProgress, which the caller
 * sets beforehand, and adds its failure count to _failNum, which the caller returns once the
 * worker has finished. WriteBmp hosts a WebBrowser control, so RunWithSingleThread starts it on an
 * STA thread and waits for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using System.Text.RegularExpressions;


using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.IPresenter;
using Renrafen.CommonUtil;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.View;
using Renrafen.Tool.ComModule.Commom;
using System.Drawing.Imaging;
using System.Drawing;
using Renrafen.Tool.ComModule;
using Newtonsoft.Json.Linq;
using SSFXSDK.Domain;
using Newtonsoft.Json;
using System.Web;
using SSFXSDK;
using System.Net;
using System.Windows.Forms;
using CatchAliSDK;

namespace Shopee.ZhuliItem.Presenter
{
    public class SaveAliExpressPresenter : ISaveAliExpressPresenter, IPresenterBase
    {
        #region 属性
        /// <summary>
        /// Used by the worker to build the multi-shop list and to pick a shop for each item.
        /// </summary>
        ICommonPresenter _commonPresenter = new CommonPresenter();

        IOrderListPresenter _orderListPresenter;

        /// <summary>
        /// Resolved through ObjectGetter on first read and then cached; the setter lets a caller
        /// supply an instance instead.
        /// </summary>
        IOrderListPresenter OrderListPresenter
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

        ISaveEntityPresenter _saveEntityPresenter;
        /// <summary>
        /// Same lazy pattern; CatchItem saves every fetched entity through this presenter.
        /// </summary>
        ISaveEntityPresenter SaveEntityPresenter
        {
            get
            {
                if (_saveEntityPresenter == null)
                {
                    _saveEntityPresenter = ObjectGetter.GetPresenter<ISaveEntityPresenter>();
                }
                return _saveEntityPresenter;
            }
            set { _saveEntityPresenter = value; }
        }

        /// <summary>
        /// Settings for the current run. CatchItem writes a randomly chosen shopId into this same
        /// instance, so the change is visible to whoever passed it in.
        /// </summary>
        PDDCommonProperty _commonProperty;

        /// <summary>
        /// Replaced only when a call passes a third argument, so a call without one reuses the
        /// dictionary from the last call that had one, or this empty one.
        /// </summary>
        Dictionary<int, Sp_pddItem> UploadMoreShopList = new Dictionary<int, Sp_pddItem>();

        ProgressBarView _view;

        /// <summary>
        /// Reset at the start of each run; it first counts the links rejected by the filter, then
        /// the worker adds its own failures.
        /// </summary>
        int _failNum;
        #endregion

        #region 采集速卖通商品
        
        /// <summary>
        /// 采集速卖通商品
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object CatchAndSaveAliExpressUrls(params object[] parms)
        {
            // Expects the raw link text first and the settings second; the `as` casts yield null
            // rather than throwing if the types differ.
            var itemUrls = parms[0] as string;
            _commonProperty = parms[1] as Shopee.ZhuliItem.Common.PDDCommonProperty;
            _failNum = 0;
            if (parms.Length >= 3)
            {
                UploadMoreShopList = parms[2] as Dictionary<int, Sp_pddItem>;
            }

            List<string> urlList = new List<string>();

            if (!string.IsNullOrEmpty(itemUrls))
            {
                var array = itemUrls.Split(new string[] { "http://", " ", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                // Input made only of separators, such as "  \n", returns null instead of a count.
                if (array == null || array.Length <= 0)
                {
                    return null;
                }

                for (int i = 0; i < array.Count(); i++)
                {
                    if (array[i].Trim().Contains("http://") || array[i].Trim().Contains("https://"))
                    {
                        itemUrls = array[i].Trim();
                    }
                    else
                    {
                        itemUrls = "http://" + array[i].Trim();
                    }
                    // A piece of two characters or fewer ends up at nine or fewer and is dropped
                    // without counting as a failure.
                    if (itemUrls.Length > 9)
                    {
                        // Only links containing both "aliexpress" and "item" are fetched, and the
                        // check is case-sensitive; every other piece counts as a failure.
                        if (itemUrls.IndexOf("aliexpress") >= 0 && itemUrls.IndexOf("item") >= 0)
                        {
                            urlList.Add(itemUrls);
                        }
                        else
                        {
                            _failNum++;
                        }
                    }
                }
            }

            _view = new ProgressBarView(urlList.Count);
            _view.Show();

            // The worker reports progress through this delegate, which writes to the progress
            // window.
            updateProgress = SetTextMessage;

            rowIndex = 0;
            totalNum = urlList.Count;

            // A background thread, so it won't keep the process alive; the URL list is passed as
            // the start argument.
            Thread thread = new Thread(CatchItem);
            thread.IsBackground = true;
            thread.Start(urlList);

            // Blocks this call while keeping the UI responsive. The message loop is pumped once
            // per second until the worker ends, so the return can lag completion by up to a
            // second.
            while (thread.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(1000);
            }
            _view.Close();
           


            // This count covers the links rejected by the filter above plus the failures while
            // collecting or saving that CatchItem adds when it finishes.
            return _failNum;
        }

        private delegate void UpdateProgressBar(int currentIndex, string info);

        int totalNum;
        int rowIndex;
        UpdateProgressBar updateProgress;

        /// <summary>
        /// 抓取宝贝
        /// </summary>
        public void CatchItem(object obj)
        {
            // Runs on the worker thread. The local rowIndex below hides the field of the same
            // name, and this local drives both the progress text and the goods-number offset.
            List<string> itemUrls = obj as List<string>;

            PDDCommonProperty proty = _commonProperty;

            int failNum = 0;
            int rowIndex = 0;
            CatchAliExpress catchTianMao = new CatchAliExpress();


            // Built once for all URLs; when it is empty, the shop id in the settings is left as
            // supplied.
            List<CatchAllot> list = _commonPresenter.GetMultiShopList(itemUrls);



            //获取商品编号
            bool isOnlineKey = false;
            // Base goods number from the user config; an empty value leaves each entity's
            // onlinekey untouched.
            var onlinekey = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "GoodsNo", "");

            foreach (string itemUrl in itemUrls)
            {
                try
                {
                    // Reports the total and the one-based position: with totalNum 5 and rowIndex 0
                    // it shows item 1 of 5.
                    updateProgress(rowIndex, "共" + totalNum + "条,正在抓取第" + (rowIndex + 1) + "条");

                    try
                    {
                        CatchEntity aliEntity = catchTianMao.GetAliExpressEntity(itemUrl);

                        // A null entity is skipped without counting as a failure. The finally
                        // below still advances rowIndex, so later goods numbers keep their link
                        // positions.
                        if (aliEntity == null)
                        {
                            continue;
                        }

                        if (list.Count > 0)
                        {
                            // A shop is picked again for each item, overwriting shopId on the
                            // shared settings object.
                            proty.shopId = _commonPresenter.SetMultiShopRandom(list);
                        }

                        if (!string.IsNullOrEmpty(onlinekey))
                        {
                            // The last three characters of the configured goods number act as a
                            // counter. A value shorter than three characters has no counter and
                            // takes the appended-position form below.
                            string numStr = onlinekey.Length >= 3 ? onlinekey.Substring(onlinekey.Length - 3) : "";

                            isOnlineKey = Regex.IsMatch(numStr, @"^\d+$");
                            if (isOnlineKey)
                            {
                                // Example: base "AB005" at rowIndex 2 gives 5 + 2 = 7 and "AB007".
                                // Once the sum passes 999 the format grows a digit, so "AB998" at
                                // rowIndex 3 gives "AB1001".
                                int num = Renrafen.CommonUtil.DataConvert.ToInt(onlinekey.Substring(onlinekey.Length - 3));
                                num += rowIndex;
                                string newOnlineKey = onlinekey.Substring(0, onlinekey.Length - 3) + num.ToString("000");
                                aliEntity.onlinekey = newOnlineKey;
                            }
                            else
                            {
                                // Example: base "SKU-X" at rowIndex 4 gives "SKU-X4".
                                aliEntity.onlinekey = onlinekey + rowIndex;
                            }
                        }

                        // A false result from saving counts as one failure.
                        var result = SaveEntityPresenter.SaveEntity(aliEntity, proty, itemUrl, UploadMoreShopList);

                        if (!result)
                        {
                            failNum += 1;
                        }

                    }
                    catch (Exception ex)
                    {
                        // Exceptions from fetching or saving are logged with the link and counted
                        // as failures.
                        Log.WriteLog(itemUrl + "抓取失败，请重试");

                        Log.WriteLog(ex);

                        failNum += 1;
                    }
                }
                catch (Exception ex)
                {
                    // Reached only by exceptions outside the inner block, such as one from the
                    // progress update; these are logged but not counted.
                    Log.WriteLog("问题链接" + itemUrl);

                    Log.WriteLog(ex);
                }

                finally
                {
                    // Runs on every path, including the skip for a null entity.
                    rowIndex++;
                }
            }
            // Added once after the loop, so the caller sees the total only after the thread ends.
            _failNum += failNum;
        }

        /// <summary>
        /// Called from the worker thread through updateProgress.
        /// </summary>
        public void SetTextMessage(int currentIndex, string info)
        {
            _view.SetInfo(currentIndex, info);
        }

        /// <summary>
        /// Applies one arithmetic step to a price, then the user's rounding setting. An
        /// unrecognised operator returns the price unchanged, and "/" with num 0 throws
        /// DivideByZeroException. Example: 10 "*" 1.25 gives 12.5, which RoundYuan turns into 13
        /// and RoundJiao leaves at 12.5; 12.45 under RoundJiao becomes 12.5.
        /// </summary>
        private decimal GetPrice(decimal price, string split, decimal num)
        {
            decimal y = price;

            if (split == "+")
            {
                y = price + num;
            }
            else if (split == "-")
            {
                y = price - num;
            }
            else if (split == "*")
            {
                y = price * num;
            }
            else if (split == "/")
            {
                y = price / num;
            }

            // Read on every call; any value other than the two below leaves the result unrounded.
            string ckbIsRounding = ToolServer.ConfigData.GetUserConfig("PddCatch", "ckbIsRounding", "ckbIsRounding", "");

            if (ckbIsRounding == "RoundYuan")
            {
                y = Math.Round(y, MidpointRounding.AwayFromZero);
            }
            else if (ckbIsRounding == "RoundJiao")
            {
                y = Math.Round(y, 1, MidpointRounding.AwayFromZero);
            }

            return y;

        }

        #endregion
        /// <summary>
        /// 在单线程中运行
        /// </summary>
        /// <param name="parm"></param>
        public void RunWithSingleThread(object parm)
        {
            // WebBrowser needs a single-threaded apartment, so WriteBmp gets its own STA thread.
            // The caller then blocks, polling every 200 ms, until that thread stops.
            ParameterizedThreadStart paraThread = new ParameterizedThreadStart(WriteBmp);
            Thread threadToRun = new Thread(paraThread);
            threadToRun.IsBackground = true;
            threadToRun.ApartmentState = ApartmentState.STA;
            threadToRun.Start(parm);
            while ((threadToRun.ThreadState & System.Threading.ThreadState.Stopped) == 0)
            {
                Thread.Sleep(200);
            }
        }


        public void WriteBmp(object parms)
        {
            // First attempt; the overload below retries itself on failure.
            WriteBmp(parms, 0);
        }
        /// <summary>
        /// Renders HTML to an image file. The list holds the path and the HTML, plus an optional
        /// width (three items) or width and height (four items). Exceptions raised before the
        /// drawing step are logged and retried until time reaches 2, so a call through
        /// WriteBmp(parms) makes at most three attempts.
        /// </summary>
        public void WriteBmp(object parms, int time)
        {
            WebBrowser browser = null;
            Bitmap bmp = null;
            try
            {
                var val = parms as IList<string>;

                int width2 = 0;
                int height2 = 0;
                if (val == null || val.Count != 2)
                {

                    if (val != null && val.Count == 4)
                    {
                        // With four items, width2 and height2 fix the bitmap size; with three,
                        // only the width is fixed and the height comes from the page.
                        width2 = Renrafen.CommonUtil.DataConvert.ToInt(val[2]);
                        height2 = Renrafen.CommonUtil.DataConvert.ToInt(val[3]);
                    }
                    else if (val.Count == 3)
                    {
                        width2 = Renrafen.CommonUtil.DataConvert.ToInt(val[2]);
                    }
                    else
                    {
                        return;
                    }
                }
                string path = val[0];
                string html = val[1];

                browser = new WebBrowser();
                // The HTML is written into a blank page and also assigned through DocumentText,
                // then the loop pumps messages until loading reports Complete.
                browser.Navigate("about:blank");
                browser.Document.Write(html);
                browser.DocumentText = html;
                if (val.Count == 3)
                {
                    browser.Width = Renrafen.CommonUtil.DataConvert.ToInt(val[2]);
                }
                browser.ScrollBarsEnabled = false;
                while (
                    browser.ReadyState != WebBrowserReadyState.Complete)
                { Application.DoEvents(); }


                Rectangle bounds = new Rectangle();
                int ts = 0;
                // Measures the body's scroll size up to three times while the width is 250 or
                // less. It waits 1 s, 1 s and then 2 s before those measurements, because the
                // first pass adds a fixed second to a zero sleep.
                while (ts < 3 && bounds.Width <= 250)
                {
                    Thread.Sleep(ts * 1000);
                    if (ts == 0)
                    {
                        //ie9内核兼容
                        Thread.Sleep(1000);
                    }
                    ts++;
                    bounds = new Rectangle(Point.Empty, new System.Drawing.Size(int.Parse(browser.Document.Body.GetAttribute("scrollWidth")), int.Parse(browser.Document.Body.GetAttribute("scrollHeight"))));
                }
                // If the page still measures 250 pixels wide or narrower, a new browser is loaded
                // with short pauses and measured once more, and that result is used whatever it
                // is.
                if (bounds.Width <= 250)
                {
                    browser = new WebBrowser();
                    browser.Navigate("about:blank");
                    browser.Document.Write(html);
                    Thread.Sleep(500);
                    browser.DocumentText = html;
                    Thread.Sleep(500);
                    bounds = new Rectangle(Point.Empty, new System.Drawing.Size(int.Parse(browser.Document.Body.GetAttribute("scrollWidth")), int.Parse(browser.Document.Body.GetAttribute("scrollHeight"))));
                }

                try
                {
                    // A zero-size page produces no file and no error.
                    if (bounds.Width > 0 && bounds.Height > 0)
                    {

                        // The bitmap size follows the item count, but the measured page bounds are
                        // still passed as the drawing rectangle.
                        if (val.Count == 2)
                        {
                            bmp = new Bitmap(bounds.Width, bounds.Height);
                            browser.Width = bounds.Width;
                            browser.Height = bounds.Height;
                        }
                        else if (val.Count == 3)
                        {
                            bmp = new Bitmap(width2, bounds.Height);
                            browser.Width = width2;
                            browser.Height = bounds.Height;
                        }
                        else if (val.Count == 4)
                        {
                            bmp = new Bitmap(width2, height2);
                            browser.Width = width2;
                            browser.Height = height2;
                        }

                        browser.DrawToBitmap(bmp, bounds);
                        bmp.Save(path);
                    }
                }
                catch (Exception ex)
                {
                    // Drawing and saving errors are logged here and are not retried.
                    Log.WriteLog(ex);
                }
                finally
                {
                    if (browser != null)
                    {
                        browser.Dispose();
                    }
                    if (bmp != null)
                    {
                        bmp.Dispose();
                    }
                }

            }
            catch (Exception ex)
            {
                if (browser != null)
                {
                    browser.Dispose();
                }
                if (bmp != null)
                {
                    bmp.Dispose();
                }
                Log.WriteLog(ex);
                // time starts at 0, so there are at most two retries.
                if (time < 2)
                {
                    WriteBmp(parms, time + 1);
                }
                return;
            }
            finally
            {
                if (browser != null)
                {
                    browser.Dispose();
                }
                if (bmp != null)
                {
                    bmp.Dispose();
                }
            }

        }
        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="url">图片链接</param>
        /// <param name="path">图片保存路径</param>
        /// <returns></returns>
        public bool DoGetImage(string url, string path)
        {
            ImageOperator _imageOperator = new ImageOperator();
            // The timing arguments go to ImageOperator. Success is judged only by a file existing
            // at path afterwards, so a file that was already there also counts.
            _imageOperator.DownLoadPicture(url, path, 3000, 5000);
            if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="url">图片链接</param>
        /// <param name="path">图片保存路径</param>
        /// <param name="temp">第几次下载</param>
        /// <returns></returns>
        public bool DoGetImage(string url, string path, int temp)
        {
            // Incremented before the attempt, so it is the one-based attempt number; starting from
            // 0 allows three attempts in all.
            temp++;

            try
            {
                HttpWebRequest hwq = (HttpWebRequest)WebRequest.Create(url);
                // Turns off the Expect: 100-continue handshake for this request.
                hwq.ServicePoint.Expect100Continue = false;
                hwq.Method = "GET";
                hwq.KeepAlive = true;
                hwq.ContentType = "image/jpg";

                HttpWebResponse hws = (HttpWebResponse)hwq.GetResponse();
                Stream smem = null;
                try
                {
                    smem = hws.GetResponseStream();
                    // The response is decoded as an image and re-saved, so a body that is not an
                    // image throws and leads to a retry.
                    System.Drawing.Image.FromStream(smem).Save(path);
                }
                finally
                {
                    if (smem != null)
                    {
                        smem.Close();
                    }
                    if (hws != null)
                    {
                        hws.Close();
                    }
                }
            }
            catch
            {
                // Any failure lands here, including a non-success HTTP status, which GetResponse
                // raises as a WebException. A retry recurses and its result is returned directly.
                Log.WriteLog("下载图片" + temp + "失败" + url);
                if (temp < 3)
                {
                    return DoGetImage(url, path, temp);
                }
            }
            // After success, or after the last failed attempt, the result is whether a file exists
            // at path.
            if (System.IO.File.Exists(path))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 读取图片文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public Bitmap ReadImageFile(String path)
        {
            // Opened outside the try, so a missing or locked file throws to the caller instead of
            // returning null.
            FileStream fs = System.IO.File.OpenRead(path); //OpenRead
            try
            {
                int filelength = 0;
                filelength = (int)fs.Length; //获得文件长度 
                // The whole file is read into memory and copied into a new Bitmap, so the returned
                // image doesn't depend on the file, which is closed in finally.
                Byte[] image = new Byte[filelength]; //建立一个字节数组 
                fs.Read(image, 0, filelength); //按字节流读取 
                System.Drawing.Image result = System.Drawing.Image.FromStream(new MemoryStream(image));
                var notFoundBy = new Bitmap(result);
                return notFoundBy;
            }
            catch
            {
                // Any decode failure returns null.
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
        /// <param name="pwdlen">生成的字符串长度</param> 
        /// <returns>生成的随机字符串</returns> 
        private static string MakePassword(int pwdlen)
        {

            // Picks each character from a 62-character alphabet using cryptographic random bytes;
            // a pwdlen of 0 or less returns an empty string.
            string returnstr = "";
            int iRandNum;
            string strLib = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            using (var rnd = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < pwdlen; i++)
                {
                    rnd.GetBytes(buffer);
                    // Four random bytes form an unsigned value, which is taken modulo 62 to give
                    // an index from 0 to 61.
                    iRandNum = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)strLib.Length);
                    returnstr += strLib[iRandNum];
                }
            }
            return returnstr;

        }




    }
}
