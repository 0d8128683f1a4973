/*
 * Batch-imports item links from one site. CatchAndSaveVVICUrls splits and filters the pasted text,
 * shows a progress window, and runs CatchItem on a background thread while the calling thread
 * pumps UI messages until that thread ends. CatchItem fetches each link into a CatchEntity, may
 * pick a shop and number the item code, then hands the entity to the save presenter and adds its
 * failures to the shared _failNum that the caller returns. The other members render HTML to an
 * image with a WebBrowser on an STA thread, download images with retries, load image files into
 * memory and build random alphanumeric strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Shopee.ZhuliItem.IPresenter;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.View;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using System.Text.RegularExpressions;
using System.Threading;
using System.Net;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Renrafen.CommonUtil;

using Renrafen.Tool.ComModule.Commom;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 保存VVIC商品
    /// </summary>
    public class SaveVVICPresenter : ISaveVVICPresenter
    {
        #region 属性
        private IOrderListPresenter _orderListPresenter;
        /// <summary>
        /// Resolved through ObjectGetter on first read and cached; the setter lets a caller supply
        /// another instance before that happens.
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

        private ISaveEntityPresenter _saveEntityPresenter;
        /// <summary>
        /// Resolved lazily in the same way; when nothing was assigned beforehand, the first lookup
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
            set { _saveEntityPresenter = value; }
        }
        /// <summary>
        /// 抓取公共属性
        /// </summary>
        private PDDCommonProperty _commonProperty;
        /// <summary>
        /// Created along with the presenter; CatchItem uses it to load the shop allotment list once
        /// per batch and to pick a random shop for each item.
        /// </summary>
        private ICommonPresenter _commonPresenter = new CommonPresenter();//获取多店铺分配配置信息
        #endregion

        /// <summary>
        /// 多店铺货号列表
        /// </summary>
        private Dictionary<int, Sp_pddItem> UploadMoreShopList = new Dictionary<int, Sp_pddItem>();

        #region 批量抓取
        /// <summary>
        /// Created anew for each batch; SetTextMessage writes to it from the worker thread through
        /// updateProgress.
        /// </summary>
        private ProgressBarView _view;//抓取进度条
        /// <summary>
        /// Reset to zero at the start of each batch, raised by the URL filter, then raised again by
        /// CatchItem's error count once the worker finishes.
        /// </summary>
        private int _failNum;//抓取过程的错误数

        /// <summary>
        /// 批量抓取VVIC的url
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public object CatchAndSaveVVICUrls(params object[] parms)
        {
            // parms[0] is the raw pasted text and parms[1] the catch settings; with fewer than two
            // items this throws before any window appears.
            string allUrls = parms[0] as string;
            _commonProperty = parms[1] as PDDCommonProperty;
            _failNum = 0;

            if (parms.Length >= 3)
            {
                // Replaced only when a third item is passed, and an item of another type becomes
                // null through the as cast; without a third item, a dictionary set by an earlier
                // call on this instance stays in place.
                UploadMoreShopList = parms[2] as Dictionary<int, Sp_pddItem>;
            }

            List<string> urls = new List<string>();
            if (!string.IsNullOrEmpty(allUrls))
            {
                string[] strSplit = allUrls.Split(new string[] { "http://", " ", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                if (strSplit == null || strSplit.Length <= 0)
                {
                    return null;
                }

                for (int i = 0; i < strSplit.Length; i++)
                {
                    if (strSplit[i].Trim().Contains("http://") || strSplit[i].Trim().Contains("https://"))
                    {
                        allUrls = strSplit[i].Trim();
                    }
                    else
                    {
                        allUrls = "http://" + strSplit[i].Trim();
                    }
                    if (allUrls.Length > 9)
                    {
                        // A link is accepted only if it contains both vvic and item somewhere,
                        // matched case-sensitively; any other piece counts as one failure.
                        if (allUrls.IndexOf("vvic") >= 0 && allUrls.IndexOf("item") >= 0)
                        {
                            urls.Add(allUrls);
                        }
                        else
                        {
                            _failNum++;
                        }
                    }
                }
            }
            // The window is shown even when no link passed the filter; in that case the worker
            // gets an empty list and ends at once, and the method returns only the filter
            // failures.
            _view = new ProgressBarView(urls.Count);
            _view.Show();

            updateProgress = new UpdateProgressBar(SetTextMessage);//开启另一线程抓去

            rowIndex = 0;
            totalNum = urls.Count;
            // The worker runs as a background thread so it does not keep the process alive.
            // Because the caller waits in the loop below, this method still returns only after the
            // whole batch is done.
            System.Threading.Thread userThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(CatchItem));
            userThread.IsBackground = true;
            userThread.Start(urls);     //开始抓取

            // DoEvents keeps the progress window painting and responsive while the worker runs;
            // the loop checks only once a second, so the return can trail the worker's end by up
            // to a second.
            while (userThread.IsAlive)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
            }
            _view.Close();

            // Counts links rejected by the filter plus the catch and save failures that CatchItem
            // adds when it finishes.
            return _failNum;
        }

        /// <summary>
        /// Link count for the current batch, shown in the progress text.
        /// </summary>
        private int totalNum;
        private int rowIndex;

        /// <summary>
        /// Callback shape for progress updates; updateProgress points to SetTextMessage and
        /// CatchItem calls it from the worker thread.
        /// </summary>
        private delegate void UpdateProgressBar(int currentIndex, string info);
        private UpdateProgressBar updateProgress;

        /// <summary>
        /// 抓取宝贝过程
        /// </summary>
        /// <param name="obj"></param>
        public void CatchItem(object obj)
        {
            // Expects the List<string> passed by CatchAndSaveVVICUrls; an argument of any other
            // type becomes null here and the foreach below throws.
            List<string> urls = obj as List<string>;
            // These settings go to SaveEntity for every link; their shopId is overwritten for each
            // item when shop allotment is configured.
            PDDCommonProperty pp = _commonProperty;

            string itemUrl = string.Empty;

            int errorNum = 0;
            int index = 0;
            Shopee.ZhuliItem.Common.CatchVVIC _cvvic = new Shopee.ZhuliItem.Common.CatchVVIC();//抓取类
            // Loaded once for the whole batch; an empty list leaves pp.shopId as the caller set
            // it.
            List<CatchAllot> catchAllotList = _commonPresenter.GetMultiShopList(urls);//获取多店铺分配配置信息

            bool isnum = false;
            // The base item code is read from user config once per batch; when it is empty, each
            // entity keeps whatever onlinekey the fetch gave it.
            string onlinekey = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "GoodsNo", "");
            foreach (string url in urls)
            {
                try
                {
                    // An exception thrown by this progress call lands in the outer catch, which
                    // logs the link but does not add it to errorNum.
                    updateProgress(index, "共" + totalNum + "条,正在抓取第" + (index + 1) + "条");//抓取的进度

                    try
                    {
                        // A null result skips the link without counting an error; the finally
                        // below still advances index, so item numbering keeps each link's position
                        // in the list.
                        CatchEntity serviceEntity = _cvvic.GetVVICEntity(url);//抓取出来的对象，信息对象
                        if (serviceEntity == null)
                        {
                            continue;
                        }
                        // Each saved item gets its own random pick, so items in one batch can go
                        // to different shops.
                        if (catchAllotList.Count > 0)
                        {
                            //随机分配店铺
                            pp.shopId = _commonPresenter.SetMultiShopRandom(catchAllotList);
                        }

                        if (!string.IsNullOrEmpty(onlinekey))
                        {
                            string OnlineKeyEndStr = onlinekey.Length >= 3 ? onlinekey.Substring(onlinekey.Length - 3) : onlinekey;

                            // True only when the code has at least three characters and its last
                            // three are all digits.
                            isnum = onlinekey.Length >= 3 && System.Text.RegularExpressions.Regex.IsMatch(OnlineKeyEndStr, @"^\d+$");
                            if (isnum)
                            {
                                // Adds the link's position to the three-digit tail and pads the
                                // result to three digits. For example, AB005 at index 2 becomes
                                // AB007, and AB999 at index 1 becomes AB1000, because the 000
                                // format pads but never truncates.
                                int keyNum = DataConvert.ToInt(onlinekey.Substring(onlinekey.Length - 3));
                                keyNum += index;
                                string onlinekeyRe = onlinekey.Substring(0, onlinekey.Length - 3) + keyNum.ToString("000");
                                serviceEntity.onlinekey = onlinekeyRe;
                            }
                            else
                            {
                                // Otherwise the position is appended as it is: code ABC at index 4
                                // gives ABC4, and the first link gives ABC0.
                                serviceEntity.onlinekey = onlinekey + index;
                            }
                        }

                        // A false result counts as one failure, and so does any exception thrown
                        // by the fetch or the save.
                        bool sucess = SaveEntityPresenter.SaveEntity(serviceEntity, pp, url, UploadMoreShopList);                 //保存操作对象

                        if (!sucess)
                        {
                            errorNum++;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog(url + "抓取失败，请重试");
                        Log.WriteLog(ex);
                        errorNum++;
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog("问题链接" + url);
                    Log.WriteLog(ex);
                }
                finally
                {
                    // Runs on every path, including the continue taken for a null entity.
                    index++;
                }
            }
            // Added only after the loop ends; the caller reads _failNum once this thread has
            // stopped, so the returned total includes it.
            _failNum += errorNum;
        }
        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="currentIndex"></param>
        /// <param name="info"></param>
        public void SetTextMessage(int currentIndex, string info)
        {
            // Receives the zero-based index and the message text from the worker thread and passes
            // both straight to the progress window.
            _view.SetInfo(currentIndex, info);
        }

        /// <summary>
        /// 根据价格调整方式获取价格
        /// </summary>
        /// <param name="price"></param>
        /// <param name="split"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private decimal GetPrice(decimal price, string split, decimal num)
        {
            // Any split value other than +, -, * or / leaves the price unchanged before rounding;
            // a / with num equal to 0 throws DivideByZeroException.
            decimal afterprice = price;
            if (split == "+")
            {
                afterprice = price + num;
            }
            else if (split == "-")
            {
                afterprice = price - num;
            }
            else if (split == "*")
            {
                afterprice = price * num;
            }
            else if (split == "/")
            {
                afterprice = price / num;
            }
            // The rounding mode is read from user config on each call. RoundYuan turns 12.5 into
            // 13 and RoundJiao turns 12.35 into 12.4, both rounding away from zero; any other
            // value keeps full precision.
            string type = ToolServer.ConfigData.GetUserConfig("PddCatch", "ckbIsRounding", "ckbIsRounding", "");
            if (type == "RoundYuan")
            {
                afterprice = Math.Round(afterprice, MidpointRounding.AwayFromZero);
            }
            else if (type == "RoundJiao")
            {
                afterprice = Math.Round(afterprice, 1, MidpointRounding.AwayFromZero);
            }
            return afterprice;
        }
        #endregion

        #region 下载到本地


        /// <summary>
        /// 启动一个带有 STA 的线程
        /// </summary>
        /// <param name="parm"></param>
        public void RunWithSingleThread(object parm)
        {
            System.Threading.ParameterizedThreadStart pts = new System.Threading.ParameterizedThreadStart(WriteBmp);
            System.Threading.Thread thread = new System.Threading.Thread(pts);
            thread.IsBackground = true;
            // WriteBmp creates a WebBrowser, an ActiveX control that can only run on a
            // single-threaded apartment thread, so the apartment is set before Start.
            thread.ApartmentState = ApartmentState.STA;
            thread.Start(parm);
            // Blocks the caller, polling every 200 ms, until WriteBmp and any retries it makes
            // have finished; unlike the batch loop, this pumps no messages on the calling thread.
            while ((thread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
            {
                System.Threading.Thread.Sleep(200);
            }
        }


        public void WriteBmp(object parms)
        {
            // Matches ParameterizedThreadStart so a thread can run it, and starts the attempt
            // counter at 0.
            WriteBmp(parms, 0);
        }
        /// <summary>
        /// 解析为图片
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="time"></param>
        public void WriteBmp(object parms,int time)
        {
            WebBrowser _forLocalPicWebBrowser = null;
            Bitmap bmp = null;
            try
            {
                // args holds a path and HTML, optionally followed by a width, or by a width and a
                // height; null or any other count returns without output.
                IList<string> args = parms as IList<string>;
                int width = 0;
                int height = 0;
                if (args == null || args.Count != 2)
                {
                    if (args != null && args.Count == 4)
                    {
                        width = DataConvert.ToInt(args[2]);
                        height = DataConvert.ToInt(args[3]);
                    }
                    else if (args != null && args.Count == 3)
                    {
                        width = DataConvert.ToInt(args[2]);
                    }
                    else
                        return;
                }

                string path = args[0];
                string s = args[1];

                // Loads the HTML into a blank page; the loop below pumps messages until the
                // control reports that loading is complete.
                _forLocalPicWebBrowser = new WebBrowser();
                _forLocalPicWebBrowser.Navigate("about:blank");
                _forLocalPicWebBrowser.Document.Write(s);
                _forLocalPicWebBrowser.DocumentText = s;
                if (args.Count == 3)
                {
                    _forLocalPicWebBrowser.Width = DataConvert.ToInt(args[2]);//重新设置浏览器的宽
                }
                _forLocalPicWebBrowser.ScrollBarsEnabled = false;
                // Busy-waits with DoEvents and has no timeout, so a page that never completes
                // keeps this thread here.
                while (_forLocalPicWebBrowser.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }
                Rectangle src = new Rectangle();
                int index = 0;

                // Measures again while the page reads 250 pixels wide or less, waiting 1 s before
                // the first and second reads and 2 s before the third, about 4 s in all.
                while (index < 3 && src.Width <= 250)
                {
                    Thread.Sleep(index * 1000);
                    if (index == 0)
                    {
                        Thread.Sleep(1000);
                    }
                    index++;
                    // scrollWidth and scrollHeight give the full laid-out size of the body; a
                    // non-numeric value makes int.Parse throw, which leads to the outer catch and
                    // its retry.
                    src = new Rectangle(Point.Empty, new Size(int.Parse(_forLocalPicWebBrowser.Document.Body.GetAttribute("scrollWidth")), int.Parse(_forLocalPicWebBrowser.Document.Body.GetAttribute("scrollHeight"))));
                }

                // Still narrow after three reads: the HTML is loaded into a fresh browser with
                // half-second pauses and measured once more, this time without waiting for
                // readiness.
                if (src.Width <= 250)
                {
                    _forLocalPicWebBrowser = new WebBrowser();
                    _forLocalPicWebBrowser.Navigate("about:blank");
                    _forLocalPicWebBrowser.Document.Write(s);
                    Thread.Sleep(500);
                    _forLocalPicWebBrowser.DocumentText = s;
                    Thread.Sleep(500);
                    src = new Rectangle(Point.Empty, new Size(int.Parse(_forLocalPicWebBrowser.Document.Body.GetAttribute("scrollWidth")), int.Parse(_forLocalPicWebBrowser.Document.Body.GetAttribute("scrollHeight"))));
                }
                try
                {
                    // A zero width or height skips drawing, so nothing is saved and no retry
                    // happens.
                    if ((src.Width > 0) && (src.Height > 0))
                    {
                        if (args.Count > 0)
                        {
                            // Bitmap and browser both take the measured scroll size, so
                            // DrawToBitmap captures the page at its natural size.
                            bmp = new Bitmap(src.Width, src.Height);
                            _forLocalPicWebBrowser.Width = src.Width;
                            _forLocalPicWebBrowser.Height = src.Height;
                        }
                        else if (args.Count == 3)
                        {
                            // Keeps the caller's width and uses the measured height.
                            bmp = new Bitmap(width, src.Height);
                            _forLocalPicWebBrowser.Width = width;
                            _forLocalPicWebBrowser.Height = src.Height;
                        }
                        else if (args.Count == 4)
                        {
                            // Takes both the width and the height from the caller as given.
                            bmp = new Bitmap(width, height);
                            _forLocalPicWebBrowser.Width = width;
                            _forLocalPicWebBrowser.Height = height;
                        }

                        // Draws the src rectangle, measured from the page's top-left corner, into
                        // the bitmap, then writes the bitmap to path.
                        _forLocalPicWebBrowser.DrawToBitmap(bmp, src);
                        bmp.Save(path);
                    }
                }
                catch (Exception ex)
                {
                    // Errors while drawing or saving are logged here and are not retried.
                    Log.WriteLog(ex);
                }
                finally
                {
                    if (_forLocalPicWebBrowser != null)
                        _forLocalPicWebBrowser.Dispose();
                    if (bmp != null)
                        bmp.Dispose();
                }
            }
            catch (Exception ex)
            {
                if (_forLocalPicWebBrowser != null)
                    _forLocalPicWebBrowser.Dispose();
                if (bmp != null)
                    bmp.Dispose();

                Log.WriteLog(ex);

                // Failures before drawing, such as a browser with no document or a size that
                // cannot be parsed, retry with time + 1; starting from 0, this allows at most
                // three attempts.
                if (time < 2)
                {
                    WriteBmp(parms, time + 1);
                }
            }
            finally
            {
                if (_forLocalPicWebBrowser != null)
                    _forLocalPicWebBrowser.Dispose();
                if (bmp != null)
                    bmp.Dispose();
            }
        }


        #region DoGetImage方法为通用方法

        /// <summary>
        /// 操作对象
        /// </summary>
        /// <param name="url"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool DoGetImage(string url, string path)
        {
            // The download's own result is not read; success depends only on a file existing at
            // path afterwards, so a file left there earlier also yields true.
            ImageOperator operate = new ImageOperator();
            operate.DownLoadPicture(url, path, 3000, 5000);

            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 对象操作
        /// </summary>
        /// <param name="url"></param>
        /// <param name="path"></param>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool DoGetImage(string url, string path, int temp)
        {
            // temp counts the attempts made so far; with 0 passed in, the first try becomes
            // attempt 1 and each failure recurses until attempt 3.
            temp = temp + 1;
            try
            {
                HttpWebRequest httpWebRequest;

                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.Method = "GET";
                httpWebRequest.KeepAlive = true;
                httpWebRequest.ContentType = "image/jpg";

                Stream responseStream = null;
                HttpWebResponse httpWebResponse = null;
                // GetResponse throws on HTTP error statuses and on network faults, and the catch
                // below treats either as a failed attempt.
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                try
                {
                    responseStream = httpWebResponse.GetResponseStream();
                    // The stream is decoded as an image before saving, so a response that is not
                    // an image throws and counts as a failed attempt.
                    Image.FromStream(responseStream).Save(path);
                }
                finally
                {
                    if (responseStream != null)
                    {
                        responseStream.Close();
                    }
                    if (httpWebResponse != null)
                    {
                        httpWebResponse.Close();
                    }
                }
            }
            catch
            {
                Log.WriteLog("下载图片" + temp + "失败" + (url));
                // For example, when called with 0, a failure at attempt 1 or 2 recurses; a failure
                // at attempt 3 only logs and falls through to the file check.
                if (temp < 3)
                {
                    return DoGetImage(url, path, temp);
                }
            }

            // The result comes from this check, so a failed download still returns true when a
            // file already exists at path.
            if (File.Exists(path))
            {
                return true;
            }
            return false;
        }

        #endregion
        public Bitmap ReadImageFile(string path)
        {
            // The file is opened outside the try, so a missing or locked file throws to the caller
            // instead of returning null.
            FileStream files = File.OpenRead(path);
            try
            {
                int imgLength = 0;
                imgLength = (int)files.Length;

                // Decoding from an in-memory copy lets finally close the file while the returned
                // Bitmap stays usable.
                byte[] imgByte = new byte[imgLength];
                files.Read(imgByte, 0, imgLength);
                System.Drawing.Image img = System.Drawing.Image.FromStream(new MemoryStream(imgByte));

                Bitmap newBtm = new Bitmap(img);
                return newBtm;
            }
            catch
            {
                // Any failure to read or decode returns null.
                return null;
            }
            finally
            {
                files.Dispose();
                files.Close();
            }
        }


        /// <summary>
        /// 生成密钥
        /// </summary>
        /// <param name="pwdlen">密钥长度</param>
        /// <returns>返回密钥</returns>
        private static string MakePassword(int pwdlen)
        {
            string pwdstrs = "";
            int rand;
            string pwdchars = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // Each character takes four random bytes from the cryptographic generator, reduced
            // modulo 62 to an index into pwdchars; for example, 130 gives 130 % 62 = 6, the letter
            // g. A pwdlen of zero or less returns an empty string.
            using (System.Security.Cryptography.RNGCryptoServiceProvider random = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < pwdlen; i++)
                {
                    random.GetBytes(buffer);
                    rand = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)pwdchars.Length);
                    pwdstrs = pwdstrs + pwdchars[rand];
                }
            }
            return pwdstrs;
        }
        #endregion
    }
}
