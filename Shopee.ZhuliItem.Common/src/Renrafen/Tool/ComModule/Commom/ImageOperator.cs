/*
 * Downloads images to local files, relocates them into an application pic folder under
 * collision-free names, cuts tall images into width-bounded slices compressed under a byte limit,
 * and makes thumbnails. A download first resolves one redirect hop with GetRredirectUrl. It then
 * streams the response to disk under a static lock with growing timeouts and retries, turning to
 * DownLoadLocalPicture when the failure names FileWebRequest. Names come from GetNewFileName (temp
 * folder, GUID on conflict) or GetNewFilePath (pic\toolCode folder, numeric suffix on conflict),
 * both rooted at AppConfig.CurrentDomainDirectory. Failures are mostly logged and reported as an
 * empty string, null or a short list rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Net;
using System.IO;
using System.Web;
using System.Threading;
using Renrafen.CommonUtil;

namespace Renrafen.Tool.ComModule.Commom
{
    /// <summary>
    /// 图片处理
    /// </summary>
    public class ImageOperator
    {

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <param name="fileFullName">下载图片后的文件名-包含目录</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="readWriteTimeout">读写超时时间</param>
        /// <returns>下载后的地址</returns>
        public string DownLoadPicture(string url, string fileFullName, int timeOut, int readWriteTimeout)
        {
            // Starts the retry chain at temp 0 with nums 3; the six-argument overload raises temp
            // once per attempt and stops when it passes nums.
            return DownLoadPicture(url, fileFullName, timeOut, readWriteTimeout, 0, 3);
        }



        /// <summary>
        /// Static, so downloads run one at a time across every ImageOperator instance; Monitor
        /// locks are re-entrant, which lets the recursive retries made inside the lock proceed on
        /// the same thread.
        /// </summary>
        private static Object _lockObj = new Object();
        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <param name="fileFullName">下载图片后的文件名-包含目录</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="readWriteTimeout">读写超时时间</param>
        /// <returns>下载后的地址</returns>
        public string DownLoadPicture(string url, string fileFullName, int timeOut, int readWriteTimeout, int temp, int nums)
        {
            if (url.StartsWith("//"))
            {
                url = "http:" + url;

            }

            // Declared outside the try so the finally block can release whatever was created
            // before a failure, whichever return path is taken.
            WebResponse Res = null;
            System.IO.Stream stream = null;
            System.IO.Stream fileUpload = null;
            System.Net.HttpWebRequest Req = null;

            try
            {
                string redirectUrl = "";
                lock (_lockObj)
                {

                    // Resolves one redirect hop before the real request; a null or empty result
                    // means the original url is requested instead.
                    redirectUrl = this.GetRredirectUrl(url);


                    // This is a process-wide setting that is reassigned on every call, so it
                    // applies to later connections made anywhere in the process, not only to this
                    // request.
                    ServicePointManager.DefaultConnectionLimit = 200;                  
                    // The connection timeout is fixed at 5000 ms on every attempt whatever was
                    // passed in, while the read/write timeout is raised to at least 5000 ms times
                    // the attempt number. Example: with readWriteTimeout 2000 the first attempt
                    // (temp 0) uses 5000, and its retry passes 5000*2 = 10000, which already meets
                    // the 10000 floor of the second attempt.
                    timeOut = 5000;
                    if (readWriteTimeout < 5000 * (temp + 1))
                    {
                        readWriteTimeout = 5000 * (temp + 1);
                    }
                    // Incremented before the request, so the log text and the retry check in the
                    // catch see the 1-based number of the attempt just made.
                    temp++;
                    if (!string.IsNullOrEmpty(redirectUrl))
                    {
                        // UrlUtil builds the request; the timeouts, keep-alive, method and
                        // User-Agent below are set on top of what it returns.
                        Req = UrlUtil.GetHttpWebRequest(redirectUrl);
                    }
                    else
                    {
                        Req = UrlUtil.GetHttpWebRequest(url);
                    }
                    try
                    {
                        Req.Timeout = timeOut;
                        Req.ReadWriteTimeout = readWriteTimeout;
                        Req.KeepAlive = true;
                        Req.Method = "GET";
                        // nums never changes along the retry chain, so callers of the public
                        // overload (nums 3) always send the first User-Agent; the second is used
                        // only when a caller passes nums of 1 or less.
                        if (nums > 1)
                        {
                            Req.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/103.0.5060.53 Safari/537.36";
                        }
                        else
                        {
                            Req.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022)";
                        }
                        System.GC.Collect();
                        // A 4xx or 5xx status makes GetResponse throw a WebException, which lands
                        // in the catch below.
                        Res = Req.GetResponse();
                    }
                    catch (System.Exception ex)
                    {

                        // The text matched is the localized not-found status message, so a 404
                        // recognised this way ends the download at once with an empty string and
                        // no retry.
                        if (ex.Message != null && ex.Message.Contains("(404) 未找到"))
                        {
                            Log.WriteLog("下载图片失败1，重试第" + temp + "次，地址:" + url + ex.Message);
                            return "";
                        }
                        Log.WriteLog("下载图片失败1，重试第" + temp + "次，地址:" + url + ex.Message);
                        // Waits 3 s and retries with the timeouts scaled by (temp + 1), until temp
                        // exceeds nums. With the public overload (nums 3) that is at most four
                        // attempts. When retries run out, the method returns "".
                        if (temp <= nums)
                        {

                            // The wait and the recursive attempt run while the static lock is
                            // still held, so other downloads wait for the whole retry chain to
                            // finish.
                            System.Threading.Thread.Sleep(3000);
                            return DownLoadPicture(url, fileFullName, timeOut * (temp + 1), readWriteTimeout * (temp + 1), temp, nums);
                        }
                        return "";

                    }
                    // A content type starting with text/ returns fileFullName unchanged and writes
                    // nothing, so the caller gets back its own argument, possibly null or empty,
                    // without an image on disk.
                    if (Res != null)
                    {
                        if (Res.ContentType.ToLower().StartsWith("text/"))
                        {
                            return fileFullName;
                        }
                        // An empty target gets a url-derived name in the temp folder, and an
                        // existing target is never overwritten but replaced by a fresh temp-folder
                        // name, so the returned path can differ from the one passed in.
                        if (string.IsNullOrEmpty(fileFullName))
                        {
                            fileFullName = GetNewFileName(url);
                        }
                        if (System.IO.File.Exists(fileFullName))
                        {
                            fileFullName = GetNewFileName(url);
                        }

                        // The body is copied in 1 KB chunks until Read returns 0; the file and
                        // response streams are closed in the finally block, not here.
                        fileUpload = System.IO.File.Create(fileFullName);
                        Byte[] buffer = new Byte[1024];
                        //得到输入流
                        stream = Res.GetResponseStream();

                        int read = -1;
                        do
                        {
                            //读入数据
                            read = stream.Read(buffer, 0, buffer.Length);

                            //写入数据

                            if (read > 0)
                            {
                                fileUpload.Write(buffer, 0, read);
                            }
                        } while (read > 0);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A message naming both FileWebRequest and HttpWebRequest, as an invalid cast
                // between those two request types produces, is treated as a file-scheme address
                // and handed to DownLoadLocalPicture with the current temp and nums.
                if (ex.Message.IndexOf("System.Net.FileWebRequest", StringComparison.OrdinalIgnoreCase) >= 0 && ex.Message.IndexOf("System.Net.HttpWebRequest", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    fileFullName = this.DownLoadLocalPicture(url, fileFullName, temp, nums);
                }
                else
                {
                    // This path re-enters with the same temp and nums. It is reached only when
                    // nums is below 3 and temp has not passed it; the public overload passes 3, so
                    // its failures end here with "".
                    if (nums < 3 && temp <= nums)
                    {
                        fileFullName = this.DownLoadPicture(url, fileFullName, timeOut, readWriteTimeout, temp, nums);
                        Log.WriteLog("下载图片失败2，重试第" + temp + "次，地址:" + url + ex.Message);
                    }
                    else
                    {
                        Log.WriteLog("下载图片失败2，地址:" + url + ex.Message);
                        fileFullName = "";
                    }

                }
            }
            finally
            {
                try
                {
                    // Cleanup runs on every exit, including the early returns inside the lock, and
                    // any error it raises is only logged, so a cleanup failure never replaces the
                    // value being returned.
                    if (stream != null)
                    {
                        stream.Close();
                        stream.Dispose();
                    }
                    if (fileUpload != null)
                    {
                        fileUpload.Close();
                        fileUpload.Dispose();
                    }
                    if (Res != null)
                    {
                        Res.Close();
                        Res = null;
                    }
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                    if (fileUpload != null)
                    {
                        fileUpload.Dispose();
                    }
                    if (Req != null)
                    {
                        Req.Abort();
                    }
                    GC.Collect();
                }
                catch (System.Exception ex)
                {
                    Log.WriteLog("清除下载图片时的资源时出现异常", ex);
                }
            }

            // Ends with the path written, an empty string after a 404 or exhausted retries, the
            // caller's own argument for a text response, or whatever DownLoadLocalPicture
            // produced.
            return fileFullName;
        }
        /// <summary>
        /// 获取302重定向后的地址
        /// </summary>
        /// <returns>302重定向后的地址</returns>
        private string GetRredirectUrl(string url)
        {
            // Repeats the protocol-relative fix because this method builds its own request
            // straight from url.
            if (url.StartsWith("//"))
            {
                url = "http:" + url;

            }
            string redirect = "";
            HttpWebRequest req = null;
            WebResponse res = null;

            try
            {
                req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.Referer = HttpUtility.UrlEncode(url);
                // With automatic redirects off, a 3xx response comes back as is and its Location
                // header holds the target; a response without that header yields null, which
                // DownLoadPicture treats as no redirect.
                req.AllowAutoRedirect = false;
                req.UserAgent = "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                System.GC.Collect();
                res = req.GetResponse();
                if (res != null)
                {
                    redirect = res.Headers["Location"];
                }
                return redirect;
            }
            catch (System.Exception ex)
            {
                // Each nested catch logs with a different tag and rebuilds the request. Only when
                // the innermost attempt also throws does the method return url itself instead of a
                // header value.
                try
                {
                    Log.WriteLog("执行GetRredirectUrl出错UserAgent,url:" + url, ex);
                    req = (HttpWebRequest)HttpWebRequest.Create(url);
                    req.Referer = HttpUtility.UrlEncode(url);
                    req.AllowAutoRedirect = false;
                    if (res != null)
                    {
                        redirect = res.Headers["Location"];
                    }
                    return redirect;
                }
                catch (System.Exception)
                {
                    try
                    {
                        Log.WriteLog("执行GetRredirectUrl出错SSL3UserAgent,url:" + url, ex);
                        req = (HttpWebRequest)HttpWebRequest.Create(url);
                        req.Referer = HttpUtility.UrlEncode(url);
                        req.AllowAutoRedirect = false;
                        req.UserAgent = "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                        if (res != null)
                        {
                            redirect = res.Headers["Location"];
                        }
                        return redirect;
                    }
                    catch
                    {
                        try
                        {
                            Log.WriteLog("执行GetRredirectUrl出错SSL3,url:" + url, ex);
                            req = (HttpWebRequest)HttpWebRequest.Create(url);
                            req.Referer = HttpUtility.UrlEncode(url);
                            req.AllowAutoRedirect = false;
                            if (res != null)
                            {
                                redirect = res.Headers["Location"];
                            }
                            return redirect;
                        }
                        catch (System.Exception exp)
                        {
                            Log.WriteLog("执行GetRredirectUrl出错ssl3,url:" + url, exp);
                            return url;
                        }
                    }

                }
            }
            finally
            {
                // Runs after whichever return is taken, aborting the request and closing the
                // response, so the caller receives only the string.
                if (req != null)
                {
                    req.Abort();
                }
                if (res != null)
                {
                    res.Close();
                }
            }
        }
        /// <summary>
        /// 下载本地图片
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <param name="fileFullName">下载图片后的文件名-包含目录</param>
        /// <returns>下载后的地址</returns>
        private string DownLoadLocalPicture(string url, string fileFullName, int temp, int nums)
        {
            if (url.StartsWith("//"))
            {
                url = "http:" + url;

            }
            WebResponse Res = null;
            System.IO.Stream stream = null;
            System.IO.Stream fileUpload = null;

            try
            {
                // HttpWebRequest.Create is the inherited WebRequest.Create, which returns a
                // FileWebRequest for a file-scheme URI; the cast relies on that.
                System.Net.FileWebRequest Req = (FileWebRequest)HttpWebRequest.Create(url);
                try
                {
                    // temp is raised before each attempt and a failed attempt waits 1 s before
                    // recursing. Example: entered with temp 1 and nums 3, attempts run at temp 2,
                    // 3 and 4, and once temp passes nums the outer catch logs and returns an empty
                    // string.
                    temp++;
                    Req.Timeout = 1000;
                    Res = Req.GetResponse();
                }
                catch
                {
                    if (temp <= nums)
                    {
                        System.Threading.Thread.Sleep(1000);
                        return DownLoadLocalPicture(url, fileFullName, temp, nums);
                    }
                }

                // Same naming rule as DownLoadPicture: an empty or already existing target is
                // replaced by a fresh name in the temp folder.
                if (string.IsNullOrEmpty(fileFullName))
                {
                    fileFullName = GetNewFileName(url);
                }
                if (System.IO.File.Exists(fileFullName))
                {
                    fileFullName = GetNewFileName(url);
                }

                fileUpload = System.IO.File.Create(fileFullName);
                Byte[] buffer = new Byte[1024];
                //得到输入流
                stream = Res.GetResponseStream();

                int read = -1;
                do
                {
                    //读入数据
                    read = stream.Read(buffer, 0, buffer.Length);

                    //写入数据
                    if (read > 0)
                    {
                        fileUpload.Write(buffer, 0, read);
                    }
                } while (read > 0);

            }
            catch (System.Exception ex)
            {
                // Failures after the request, such as a file that cannot be created, retry with
                // the same temp; the recursive call increments it itself, so the chain still ends
                // once temp passes nums.
                if (temp <= nums)
                {
                    fileFullName = this.DownLoadLocalPicture(url, fileFullName, temp, nums);
                }
                else
                {
                    Log.WriteLog("下载本地图片失败3，地址:" + url + ex.Message);
                    fileFullName = "";
                }
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                if (fileUpload != null)
                {
                    fileUpload.Close();
                    fileUpload.Dispose();
                }
                if (Res != null)
                {
                    Res.Close();
                    Res = null;
                }
                if (stream != null)
                {
                    stream.Dispose();
                }
                if (fileUpload != null)
                {
                    fileUpload.Dispose();
                }
                System.GC.Collect();
            }
            return fileFullName;
        }


        /// <summary>
        /// 图片转移到新目录
        /// </summary>
        /// <param name="fileFullPath">文件全路径(c:\...\1.jpg)</param>
        /// <param name="toolCode">toolCode-程序标识符</param>
        /// <param name="onlineKey">onlineKey默认是null,为null时：转移到C:\...\pic\toolCode\下，不为null时：转移到C:\...\pic\toolCode\+onlineKey下</param>
        /// <param name="replaceOld">是否替换旧文件</param>
        /// <param name="transPictureType">图片转移类型：CopyPicture-拷贝，MovePicture-剪切(移动)</param>
        /// <returns>转移后的文件全路径(pic\toolCode\1.jpg)</returns>
        public string TransPicture(string fileFullPath, string toolCode, string onlineKey, TransPictureType transPictureType, bool replaceOld)
        {
            // Returns null, not an empty string, when the source path is empty or the file does
            // not exist, so callers must check for null before using the result.
            if (string.IsNullOrEmpty(fileFullPath))
            {
                return null;
            }

            if (!System.IO.File.Exists(fileFullPath))
            {
                return null;
            }

            // With replaceOld false, GetNewFilePath has already chosen a name not on disk, so the
            // delete below matters only with replaceOld true. There it clears the way for
            // File.Move, which fails when the target exists.
            string newFileFullPath = GetNewFilePath(fileFullPath, toolCode, onlineKey, replaceOld);
            // The comparison ignores case; when the source already sits at the target path,
            // nothing is copied or moved and only the relative path is returned.
            if (newFileFullPath.ToLower() != fileFullPath.ToLower())
            {
                if (System.IO.File.Exists(newFileFullPath))
                {
                    System.IO.File.Delete(newFileFullPath);
                }
                switch (transPictureType)
                {
                    case TransPictureType.CopyPicture:
                        System.IO.File.Copy(fileFullPath, newFileFullPath, true);
                        break;
                    case TransPictureType.MovePicture:
                        System.IO.File.Move(fileFullPath, newFileFullPath);
                        break;
                }
            }
            // Strips the application base directory to give a relative path. Example: base
            // C:\app\, toolCode t1 and source D:\in\A.JPG give the target C:\app\pic\t1\a.jpg and
            // the result pic\t1\a.jpg.
            string filePath = newFileFullPath.Substring(AppConfig.CurrentDomainDirectory.Length);
            return filePath;
        }

        /// <summary>
        /// 图片转移到新目录
        /// </summary>
        /// <param name="fileFullPath">文件全路径(c:\...\1.jpg)</param>
        /// <param name="toolCode">toolCode-程序标识符</param>
        /// <param name="onlineKey">onlineKey默认是null,为null时：转移到C:\...\pic\toolCode\下，不为null时：转移到C:\...\pic\toolCode\+onlineKey下</param>
        /// <param name="transPictureType">图片转移类型：CopyPicture-拷贝，MovePicture-剪切(移动)</param>
        /// <returns>转移后的文件全路径(pic\toolCode\1.jpg)</returns>
        public string TransPicture(string fileFullPath, string toolCode, string onlineKey, TransPictureType transPictureType)
        {
            // Passes replaceOld false, so a file already at the target is kept and the new one
            // gets a numbered name.
            return this.TransPicture(fileFullPath, toolCode, onlineKey, transPictureType, false);
        }

        /// <summary>
        /// 获取新的文件名
        /// </summary>
        /// <param name="fileFullPath">原文件全路径(c:\...\1.jpg)</param>
        /// <param name="toolCode">toolCode-程序标识符</param>
        /// <param name="onlineKey">onlineKey默认是null,为null时：转移到C:\...\pic\toolCode\下，不为null时：转移到C:\...\pic\toolCode\+onlineKey下</param>
        /// <param name="replaceOld">是否替换旧文件</param>
        /// <returns>新文件全路径(c:\...\pic\toolCode\1.jpg)</returns>
        public string GetNewFilePath(string fileFullPath, string toolCode, string onlineKey, bool replaceOld)
        {
            if (string.IsNullOrEmpty(fileFullPath))
            {
                return string.Empty;
            }
            System.IO.FileInfo fi = new System.IO.FileInfo(fileFullPath);
            // The name is lowercased and trimmed, and .jpg is appended unless it already ends in
            // .jpg, .jpeg, .gif, .png or .bmp; for example Photo.WEBP becomes photo.webp.jpg.
            string fileName = fi.Name.ToLower().Trim();
            if (!fileName.EndsWith(".jpg"))
            {
                if (!fileName.EndsWith(".jpeg"))
                {
                    if (!fileName.EndsWith(".gif"))
                    {
                        if (!fileName.EndsWith(".png"))
                        {
                            if (!fileName.EndsWith(".bmp"))
                            {
                                fileName += ".jpg";
                            }
                        }
                    }
                }
            }
            // The target folder is base\pic\toolCode\, plus onlineKey\ when onlineKey is
            // non-empty, and it is created if missing, so the call touches the file system even
            // when no file is later written.
            string newFilePath = AppConfig.CurrentDomainDirectory + "pic\\" + toolCode + "\\";
            if (!string.IsNullOrEmpty(onlineKey))
            {
                newFilePath = newFilePath + onlineKey + "\\";
            }
            if (!System.IO.Directory.Exists(newFilePath))
            {
                System.IO.Directory.CreateDirectory(newFilePath);
            }
            string newFileFullPath = newFilePath + fileName;
            // Returned as is when it is the source itself, so a file already in place is never
            // renamed against itself.
            if (newFileFullPath.ToLower() == fileFullPath.ToLower())
            {
                return newFileFullPath;
            }
            if (!replaceOld)
            {

                int e;
                int tempNums = 1;
                // e is the position of the extension dot in the full path. The counter is inserted
                // there into the unsuffixed path on each pass, so the names tried are a1.jpg,
                // a2.jpg and so on, never a12.jpg, and the loop stops at the first name not on
                // disk.
                e = newFileFullPath.LastIndexOf('.');
                while (System.IO.File.Exists(newFileFullPath))
                {
                    newFileFullPath = (newFilePath + fileName).Insert(e, tempNums.ToString());
                    tempNums++;
                }
            }

            return newFileFullPath;
        }


        /// <summary>
        /// 图片转移到新目录
        /// </summary>
        /// <param name="fileFullPath">文件全路径(c:\...\1.jpg)</param>
        /// <param name="toolCode">toolCode-程序标识符</param>
        /// <param name="transPictureType">图片转移类型：CopyPicture-拷贝，MovePicture-剪切(移动)</param>
        /// <returns>转移后的文件全路径(pic\toolCode\1.jpg)</returns>
        public string TransPicture(string fileFullPath, string toolCode, TransPictureType transPictureType)
        {
            if (string.IsNullOrEmpty(fileFullPath))
            {
                return null;
            }

            if (!System.IO.File.Exists(fileFullPath))
            {
                return null;
            }

            // Same flow as the five-argument overload, but with no onlineKey and no replace
            // option; the two-argument GetNewFilePath always picks a name not on disk unless the
            // source is already at the target.
            string newFileFullPath = GetNewFilePath(fileFullPath, toolCode);
            if (newFileFullPath.ToLower() != fileFullPath.ToLower())
            {
                if (System.IO.File.Exists(newFileFullPath))
                {
                    System.IO.File.Delete(newFileFullPath);
                }
                switch (transPictureType)
                {
                    case TransPictureType.CopyPicture:
                        System.IO.File.Copy(fileFullPath, newFileFullPath, true);
                        break;
                    case TransPictureType.MovePicture:
                        System.IO.File.Move(fileFullPath, newFileFullPath);
                        break;
                }
            }
            string filePath = newFileFullPath.Substring(AppConfig.CurrentDomainDirectory.Length);
            return filePath;
        }

        /// <summary>
        /// 获取新的文件名
        /// </summary>
        /// <param name="fileFullPath">原文件全路径(c:\...\1.jpg)</param>
        /// <param name="toolCode">toolCode-程序标识符</param>
        /// <returns>新文件全路径(c:\...\pic\toolCode\1.jpg)</returns>
        public string GetNewFilePath(string fileFullPath, string toolCode)
        {
            if (string.IsNullOrEmpty(fileFullPath))
            {
                return string.Empty;
            }
            System.IO.FileInfo fi = new System.IO.FileInfo(fileFullPath);
            string fileName = fi.Name.ToLower().Trim();
            if (!fileName.EndsWith(".jpg"))
            {
                if (!fileName.EndsWith(".jpeg"))
                {
                    if (!fileName.EndsWith(".gif"))
                    {
                        if (!fileName.EndsWith(".png"))
                        {
                            if (!fileName.EndsWith(".bmp"))
                            {
                                fileName += ".jpg";
                            }
                        }
                    }
                }
            }
            string newFilePath = AppConfig.CurrentDomainDirectory + "pic\\" + toolCode + "\\";
            if (!System.IO.Directory.Exists(newFilePath))
            {
                System.IO.Directory.CreateDirectory(newFilePath);
            }
            string newFileFullPath = newFilePath + fileName;
            if (newFileFullPath.ToLower() == fileFullPath.ToLower())
            {
                return newFileFullPath;
            }
            // Unlike the four-argument overload, the numbered-suffix search always runs here, so
            // an existing file at the target is never chosen.
            int tempNums = 1;
            int e;
            e = newFileFullPath.LastIndexOf('.');

            while (System.IO.File.Exists(newFileFullPath))
            {
                newFileFullPath = (newFilePath + fileName).Insert(e, tempNums.ToString());
                tempNums++;
            }

            return newFileFullPath;
        }

        public string GetNewFileName(string src)
        {
            string path = AppConfig.CurrentDomainDirectory + "temp\\";
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            if (!path.EndsWith("\\"))
            {
                path = path + "\\";
            }

            string strFileNameWithOutExtenson = System.IO.Path.GetFileNameWithoutExtension(src);
            string strFileExtenson = System.IO.Path.GetExtension(src);

            if (string.IsNullOrEmpty(strFileExtenson) || (strFileExtenson.ToLower() != ".jpeg" && strFileExtenson.ToLower() != ".bmp" && strFileExtenson.ToLower() != ".png" && strFileExtenson.ToLower() != ".gif" && strFileExtenson.ToLower() != ".jpg"))
            {
                strFileExtenson = ".jpg";
            }
            string newFileName = string.Empty;
            // A base name containing characters invalid in file names is replaced by a GUID, and a
            // name that already exists is replaced by a new GUID until one is free.
            if (strFileNameWithOutExtenson.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
            {

                newFileName = this.GetNewFileName(path, strFileExtenson);
            }
            else
            {
                newFileName = path + strFileNameWithOutExtenson + strFileExtenson;
            }

            while (System.IO.File.Exists(newFileName))
            {
                newFileName = this.GetNewFileName(path, strFileExtenson);
            }
            return newFileName;
        }

        /// <summary>
        /// No separator is added, so path must already end in one, as the caller's temp path does.
        /// </summary>
        private string GetNewFileName(string path, string fileExtension)
        {
            string newFileName = System.Guid.NewGuid().ToString();
            return path + newFileName + fileExtension;
        }

        /// <summary>
        /// 对图片文件压缩到指定大小
        /// </summary>
        /// <param name="sourcePicFileName">原始图片文件名</param>
        /// <param name="newPicFileName">新的图片文件名</param>
        /// <param name="maxWidth">最大宽度</param>
        /// <param name="maxHeight">最大高度</param>
        /// <param name="maxLength">图片最大大小</param>
        /// <param name="byteSize">压缩后的文件大小</param>
        /// <returns>返回压缩后的文件名</returns>
        public List<string> CompressJpeg(string sourcePicFileName, string newPicFileName, int maxWidth, int maxHeight, long maxLength, out int byteSize, int totalByteSize)
        {
            
            List<string> files = new List<string>();
            Encoder encoder;
            EncoderParameter qualityParam;
            ImageCodecInfo codecInfo;

            
            // The extension of newPicFileName picks the encoder: .gif uses the GIF encoder and
            // every other case, unknown extensions included, uses JPEG. A lowercase .png in the
            // name is rewritten to .jpg, so the saved name ends like its JPEG content.
            string fileExtension = System.IO.Path.GetExtension(newPicFileName);
            if (string.IsNullOrEmpty(fileExtension) || (fileExtension.ToLower() != ".jpeg" && fileExtension.ToLower() != ".bmp" && fileExtension.ToLower() != ".png" && fileExtension.ToLower() != ".gif" && fileExtension.ToLower() != ".jpg"))
            {
                fileExtension = ".jpg";
            }
            if (fileExtension.ToLower() == ".gif")
            {
                codecInfo = GetEncoderInfo("image/gif");
            }
            else
            {
                codecInfo = GetEncoderInfo("image/jpeg");
            }
            if (fileExtension.ToLower() == ".png")
            {
                newPicFileName = newPicFileName.Replace(".png", ".jpg");
            }
            encoder = Encoder.Quality;
            // A single parameter slot, reused for every encode of every slice.
            EncoderParameters ep = new EncoderParameters(1);
            Double quality = 100;
            byte[] arr = null;
            // byteSize is set to 0 before the try, so the out value is defined even when the
            // method returns null early.
            byteSize = 0;
            try
            {
                //判断源图片是否存在
                if (!System.IO.File.Exists(sourcePicFileName))
                {
                    // A missing source is retried in URL-decoded form, so a path with %20 for
                    // spaces still loads; if neither form exists the method returns null rather
                    // than an empty list.
                    string tempName = HttpUtility.UrlDecode(sourcePicFileName);
                    if (!System.IO.File.Exists(tempName))
                    {
                        return null;
                    }
                    else
                    {
                        sourcePicFileName = tempName;
                    }
                }
                Image sourceImg = Image.FromFile(sourcePicFileName);
                // newWidth holds the source height scaled by maxWidth over the source width, and
                // thumbNums is how many maxHeight-tall pieces that needs. Example: 800x2500 with
                // maxWidth 400 and maxHeight 500 gives 1250 and 3. A source wide enough for this
                // to round to 0, such as 4000x5 at 400, gives no slices and an empty list.
                int newWidth = sourceImg.Height * maxWidth / sourceImg.Width;
                int thumbNums = (int)Math.Ceiling((double)newWidth / (double)maxHeight);
                int newHeight;
                for (int i = 0; i < thumbNums; i++)
                {
                    // A single slice is always maxHeight tall, stretching the image vertically
                    // when its scaled height is shorter. With several slices each is newWidth /
                    // thumbNums rows and the last takes the remainder: for 1250 and 3 that is 416,
                    // 416 and 418.
                    if (thumbNums == 1)
                    {
                        newHeight = maxHeight;
                    }
                    else
                    {
                        newHeight = newWidth / thumbNums;
                    }
                    if (i == thumbNums - 1)
                    {
                        newHeight = newWidth - newHeight * i;
                    }

                    //重绘的图片造型
                    Bitmap newImage = new Bitmap(maxWidth, newHeight);


                    Graphics graph = Graphics.FromImage(newImage);
                    if (thumbNums == 1)
                    {
                        graph.DrawImage(sourceImg, 0, maxHeight * i, maxWidth, newHeight);
                    }
                    else
                    {
                        // Each slice draws the matching band of the source: bands are Height /
                        // thumbNums rows, the last taking the rest, and offsets and heights are
                        // truncated to whole pixels. For a 2500-row source and 3 slices, the bands
                        // start at rows 0, 833 and 1666.
                        float sourceImgHeight = (float)sourceImg.Height / (float)thumbNums;
                        float sxHight;
                        if (i == thumbNums - 1)
                        {
                            sxHight = sourceImg.Height - sourceImgHeight * i;
                        }
                        else
                        {
                            sxHight = sourceImgHeight;
                        }

                        // The destination rectangle spans the whole slice bitmap, so each band is
                        // scaled from the source width to maxWidth and from its band height to
                        // newHeight.
                        Rectangle tempRec = new Rectangle(0, 0, maxWidth, newHeight);
                        graph.DrawImage(sourceImg, tempRec, 0, (int)(sourceImgHeight * i), sourceImg.Width, (int)sxHight, GraphicsUnit.Pixel);
                    }
                    
                    // The loop below encodes into memory and lowers quality by 10% per pass until
                    // the bytes fit maxLength. quality is declared outside the slice loop, so a
                    // later slice starts where the previous one stopped, not from 100.
                    bool isMix = true;
                    do
                    {
                        //jpeg图片执行压缩操作
                        qualityParam = new EncoderParameter(encoder, (long)quality);
                        ep.Param[0] = qualityParam;
                        using (var ms = new MemoryStream())
                        {
                            try
                            {
                                newImage.Save(ms, codecInfo, ep);
                                arr = ms.ToArray();
                            }
                            catch (System.Exception ex)
                            {
                                Log.WriteLog(ex);
                            }
                            ms.Close();
                        }

                        // Getting below 8 takes 24 reductions (100 x 0.9^24 is about 7.98, encoded
                        // as 7). That pass always ends the loop with isMix false whatever its
                        // size, so the slice is not saved.
                        if (quality < 8)
                        {
                            isMix = false;
                            break;
                        }
                        // ep keeps the parameter of the encode just measured, so the file saved
                        // below is written at the tested quality even though quality has already
                        // been lowered.
                        quality = quality * 0.9;
                    } while (arr.Length > maxLength);
                    
                    graph.Dispose();
                    // Only slices that fit and whose encoded size exceeds
                    // DataConvert.ToInt(1843.2) are written. The first keeps newPicFileName and
                    // later ones get the slice index before the extension, for example out.jpg,
                    // out1.jpg, out2.jpg.
                    if (isMix && arr.Length > DataConvert.ToInt(1843.2))
                    {
                        //生成新图片
                        string currentfileName = i == 0 ? newPicFileName : newPicFileName.Insert(newPicFileName.LastIndexOf('.'), i.ToString());
                        newImage.Save(currentfileName, codecInfo, ep);
                        files.Add(currentfileName);
                        byteSize = byteSize + arr.Length;
                        // Slicing stops once byteSize plus the totalByteSize passed in exceeds
                        // 1470464 bytes; the slice that crossed that line has already been saved
                        // and counted.
                        if (totalByteSize + byteSize > 1470464)
                        {
                            break;
                        }
                    }
                    newImage.Dispose();

                }

                sourceImg.Dispose();
            }
            catch (System.Exception ex)
            {
                // Any failure, such as an unreadable image, is logged and the list of files saved
                // so far is returned.
                Log.WriteLog(ex);
            }//压缩图片失败，不管
            return files;

        }


        /// <summary>
        /// 对拼多多图片文件压缩到指定大小
        /// </summary>
        /// <param name="sourcePicFileName">原始图片文件名</param>
        /// <param name="newPicFileName">新的图片文件名</param>
        /// <param name="maxWidth">最大宽度</param>
        /// <param name="maxHeight">最大高度</param>
        /// <param name="maxLength">图片最大大小</param>
        /// <param name="byteSize">压缩后的文件大小</param>
        /// <returns>返回压缩后的文件名</returns>
        public List<string> PDDCatchCompressJpeg(string sourcePicFileName, string newPicFileName, int maxWidth, int maxHeight, long maxLength, out int byteSize, int totalByteSize)
        {

            // Same slicing and quality search as CompressJpeg; it differs in always putting the
            // slice index in the file name and in having no stop on the running byte total.
            List<string> files = new List<string>();
            Encoder encoder;
            EncoderParameter qualityParam;
            ImageCodecInfo codecInfo;


            string fileExtension = System.IO.Path.GetExtension(newPicFileName);
            if (string.IsNullOrEmpty(fileExtension) || (fileExtension.ToLower() != ".jpeg" && fileExtension.ToLower() != ".bmp" && fileExtension.ToLower() != ".png" && fileExtension.ToLower() != ".gif" && fileExtension.ToLower() != ".jpg"))
            {
                fileExtension = ".jpg";
            }
            if (fileExtension.ToLower() == ".gif")
            {
                codecInfo = GetEncoderInfo("image/gif");
            }
            else
            {
                codecInfo = GetEncoderInfo("image/jpeg");
            }
            if (fileExtension.ToLower() == ".png")
            {
                newPicFileName = newPicFileName.Replace(".png", ".jpg");
            }
            encoder = Encoder.Quality;
            EncoderParameters ep = new EncoderParameters(1);
            Double quality = 100;
            byte[] arr = null;
            byteSize = 0;
            try
            {
                //判断源图片是否存在
                if (!System.IO.File.Exists(sourcePicFileName))
                {
                    string tempName = HttpUtility.UrlDecode(sourcePicFileName);
                    if (!System.IO.File.Exists(tempName))
                    {
                        return null;
                    }
                    else
                    {
                        sourcePicFileName = tempName;
                    }
                }
                Image sourceImg = Image.FromFile(sourcePicFileName);
                int newWidth = sourceImg.Height * maxWidth / sourceImg.Width;
                int thumbNums = (int)Math.Ceiling((double)newWidth / (double)maxHeight);
                // A float copy of the source height, used for the band size so the bands match
                // those of CompressJpeg.
                float oldHeight = sourceImg.Height;
                int newHeight;
                for (int i = 0; i < thumbNums; i++)
                {
                    if (thumbNums == 1)
                    {
                        newHeight = maxHeight;
                    }
                    else
                    {
                        newHeight = newWidth / thumbNums;
                    }
                    if (i == thumbNums - 1)
                    {
                        newHeight = newWidth - newHeight * i;
                    }

                    //重绘的图片造型
                    Bitmap newImage = new Bitmap(maxWidth, newHeight);


                    Graphics graph = Graphics.FromImage(newImage);
                    if (thumbNums == 1)
                    {
                        graph.DrawImage(sourceImg, 0, maxHeight * i, maxWidth, newHeight);
                    }
                    else
                    {
                        float sourceImgHeight = oldHeight / thumbNums;
                        float sxHight;
                        if (i == thumbNums - 1)
                        {
                            sxHight = (float)sourceImg.Height - sourceImgHeight * i;
                        }
                        else
                        {
                            sxHight = sourceImgHeight;
                        }

                        Rectangle tempRec = new Rectangle(0, 0, maxWidth, newHeight);
                        graph.DrawImage(sourceImg, tempRec, 0, (int)(sourceImgHeight * i), sourceImg.Width, (int)sxHight, GraphicsUnit.Pixel);
                    }

                    // As in CompressJpeg, quality carries over between slices, and a pass below 8
                    // discards the slice.
                    bool isMix = true;
                    do
                    {
                        //jpeg图片执行压缩操作
                        qualityParam = new EncoderParameter(encoder, (long)quality);
                        ep.Param[0] = qualityParam;
                        using (var ms = new MemoryStream())
                        {
                            try
                            {
                                newImage.Save(ms, codecInfo, ep);
                                arr = ms.ToArray();
                            }
                            catch (System.Exception ex)
                            {
                                Log.WriteLog(ex);
                            }
                            ms.Close();
                        }

                        if (quality < 8)
                        {
                            isMix = false;
                            break;
                        }
                        quality = quality * 0.9;
                    } while (arr.Length > maxLength);

                    graph.Dispose();
                    if (isMix && arr.Length > DataConvert.ToInt(1843.2))
                    {
                        //生成新图片
                        string currentfileName = newPicFileName.Insert(newPicFileName.LastIndexOf('.'), i.ToString());
                        newImage.Save(currentfileName, codecInfo, ep);
                        files.Add(currentfileName);
                        // Every slice that passes the checks is saved and added to byteSize;
                        // nothing here ends the loop early on the running total.
                        byteSize = byteSize + arr.Length;
                    }
                    newImage.Dispose();

                }

                sourceImg.Dispose();
            }
            catch (System.Exception ex)
            {
                Log.WriteLog(ex);
            }//压缩图片失败，不管
            return files;

        }


        private ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            // Returns the first installed GDI+ encoder whose MIME type matches exactly, or null
            // when none does.
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// 创建缩略图片
        /// </summary>
        /// <param name="originalImagePath">原图片路径</param>
        /// <param name="thumbnailPath">缩略图片路径</param>
        /// <param name="width">缩略图宽度</param>
        /// <param name="height">缩略图高度</param>
        /// <param name="mode">缩略图模式</param>
        public void MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height, long size, string mode)
        {
            Image originalImage;
            try
            {

                // The loaded Image is handed to the other overload, which disposes it once drawing
                // is done. Every exception, from a missing file to a failed save, is swallowed, so
                // the caller cannot tell whether a thumbnail was written.
                originalImage = System.Drawing.Image.FromFile(originalImagePath);
                MakeThumbnail(originalImage, thumbnailPath, width, height, mode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 创建缩略图
        /// </summary>
        /// <param name="img">Image实例</param>
        /// <param name="thumbnailPath">缩略图路径</param>
        /// <param name="width">缩略图宽度</param>
        /// <param name="height">缩略图高度</param>
        /// <param name="mode">生成缩略图的方式HW指定高宽缩放（可能变形）W指定宽高固定，H指定高度宽度自动（可能会被裁剪），Cut指定高宽裁减（可能裁剪）</param>
        //“HW”：指定高宽缩放（可能变形）；
        //“W”：指定宽，高按比例   
        //“H”：指定高，宽按比例
        //“Cut”：指定高宽裁减（不变形）
        public void MakeThumbnail(Image img, string thumbnailPath, int width, int height, string mode)
        {
            Image originalImage = img;

            int towidth = width;
            int toheight = height;

            int x = 0;
            int y = 0;
            int ow = originalImage.Width;
            int oh = originalImage.Height;

            // W keeps the width and derives the height from the aspect ratio; for example 800x600
            // at width 200 gives 200x150, and H does the same for the width. HW and any unknown
            // mode stretch to width x height.
            switch (mode)
            {
                //指定高宽缩放（可能变形）  
                case "HW":
                    break;
                case "W":
                    toheight = originalImage.Height * width / originalImage.Width;
                    break;
                case "H":
                    towidth = originalImage.Width * height / originalImage.Height;
                    break;
                case "Cut":
                    // Cut keeps the target size and crops the source to the target aspect ratio
                    // around its centre. Example: 800x400 into 200x200 is wider than the target,
                    // so a 400x400 region starting at x 200 is drawn.
                    if ((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                    {
                        oh = originalImage.Height;
                        ow = originalImage.Height * towidth / toheight;
                        y = 0;
                        x = (originalImage.Width - ow) / 2;
                    }
                    else
                    {
                        // For a source taller than the target ratio, the full width is kept and
                        // Width*height/width rows are taken from the middle; for example 400x800
                        // into 200x200 takes rows 200 to 599.
                        ow = originalImage.Width;
                        oh = originalImage.Width * height / towidth;
                        x = 0;
                        y = (originalImage.Height - oh) / 2;
                    }
                    break;
                default:
                    break;
            }

            //新建一个bmp图片
            Image bitmap = new System.Drawing.Bitmap(towidth, toheight);
            //新建一个画板
            Graphics g = System.Drawing.Graphics.FromImage(bitmap);

            //设置高质量插值法
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;

            //设置高质量,低速度呈现平滑程度
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            //清空画布并以透明背景色填充
            g.Clear(System.Drawing.Color.Transparent);

            //在指定位置并且按指定大小绘制原图片的指定部分
            g.DrawImage(originalImage, new Rectangle(0, 0, towidth, toheight),
                new Rectangle(x, y, ow, oh),
            GraphicsUnit.Pixel);

            try
            {
                //以jpg格式保存缩略图
                ImageFormat format = ImageFormat.Jpeg;
                // The format is PNG only when the path contains .png anywhere, matched
                // case-sensitively; every other path is saved as JPEG, which has no alpha channel
                // for the transparent background cleared above.
                if (thumbnailPath.Contains(".png"))
                {
                    format = ImageFormat.Png;
                }
                bitmap.Save(thumbnailPath, format);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Disposes the caller's image along with the bitmap and graphics made here,
                // whether or not the save succeeded, so img must not be used after this call
                // returns.
                originalImage.Dispose();
                bitmap.Dispose();
                g.Dispose();
            }
        }
    }
}
