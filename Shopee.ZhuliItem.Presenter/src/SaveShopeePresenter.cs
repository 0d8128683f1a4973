/*
 * Takes a block of pasted product links, keeps those that look like Shopee or xiapibuy item pages,
 * and catches and saves each one on a background thread. Meanwhile the calling UI thread shows a
 * progress window and pumps messages until that thread ends. CatchAndSaveShopeeUrls filters the
 * links and sets the shared fields (_commonProperty, UploadMoreShopList, totalNum, _failNum) that
 * CatchItem then reads. CatchItem reports progress through the updateProgress delegate into the
 * view and adds its failures to _failNum. The class can also render HTML into a bitmap file
 * through a WebBrowser control, and download an image with up to three tries.
 */
namespace Shopee.ZhuliItem.Presenter
{
    using Newtonsoft.Json.Linq;
    using Shopee.ZhuliItem.Common;
    using Shopee.ZhuliItem.DbEntity;
    using Shopee.ZhuliItem.IPresenter;
    using Shopee.ZhuliItem.View;
    using Renrafen.CommonUtil;
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.Tool;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    public class SaveShopeePresenter : ISaveShopeePresenter, IPresenterBase
    {
        private ICommonPresenter _commonPresenter = new CommonPresenter();
        private IOrderListPresenter _orderListPresenter;
        private ISaveEntityPresenter _saveEntityPresenter;
        private PDDCommonProperty _commonProperty;
        private ProgressBarView _view;
        /// <summary>
        /// Reset at the start of each CatchAndSaveShopeeUrls call; it sums links rejected by the
        /// filter and links whose catch or save failed.
        /// </summary>
        private int _failNum = 0;
        private int totalNum;
        private int rowIndex;
        private UpdateProgressBar updateProgress;
        /// <summary>
        /// Only replaced when a third argument is passed, so without one the previous call's
        /// dictionary (or the initial empty one) is handed to SaveEntity again.
        /// </summary>
        private Dictionary<int, Sp_pddItem> UploadMoreShopList = new Dictionary<int, Sp_pddItem>();

        public object CatchAndSaveShopeeUrls(params object[] parms)
        {
            // parms[0] is the raw pasted text and parms[1] the shared property object; the "as"
            // casts give null rather than throwing if the types differ.
            string str = parms[0] as string;
            this._commonProperty = parms[1] as PDDCommonProperty;
            this._failNum = 0;
            if (parms.Length >= 3)
            {
                this.UploadMoreShopList = parms[2] as Dictionary<int, Sp_pddItem>;
            }
            List<string> urlList = new List<string>();
            if (!string.IsNullOrEmpty(str))
            {
                string[] strArray = str.Split(new string[] { "http://", " ", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // With RemoveEmptyEntries the array is empty when the text holds only separators;
                // the method then returns null instead of a count, and no window is shown.
                if ((strArray == null) || (strArray.Length <= 0))
                {
                    return null;
                }
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (strArray[i].Trim().Contains("http://") || strArray[i].Trim().Contains("https://"))
                    {
                        str = strArray[i].Trim();
                    }
                    else
                    {
                        str = "http://" + strArray[i].Trim();
                    }
                    Regex regex = new Regex("-i\\.\\d+\\.\\d+", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                    Regex regex2 = new Regex(@"product/\d+/\d+", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                    if (((str.Length > 9) && ((str.IndexOf("xiapibuy.com") > -1) || (str.IndexOf("shopee.") > -1))) && (regex.IsMatch(str) || regex2.IsMatch(str)))

                    {
                        urlList.Add(str);
                    }
                    else
                    {
                        this._failNum++;
                    }
                }
            }
            // With no accepted links the window still opens, and the worker ends at once.
            this._view = new ProgressBarView(urlList.Count);
            this._view.Show();
            this.updateProgress = new UpdateProgressBar(this.SetTextMessage);
            this.rowIndex = 0;
            this.totalNum = urlList.Count;
            // A background thread does not keep the process alive if the application exits during
            // the catch.
            Thread thread = new Thread(new ParameterizedThreadStart(this.CatchItem))
            {
                IsBackground = true
            };
            thread.Start(urlList);
            // Blocks the caller but keeps the UI responsive; since it polls every 1000 ms, the
            // window can stay open up to a second after the worker ends.
            while (thread.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(0x3e8);
            }
            this._view.Close();
            // Links rejected by the filter are counted here; CatchItem adds its catch and save
            // failures to _failNum when it finishes.
            return this._failNum;
        }

        public void CatchItem(object obj)
        {
            List<string> list = obj as List<string>;
            // One shared object is mutated for every link, so a link whose id regexes both fail
            // keeps the previous link's commitId and shop.
            PDDCommonProperty commonProperty = this._commonProperty;
            // num counts failures; num2 is the zero-based position of the current link and
            // advances in the finally block even on continue.
            int num = 0;
            int num2 = 0;
            CatchShopee shopee = new CatchShopee();
            List<CatchAllot> multiShopList = this._commonPresenter.GetMultiShopList(list);

            bool flag = false;
            // Read once per run; with the empty default, onlinekey is left as the catcher set it.
            string goodsno = ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZHULICatch", "GoodsNo", "");
            foreach (string str2 in list)

            {
                try
                {
                    // Invoked directly on this worker thread; it calls SetTextMessage and the view
                    // without any marshalling here.
                    this.updateProgress(num2, "共" + this.totalNum + "条,正在抓取第" + (num2 + 1) + "条");
                    try
                    {
                        CatchEntity entity = shopee.GetShopeeEntityByProxy(str2, CurrentLoginUser.UserName);
                        // A null entity is skipped without being counted as a failure.
                        if (entity == null)
                        {
                            continue;
                        }
                        if (multiShopList.Count > 0)
                        {
                            commonProperty.shopId = this._commonPresenter.SetMultiShopRandom(multiShopList);
                        }
                        // The lookbehind captures only the second number after "i.":
                        // "...-i.123.456" gives commitId "SP-456".
                        Regex regex = new Regex(@"(?<=i\.\d+\.)\d+");
                        Match match = regex.Match(str2);
                        if (match.Success)
                        {
                            commonProperty.commitId = "SP-" + match.Value;
                        }
                        if (!match.Success)
                        {
                            // Fallback for "product/" links keeps the whole match, so
                            // ".../product/123/456" gives "SP-product/123/456".
                            regex = new Regex(@"product/\d+/\d+", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                            match = regex.Match(str2);
                            if (match.Success)
                            {
                                commonProperty.commitId = "SP-" + match.Value;
                            }
                        }
                        if (!string.IsNullOrEmpty(goodsno))
                        {
                            // If the last three chars are digits, they are increased by the link
                            // index: "AB100" at index 5 gives "AB105", and "AB998" at index 5
                            // gives "AB1003" because "000" pads but never truncates. Otherwise the
                            // index is appended: "ABC" gives "ABC0", "ABC1"; values shorter than
                            // three chars also take this path.
                            string numLast3 = goodsno.Length >= 3 ? goodsno.Substring(goodsno.Length - 3) : string.Empty;
                            flag = Regex.IsMatch(numLast3, @"^\d+$");
                            if (flag == true)
                            {
                                int numLast6 = DataConvert.ToInt(goodsno.Substring(goodsno.Length - 3));
                                numLast6 = numLast6 + num2;

                                string new_goodsno = goodsno.Substring(0, goodsno.Length - 3) + numLast6.ToString("000");
                                entity.onlinekey = new_goodsno;
                            }
                            else
                            {
                                entity.onlinekey = goodsno + num2;
                            }
                        }
                        // A false result from SaveEntity is counted the same as an exception.
                        bool flag2 = this.SaveEntityPresenter.SaveEntity(entity, commonProperty, str2, this.UploadMoreShopList);
                        if (!flag2)
                        {
                            num++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catch and save exceptions are logged with a retry hint and counted as
                        // failures.
                        Log.WriteLog(str2 + "抓取失败，请重试");
                        Log.WriteLog(ex);
                        num++;
                    }
                }
                catch (Exception ex2)
                {
                    // Reached only for errors outside the inner try, such as in the progress
                    // update; these are logged but not counted in num.
                    Log.WriteLog("问题链接" + str2);
                    Log.WriteLog(ex2);
                }
                finally
                {
                    num2++;
                }

            }
            // The caller reads this only after IsAlive turns false, so the sum is complete by
            // then.
            this._failNum += num;




        }
        public void SetTextMessage(int currentIndex, string info)
        {
            // Target of the updateProgress delegate built in CatchAndSaveShopeeUrls.
            this._view.SetInfo(currentIndex, info);
        }



        /// <summary>
        /// parms holds the save path, the HTML, and optionally width and height. Two items size the
        /// bitmap to the page's scroll size, three fix the width and keep the page height, and four
        /// fix both. time counts retries: an error outside the inner try reruns the method while
        /// time &lt; 2, so a call with 0 gets three attempts.
        /// </summary>
        public void WriteBmp(object parms, int time)
        {
            WebBrowser browser = null;
            Bitmap bmp = null;
            try
            {
                IList<string> source = parms as IList<string>;

                int pageWidth = 0; //常规页面宽度为读取页面实际宽度
                int pageHeight = 0;//常规页面高度为读取页面实际高度
                if (source != null && source.Count == 2)
                {
                    //常规读取页面长度
                }
                else if (source != null && source.Count == 4)
                {
                    //读取图片4参数模式 全部由指定图片大小生成，宽和高
                    pageWidth = DataConvert.ToInt(source[2]);
                    pageHeight = DataConvert.ToInt(source[3]);
                }
                else if (source.Count == 3)
                {
                    //读取图片宽度为指定图片宽度，高度为页面实际高度，这种情况需要第二遍读取
                    pageWidth = DataConvert.ToInt(source[2]);
                }
                else
                {
                    return;
                }

                string savePath = source[0];
                string content = source[1];
                browser = new WebBrowser();
                // Navigating to about:blank first gives the control a document that Document.Write
                // can target before DocumentText is also set.
                browser.Navigate("about:blank");
                browser.Document.Write(content);
                browser.DocumentText = content;
                if (source.Count == 3)
                {
                    browser.Width = DataConvert.ToInt(source[2]);
                }
                browser.ScrollBarsEnabled = false;

                // Busy-waits, pumping messages, until the content has loaded.
                while (browser.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }

                Rectangle bounds = new Rectangle();
                // Up to three measurements while the width stays at 250 or less, sleeping 1000,
                // 1000 and 2000 ms before them, so up to 4 s.
                for (int index = 0; (index < 3) && (bounds.Width <= 250); index++)
                {
                    Thread.Sleep(index * 0x3e8);
                    if (index == 0)
                    {
                        Thread.Sleep(0x3e8);
                    }
                    bounds = new Rectangle(Point.Empty, new Size(int.Parse(browser.Document.Body.GetAttribute("scrollWidth")), int.Parse(browser.Document.Body.GetAttribute("scrollHeight"))));
                }
                #region 第二遍重新加载浏览器
                // Still too narrow: a fresh control is loaded with two half-second pauses and
                // measured once more, without waiting on ReadyState.
                if (bounds.Width <= 250)
                {
                    browser = new WebBrowser();
                    browser.Navigate("about:blank");
                    browser.Document.Write(content);
                    Thread.Sleep(500);
                    browser.DocumentText = content;
                    Thread.Sleep(500);
                    bounds = new Rectangle(Point.Empty, new Size(int.Parse(browser.Document.Body.GetAttribute("scrollWidth")), int.Parse(browser.Document.Body.GetAttribute("scrollHeight"))));
                }
                #endregion

                try
                {
                    // A zero-sized page returns without saving; the finally blocks still dispose
                    // the control.
                    if ((bounds.Width <= 0) || (bounds.Height <= 0))
                    {
                        return;
                    }

                    //常规读取页面长度
                    if (source.Count == 2) {
                        bmp = new Bitmap(bounds.Width, bounds.Height);
                        browser.Width = bounds.Width;
                        browser.Height = bounds.Height;

                    } else if (source.Count == 3) {
                        bmp = new Bitmap(pageWidth, bounds.Height);
                        browser.Width = pageWidth;
                        browser.Height = bounds.Height;
                    }
                    else if (source.Count == 4) {
                        bmp = new Bitmap(pageWidth, pageHeight);
                        browser.Width = pageWidth;
                        browser.Height = pageHeight;
                    }
                    // The measured page rectangle is the draw area in every mode, even where the
                    // bitmap was given a fixed width or height.
                    browser.DrawToBitmap(bmp, bounds);
                    bmp.Save(savePath);

                }
                catch (Exception exception)
                {
                    Log.WriteLog(exception);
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
            catch (Exception exception2)
            {
                if (browser != null)
                {
                    browser.Dispose();
                }
                if (bmp != null)
                {
                    bmp.Dispose();
                }
                Log.WriteLog(exception2);
                if (time < 2)
                {
                    // Retries with the same arguments after disposing this attempt's control and
                    // bitmap.
                    this.WriteBmp(parms, time + 1);
                }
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
        /// temp is incremented first, so a call with 0 logs attempt 1 and retries recursively while
        /// temp &lt; 3, three attempts in all. The result is only whether a file exists at path, so
        /// a file already there counts as success even if every download failed.
        /// </summary>
        public bool DoGetImage(string url, string path, int temp)
        {
            temp++;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.ServicePoint.Expect100Continue = false;
                request.Method = "GET";
                request.KeepAlive = true;
                request.ContentType = "image/jpg";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                Stream responseStream = null;
                try
                {
                    responseStream = response.GetResponseStream();
                    Image image = Image.FromStream(responseStream);
                    image.Save(path);
                }
                finally
                {
                    if (responseStream != null)
                    {
                        responseStream.Close();
                    }
                    if (response != null)
                    {
                        response.Close();
                    }
                }

            }
            catch
            {
                Log.WriteLog("下载图片"+temp+"失败"+url);
                if (temp < 3)
                {
                    return this.DoGetImage(url, path, temp);
                }

            }
            return File.Exists(path);//检查文件是否存在
        }



        /// <summary>
        /// Signature shared by SetTextMessage and the updateProgress field.
        /// </summary>
        private delegate void UpdateProgressBar(int currentIndex, string info);

        private IOrderListPresenter OrderListPresenter
        {
            get
            {
                // Resolved lazily through ObjectGetter on first use; the setter lets another
                // instance be supplied.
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

        private ISaveEntityPresenter SaveEntityPresenter
        {
            get
            {
                // Resolved lazily on first use; CatchItem reaches SaveEntity through this getter.
                if (this._saveEntityPresenter == null)
                {
                    this._saveEntityPresenter = ObjectGetter.GetPresenter<ISaveEntityPresenter>();
                }
                return this._saveEntityPresenter;
            }
            set
            {
                this._saveEntityPresenter = value;
            }
        }
    }
}
