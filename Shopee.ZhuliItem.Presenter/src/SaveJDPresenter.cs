/*
 * Scrapes JD product pages from pasted link text and saves each one as an item, while a progress
 * window shows which link is being worked on. CatchAndSaveJDUrls splits and filters the links,
 * hands them to CatchItem on a background thread, and waits for that thread while pumping UI
 * messages. CatchItem fills the shared PDDCommonProperty with each item's shop, weight and goods
 * number, then passes it to the save presenter. Both methods add to _failNum, which the caller
 * returns once the worker ends. Separate helpers render HTML to an image file with a WebBrowser
 * control on an STA thread, download images with retries, and load bitmaps from disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Renrafen.Tool.ComModule.Commom;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.IPresenter;
using Renrafen.CommonUtil;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.View;
using System.Drawing;
using System.Threading;
using Renrafen.ToolBox.Common;
using System.Drawing.Imaging;
using System.Net;
using System.IO;
using System.Security.Cryptography;


namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// Presenter for the JD scrape-and-save dialog. Its fields hold per-call state that
    /// CatchAndSaveJDUrls sets and the worker thread reads, so a second scrape must not overlap a
    /// running one on the same instance.
    /// </summary>
    public class SaveJDPresenter : ISaveJDPresenter, IPresenterBase
    {
        /// <summary>
        /// Supplies the multi-shop list and the random shop pick used for each scraped item.
        /// </summary>
        private ICommonPresenter _commonPresenter = new CommonPresenter();
        /// <summary>
        /// Starts empty and is replaced only when a third argument is passed. A later call with two
        /// arguments keeps the dictionary from the previous call. A third argument of another type
        /// becomes null through the "as" cast.
        /// </summary>
        private Dictionary<int, Sp_pddItem> UploadMoreShopList = new Dictionary<int, Sp_pddItem>();
        public SaveJDPresenter()
        {

        }
        private IOrderListPresenter _orderListPresenter;

        /// <summary>
        /// Resolved lazily through ObjectGetter on first access, so the presenter is looked up only
        /// when it is needed.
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
        /// Resolved lazily on first access. CatchItem uses it on the worker thread for each scraped
        /// item.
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
        /// Set at the start of each CatchAndSaveJDUrls call. CatchItem then reads it and writes
        /// into it through the same reference.
        /// </summary>
        private PDDCommonProperty _commonProperty;

        ProgressBarView _view;
        /// <summary>
        /// Written by both the parsing loop and the worker thread. The caller reads it only after
        /// the worker has stopped.
        /// </summary>
        private int _failNum;
        /// <summary>
        /// Expects parms[0] to be the raw link text and parms[1] the shared PDDCommonProperty, with
        /// an optional parms[2] holding the upload-shop dictionary. It returns null only when
        /// splitting leaves no pieces; otherwise it returns the failure count.
        /// </summary>
        public object CatchAndSaveJDUrls(params object[] parms)
        {
            string url = parms[0] as string;
            _commonProperty = parms[1] as PDDCommonProperty;
            _failNum = 0;
            if (parms.Length >= 3)
            {
                UploadMoreShopList = parms[2] as Dictionary<int, Sp_pddItem>;
            }
            List<string> urls = new List<string>();
            if (!string.IsNullOrEmpty(url))
            {
                string[] urlTemps = url.Split(new string[] { "http://", " ", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (urlTemps == null || urlTemps.Length <= 0)
                {
                    return null;
                }
                for (int i = 0; i < urlTemps.Length; i++)
                {
                    if (urlTemps[i].Trim().Contains("http://") || urlTemps[i].Trim().Contains("https://"))
                    {
                        url = urlTemps[i].Trim();
                    }
                    else
                    {
                        url = "http://" + urlTemps[i].Trim();
                    }
                    // Fragments of nine characters or fewer are dropped silently and are not
                    // counted as failures.
                    if (url.Length > 9)
                    {
                        // The pattern is not anchored, so it matches a JD item address anywhere in
                        // the piece. Each piece that does not match adds one to _failNum.
                        string pattern2 = @"(http|https)://item.jd.(com|hk)/(?<itemCode>\w*)";
                        var rx2 = new Regex(pattern2);
                        Match match2 = rx2.Match(url);
                        if (match2.Success)
                        {
                            urls.Add(url);
                        }
                        else
                        {
                            _failNum++;
                        }
                    }
                }
            }
            // The window is sized to the number of accepted links. It is shown even when that
            // number is zero, in which case the worker finishes at once and the call returns only
            // the parse failures.
            _view = new ProgressBarView(urls.Count);
            _view.Show();

            // These must be set before the thread starts, because CatchItem reports progress
            // through updateProgress and builds its message from totalNum.
            updateProgress = this.SetTextMessage;
            rowIndex = 0;
            totalNum = urls.Count;
            Thread t = new Thread(CatchItem);
            t.IsBackground = true;
            t.Start(urls);
            // The caller blocks here until scraping finishes, but it pumps messages about once a
            // second so the progress window can repaint. The returned _failNum counts the links
            // rejected while parsing and the items that fail to scrape or save in CatchItem.
            while (t.IsAlive)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
            }
            _view.Close();
            return _failNum;
        }
        /// <summary>
        /// This runs on a worker thread. Every item writes its shop and weight into the same shared
        /// PDDCommonProperty before saving. The shop and weight are reset to their starting values
        /// before each item, so one item's values do not carry over to the next.
        /// </summary>
        public void CatchItem(Object obj)
        {
            // _itemBase is the same object the caller passed in, not a copy, so every change below
            // is visible to the caller and to SaveEntity.
            List<string> urls = obj as List<string>;
            //还有其他信息，需要什么向下赋值，很多情况下，是相同的。
            PDDCommonProperty _itemBase = _commonProperty;
            var baseWeight = _itemBase.weight;
            var baseShopId = _itemBase.shopId;

            int failNum = 0;
            int i = 0;
            CatchJD catchJD = new CatchJD();
            // The shop list and the goods-number setting are read once for the whole batch rather
            // than once per link.
            List<CatchAllot> _commonList = _commonPresenter.GetMultiShopList(urls);
            bool isNum = false;
            string goodsNo = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "GoodsNo", "");

            foreach (string bufurl in urls)
            {
                try
                {
                    // The message reads "total N, fetching item i+1".
                    updateProgress(i, "共" + totalNum + "条,正在抓取第" + (i + 1) + "条");

                    CatchEntity catchEntity = null;

                    try
                    {
                        _itemBase.weight = baseWeight;
                        _itemBase.shopId = baseShopId;
                        // A null entity skips the link without counting it as a failure. The outer
                        // finally still advances i, so each goods-number suffix stays tied to the
                        // link's position in the list.
                        catchEntity = catchJD.GetJDEntity(bufurl);
                        if (catchEntity == null)
                        {
                            continue;
                        }

                        // When several shops are configured, each item gets its own random shop
                        // instead of the shop chosen in the dialog.
                        if (_commonList.Count > 0)
                        {
                            _itemBase.shopId = _commonPresenter.SetMultiShopRandom(_commonList);
                        }

                        // This fetches the page a second time, and only when the JD-weight option
                        // is turned on. An empty result leaves the base weight in place.
                        string itemweight = getItemWeightFormUrl(bufurl);
                        if (!string.IsNullOrEmpty(itemweight))
                        {
                            _itemBase.weight = itemweight;
                        }
                        if (!string.IsNullOrEmpty(goodsNo))
                        {

                            // Only the last three characters count as the serial. When they are
                            // digits, the item's index in the batch is added to them and the sum
                            // is padded to three digits. For example, "AB007" gives "AB007",
                            // "AB008" and so on, and "AB998" plus 5 gives "AB1003". When they are
                            // not all digits, or the goods number is shorter than three
                            // characters, the index is appended instead.
                            string stringstr = goodsNo.Length >= 3 ? goodsNo.Substring(goodsNo.Length - 3) : "";
                            isNum = Regex.IsMatch(stringstr, "^\\d+$");
                            if (isNum)
                            {
                                int s = DataConvert.ToInt(goodsNo.Substring(goodsNo.Length - 3));
                                s = s + i;
                                string newstr = goodsNo.Substring(0, goodsNo.Length - 3) + s.ToString("000");
                                catchEntity.onlinekey = newstr;
                            }
                            else
                            {
                                catchEntity.onlinekey=(goodsNo+i);
                            }
                        }
                        // A false return counts as one failure, the same as an exception thrown
                        // inside the inner try.
                        bool isSaveSuccess = this.SaveEntityPresenter.SaveEntity(catchEntity, _itemBase, bufurl, UploadMoreShopList);

                        if (!isSaveSuccess)
                        {
                            _failNum++;
                        }
                    }
                    catch (Exception e1)
                    {
                        Log.WriteLog(bufurl + "抓取失败，请重试");
                        Log.WriteLog(e1);

                        _failNum++;
                    }
                }
                catch (Exception e)
                {
                    Log.WriteLog("问题链接" + bufurl);
                    Log.WriteLog(e);
                }
                finally
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// This is the target of updateProgress and is called from the worker thread with the item
        /// index and the message.
        /// </summary>
        public void SetTextMessage(int currentIndex, string info)
        {
            _view.SetInfo(currentIndex, info);
        }

        private decimal GetPrice(decimal price, string split, decimal num)
        {
            decimal mod次邮费 = price;
            if (split == "+")
            {
                mod次邮费 = price + num;
            }
            else if (split == "-")
            {
                mod次邮费 = price - num;
            }
            else if (split == "*")
            {
                mod次邮费 = price * num;
            }
            else if (split == "/")
            {
                mod次邮费 = price / num;
            }

            string RoundingType = ToolServer.ConfigData.GetUserConfig("PddCatch", "ckbIsRounding", "ckbIsRounding", "");

            if (RoundingType == "RoundYuan")
            {
                mod次邮费 = Math.Round(mod次邮费, MidpointRounding.AwayFromZero);
            }
            else if (RoundingType == "RoundJiao")
            {
                mod次邮费 = Math.Round(mod次邮费, 1, MidpointRounding.AwayFromZero);
            }
            return mod次邮费;
        }
        /// <summary>
        /// Runs WriteBmp on a background thread in the single-threaded apartment that the
        /// WebBrowser control needs. The caller is blocked, polling every 200 ms, until the thread
        /// stops, and no messages are pumped on the calling thread while it waits.
        /// </summary>
        public void RunWithSingleThread(object parm)
        {
            ParameterizedThreadStart m_ParameterizedThreadStart = new ParameterizedThreadStart(WriteBmp);

            Thread m_SingleThread = new Thread(m_ParameterizedThreadStart);

            m_SingleThread.IsBackground = true;

            m_SingleThread.ApartmentState = ApartmentState.STA;

            m_SingleThread.Start(parm);

            while ((m_SingleThread.ThreadState & ThreadState.Stopped) == 0)
            {
                Thread.Sleep(200);
            }
        }
        /// <summary>
        /// This overload matches ParameterizedThreadStart and starts the retry counter at 0.
        /// </summary>
        public void WriteBmp(Object parms)
        {
            WriteBmp(parms, 0);
        }
        /// <summary>
        /// Expects a list of strings: the output path, the HTML, and optionally a width and a
        /// height. Lists of two, three or four entries are drawn; other sizes return without
        /// drawing. An exception outside the inner drawing block calls the method again with time +
        /// 1 while time &lt; 2, giving at most three attempts.
        /// </summary>
        public void WriteBmp(Object parms, int time)
        {
            WebBrowser webBrowser = null;
            Bitmap bit = null;
            try
            {
                IList<String> paramList = parms as IList<String>;
                int width = 0;
                int height = 0;
                if (paramList == null || paramList.Count != 2)
                {
                    if (paramList != null && paramList.Count == 4)
                    {
                        width = DataConvert.ToInt(paramList[2]);
                        height = DataConvert.ToInt(paramList[3]);
                    }
                    else if (paramList.Count == 3)
                    {
                        width = DataConvert.ToInt(paramList[2]);
                    }
                    else
                    {
                        return;
                    }
                }

                string path = paramList[0];
                string html = paramList[1];

                webBrowser = new WebBrowser();
                // Navigating to about:blank first creates a Document for Write to work on.
                // DocumentText is then set as well, which loads the same HTML a second way.
                webBrowser.Navigate("about:blank");
                webBrowser.Document.Write(html);
                webBrowser.DocumentText = html;
                //如果传入宽度，则采用传入的宽度
                if (paramList.Count == 3)
                {
                    webBrowser.Width = DataConvert.ToInt(paramList[2]);
                }

                webBrowser.ScrollBarsEnabled = false;

                // This spins while pumping messages until the page reports Complete. The loop has
                // no timeout.
                while (webBrowser.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }

                Rectangle bounds = new Rectangle();

                int index = 0;
                //页面可能无法完全加载，这里等待3秒，再试一次。
                while (index < 3 && bounds.Width <= 250)
                {
                    Thread.Sleep(index * 1000);
                    if (index == 0)
                    {
                        Thread.Sleep(1000);
                    }
                    index++;
                    bounds = new Rectangle(Point.Empty, new Size(int.Parse(webBrowser.Document.Body.GetAttribute("scrollWidth")), int.Parse(webBrowser.Document.Body.GetAttribute("scrollHeight"))));
                }

                // If the page is still too narrow, a fresh browser is built from the same HTML and
                // measured once more, after about 1 s.
                if (bounds.Width <= 250)
                {
                    webBrowser = new WebBrowser();
                    webBrowser.Navigate("about:blank");
                    webBrowser.Document.Write(html);
                    Thread.Sleep(500);
                    webBrowser.DocumentText = html;
                    Thread.Sleep(500);

                    bounds = new Rectangle(Point.Empty, new Size(int.Parse(webBrowser.Document.Body.GetAttribute("scrollWidth")), int.Parse(webBrowser.Document.Body.GetAttribute("scrollHeight"))));
                }
                try
                {
                    // The bitmap is given the measured scroll size, and the browser is resized to
                    // match. This lets DrawToBitmap capture the whole page instead of only its
                    // visible part.
                    if (bounds.Width > 0 && bounds.Height > 0)
                    {
                        if (paramList.Count > 0)
                        {
                            bit = new Bitmap(bounds.Width, bounds.Height);
                            webBrowser.Width = bounds.Width;
                            webBrowser.Height = bounds.Height;
                        }
                        else if (paramList.Count == 3)
                        {
                            bit = new Bitmap(width, bounds.Height);
                            webBrowser.Width = width;
                            webBrowser.Height = bounds.Height;
                        }
                        else if (paramList.Count == 4)
                        {
                            bit = new Bitmap(width, height);
                            webBrowser.Width = width;
                            webBrowser.Height = height;
                        }
                        webBrowser.DrawToBitmap(bit, bounds);
                        bit.Save(path);
                    }
                }
                catch (Exception e)
                {
                    Log.WriteLog(e);
                }
                finally
                {
                    if (webBrowser != null)
                    {
                        webBrowser.Dispose();
                    }
                    if (bit != null)
                    {
                        bit.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                if (webBrowser != null)
                {
                    webBrowser.Dispose();
                }
                if (bit != null)
                {
                    bit.Dispose();
                }
                Log.WriteLog(e);

                if (time < 2)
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
                if (bit != null)
                {
                    bit.Dispose();
                }
            }
        }
        /// <summary>
        /// Success is judged only by whether a file exists at the path afterwards, not by anything
        /// the download call reports. A file already at that path also counts as success.
        /// </summary>
        public bool DoGetImage(string url, string path)
        {
            ImageOperator downloader = new Renrafen.Tool.ComModule.Commom.ImageOperator();

            downloader.DownLoadPicture(url, path, 3 * 1000, 5 * 1000);
            //判断是否存在 
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Callers pass 0 for temp. Because temp is incremented first, the attempts are numbered 1,
        /// 2 and 3, and a new attempt is made only while temp is below 3.
        /// </summary>
        public bool DoGetImage(string url, string path, int temp)
        {
            temp++;
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.ServicePoint.Expect100Continue = false;
                req.Method = "GET";
                req.KeepAlive = true;
                req.ContentType = "image/jpg";
                HttpWebResponse myResp = (HttpWebResponse)req.GetResponse();
                Stream stream = null;
                try
                {
                    stream = myResp.GetResponseStream();
                    // Decoding the response with Image.FromStream and saving it again means a body
                    // that is not an image throws. That failure then takes the retry path instead
                    // of writing an unreadable file.
                    Image.FromStream(stream).Save(path);
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    if (myResp != null)
                    {
                        myResp.Close();
                    }
                }
            }
            catch
            {
                Log.WriteLog("下载图片" + temp + "失败" + url);
                //当第一次下载失败，到第二次的时候，下载之间间隔几秒（不知道为什么图片是下载下来了，但是图片格式有问题，导致最终到下次执行的时候才能下载下来，推测可能是商户网站存储图片需要一定的时间）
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
        public Bitmap ReadImageFile(string path)
        {
            // This call is outside the try, so a missing or locked file throws to the caller
            // instead of returning null.
            FileStream FileStream = File.OpenRead(path);
            try
            {
                //文件的字节流
                int FileByteLength = 0;
                //获取文件长度。
                FileByteLength = (int)FileStream.Length;
                //申请长度数组，存放字节流
                Byte[] FileByteArray = new Byte[FileByteLength];
                //将流读入数组
                FileStream.Read(FileByteArray, 0, FileByteLength);
                //Bitmap建立图象资源，参数为字节流.
                //Input a File path of Type System.String,Return New Bitmap[流的形式]
                Image Image = System.Drawing.Image.FromStream(new MemoryStream(FileByteArray));
                // Copying the image into a new Bitmap built from an in-memory buffer gives a
                // result that does not depend on the file, which is closed in the finally block. A
                // decoding failure returns null.
                Bitmap NewBitmap = new Bitmap(Image);
                return NewBitmap;
            }
            catch
            {
                return null;
            }
            finally
            {
                FileStream.Dispose();
                FileStream.Close();
            }
        }

        /// <summary>
        /// Matches SetTextMessage so that the worker thread can report progress through the
        /// updateProgress field.
        /// </summary>
        private delegate void UpdateProgressBar(int currentIndex, string info);

        UpdateProgressBar updateProgress;

        int rowIndex;
        int totalNum;

        /// <summary>
        /// 生成指定位数密码
        /// </summary>
        private static string MakePassword(int pwdlen)
        {
            string pwdchars = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string tmpstr = "";//初始化密码串
            int iRandNum;//生成随机数、
            byte[] randomBytes = new byte[4];
            using (RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider())
            {
                for (int i = 0; i < pwdlen; i++)
                {
                    rnd.GetBytes(randomBytes);
                    iRandNum = (int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)pwdchars.Length);   //生成的数为:大于等于0而小于pwdchars.Lenght.
                    tmpstr += pwdchars[iRandNum];
                }
            }
            return tmpstr;
        }

        /// <summary>
        /// Returns the gross weight in kilograms as text, or an empty string when the JD-weight
        /// option is off or the label is not found. It reads the 20 characters after the
        /// five-character label and cuts them at "&lt;/li&gt;". For example, "1.534kg&lt;/li&gt;"
        /// gives "1.534", and "500g&lt;/li&gt;" gives "500", which is divided by 1000 to give
        /// "0.5".
        /// </summary>
        private string getItemWeightFormUrl(string url)
        {
            string weight = "";
            bool isJDWeithgs = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "WeithgCatchJD", ""));
            if (isJDWeithgs)
            {
                CommonApiClient client = new CommonApiClient();
                string content = client.Invoke(url, Encoding.GetEncoding("utf-8"), "get", false);
                //商品毛重：1.534kg<ul class="parameter2 p-parameter-list"
                int weightlocal = content.IndexOf("商品毛重：");
                if (weightlocal > 0)
                {
                    content = content.Substring(weightlocal + 5, 20);
                    int ends = content.IndexOf("</li>");
                    weight = content.Substring(0, ends).Trim();
                    if (weight.Contains("g") && !weight.Contains("kg"))
                    {
                        weight = weight.Replace("g", "");
                        weight = (DataConvert.ToDecimal(weight) / 1000).ToString();
                    }
                    else if (weight.Contains("kg"))
                    {
                        weight = weight.Replace("kg", "");

                    }
                }
            }
            return weight;
        }
    }
}
