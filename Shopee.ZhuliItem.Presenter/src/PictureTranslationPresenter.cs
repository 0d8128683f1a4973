/*
 * Translates pictures through a web service on a background thread while the calling UI thread
 * stays responsive. Both PictureTranslation overloads store the target language in a field and
 * start a worker: CatchItem handles one image and CatchItem2 a dictionary. They then pump window
 * messages once a second until the worker ends, and return the result field the worker wrote. When
 * a translation comes back empty, login refreshes a session cookie kept in a local file and the
 * translation is retried once. DoGetImage separately downloads an image to disk in up to three
 * attempts.
 */
namespace Shopee.ZhuliItem.Presenter
{
    using Renrafen.ToolBox.Tool;
    using Shopee.ZhuliItem.Common;
    using Shopee.ZhuliItem.IPresenter;
    using Renrafen.CommonUtil;
    using Renrafen.ToolBox.Common;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;

    public class PictureTranslationPresenter : IPictureTranslationPresenter, IPresenterBase
    {
        private IOrderListPresenter _orderListPresenter;
        /// <summary>
        /// Batch result that CatchItem2 assigns on the worker thread; PictureTranslation reads it
        /// only after that thread has ended.
        /// </summary>
        private Dictionary<string, string> DicImages = new Dictionary<string, string>();
        private ChangePicSize _changePicSize = new ChangePicSize();
        /// <summary>
        /// Single-image result that CatchItem assigns on the worker thread.
        /// </summary>
        private string Result = "";
        private string TargetLanguage = "";
        private int totalNum;
        private int rowIndex;
        private bool isClosed = false;
        private UpdateProgressBar updateProgress;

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

        public Dictionary<string, string> PictureTranslation(string targetLanguage, Dictionary<string, string> dicImages)
        {
            // Replaced with a fresh dictionary before the worker starts, so the field never holds
            // an earlier batch while this call runs.
            DicImages = new Dictionary<string, string>();
            this.TargetLanguage = targetLanguage;
            this.updateProgress = new UpdateProgressBar(this.SetTextMessage);            
            rowIndex = 0;
            totalNum = 1;
            Thread thread1 = new Thread(CatchItem2);
            thread1.IsBackground = true;
            thread1.Start(dicImages);
            // The loop polls once a second and runs the message queue so the form keeps painting.
            // The return can lag the worker's end by up to a second, and other UI events can run
            // during the wait.
            while (thread1.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(1000);
            }
            return DicImages;
        }

        /// <summary>
        /// parms[0] is the image handed to the worker, and parms[1] is the target language; the
        /// as-cast yields null when it is not a string.
        /// </summary>
        public object PictureTranslation(params object[] parms)
        {
            this.TargetLanguage = parms[1] as string;
            this.updateProgress = new UpdateProgressBar(this.SetTextMessage);
            rowIndex = 0;
            totalNum = 1;
            Thread thread = new Thread(CatchItem);
            thread.IsBackground = true;
            thread.Start(parms[0]);
            while (thread.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(1000);
            }
            return this.Result;
        }

        public void SetTextMessage(int currentIndex, string info)
        {

        }

        public void CatchItem2(object obj)
        {
            Dictionary<string, string> dicImages = obj as Dictionary<string, string>;
            this.DicImages = GetEntityFromUrl(dicImages);

        }
        public void CatchItem(object obj)
        {
            string image = DataConvert.ToString(obj);
            Result = GetEntityFromUrl(image);

        }
        /// <summary>
        /// 批量
        /// </summary>
        private Dictionary<string, string> GetEntityFromUrl(Dictionary<string, string> dicImages)
        {
            PictureTranslation imgEntity = new PictureTranslation();
            var result = imgEntity.GetPDDEntity(dicImages, this.TargetLanguage);
            // An empty dictionary is taken as an expired session. The cookie is refreshed and the
            // batch is retried once; if login fails, the empty result is returned.
            if (result.Count == 0)
            {
                if (login())
                {
                    result = imgEntity.GetPDDEntity(dicImages, this.TargetLanguage);
                }
            }
            return result;
        }

        /// <summary>
        /// isFirst limits the retry to one. The recursive call passes false, so a second empty
        /// answer is returned as it is.
        /// </summary>
        private string GetEntityFromUrl(string url, bool isFirst = true)
        {
            PictureTranslation imgEntity = new PictureTranslation();
            string Result = imgEntity.GetPDDEntity(url, this.TargetLanguage);
            if (string.IsNullOrEmpty(Result))
            {
                if (isFirst)
                {
                    if (login())
                    {
                        Result = GetEntityFromUrl(url, false);
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// 读本地Cookie，从web浏览器再取cookie并保存
        /// </summary>
        private bool login()
        {
            bool result = false;

            string cookie = "";
            // The cookie file sits under the application directory. It is created empty when
            // missing, so the read below always finds a file, as long as the folder exists.
            string cookiesPath = AppConfig.CurrentDomainDirectory + "TOOL\\XPSPGGMK\\pictureTranslationCookies.txt";
            if (!File.Exists(cookiesPath))
            {
                FileStream fileStream = new FileStream(cookiesPath, FileMode.Create, FileAccess.Write);
                fileStream.Close();
            }
            if (File.Exists(cookiesPath))
            {
                StreamReader streamReader = new StreamReader(cookiesPath);
                cookie = streamReader.ReadToEnd();
                streamReader.Close();
                string webCookie = ToolServer.Pdd.Item.GetPictureTranslateCookie("https://www.alifanyi.com/picture/index.html");
                // A cookie fetched from the web replaces the file's cookie only when it is longer
                // than 99 characters. A shorter answer keeps the stored one, and the literal
                // "close" only sets isClosed.
                if (webCookie.Length > 99)
                {
                    cookie = webCookie;
                }
                if(webCookie == "close")
                {
                    isClosed = true;
                }
                // Login succeeds only when the chosen cookie, from the file or the web, contains
                // SESSION=; that cookie is then written back and overwrites the file.
                if (cookie.Contains("SESSION=") && File.Exists(cookiesPath))
                {
                    StreamWriter streamWriter = new StreamWriter(cookiesPath);//每次写都会覆盖原来内容
                    streamWriter.Write(cookie);
                    // 关闭已经打开的文件
                    streamWriter.Close();
                    result = true;
                }
            }
            else
            {
                // Reached only if the file is still missing right after the create above.
                Log.WriteLog("PictureTranslationPresenter文件路径不存在" + cookiesPath);
            }
            return result;

        }

        /// <summary>
        /// 下载图片
        /// </summary>
        public bool DoGetImage(string url, string path, int temp)
        {
            // temp counts attempts. A caller passing 0 makes this 1, and each failure recurses
            // while temp is below 3, so there are at most three tries: 1, 2, 3.
            temp += 1;
            try
            {
                // 获取图片远程URL(url不加HTTP://前缀会出现错误)
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.ServicePoint.Expect100Continue = false;
                req.Method = "GET";
                req.KeepAlive = true;
                req.ContentType = "image/jpg";

                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                Stream stream = null;
                try
                {
                    stream = rsp.GetResponseStream();  // 获取图片数据流
                    // Any exception while requesting, decoding or saving goes to the catch below,
                    // which logs it and retries.
                    Image imagea = Image.FromStream(stream);
                    imagea.Save(path);

                }
                finally
                {
                    if (stream != null)
                        stream.Close();
                    if (rsp != null)
                        rsp.Close();
                }
            }
            catch
            {
                Log.WriteLog("下载图片" + temp + "失败" + url);
                if (temp < 3)
                {
                    return DoGetImage(url, path, temp);
                }
            }
            // The result is decided by whether a file exists at path, not by whether a download
            // succeeded. A file left from earlier at that path still yields true.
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
        /// Progress callback signature; each PictureTranslation call assigns SetTextMessage to it.
        /// </summary>
        private delegate void UpdateProgressBar(int currentIndex, string info);
    }
}
