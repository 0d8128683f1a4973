/*
 * Builds a white canvas of the requested size, loads a source picture from a local file or a URL,
 * and hands both to PictureWaterMark with scale 1, MarkLocation.Middle and CompressSize.None.
 * Whatever MarkByLocation returns is written to outpath through SaveBmpWithImageCodecInfo. The two
 * public methods follow the same steps and differ only in the canvas shape: square for one, width
 * by height for the other. GetImg supplies the source image for both. Neither method returns a
 * value or throws; any failure is logged and swallowed.
 */
using Renrafen.CommonUtil;
using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace Shopee.ZhuliItem.Common
{
    public class ChangePicSize
    {
        /// <summary>
        /// 按指定宽度等比例变高度
        /// </summary>
        /// <param name="width"></param>
        /// <param name="path"></param>
        /// <param name="outpath"></param>
        public void ChangePicSizeSquare(int width, string path, string outpath)
        {
            try
            {
                // The canvas is width by width whatever the source's aspect ratio, so a 400 call
                // always yields a 400x400 canvas.
                var bmp = new Bitmap(width, width);
                Graphics g = Graphics.FromImage(bmp);
                // A new Bitmap starts fully transparent, so the white fill is what any part of the
                // canvas left uncovered by the source ends up showing.
                g.FillRectangle(Brushes.White, new Rectangle { X = 0, Y = 0, Width = width, Height = width });
                Image image = bmp;
                Image iSource = GetImg(path);
                // The source is copied into a separate Bitmap, and that copy is what gets passed
                // on; iSource is still disposed on its own below.
                var b = new Bitmap(iSource);
                // Parsing "1" gives a scale of 1.0f.
                var wmScale = float.Parse("1");

                var wm = new PictureWaterMark(image, b, wmScale, MarkLocation.Middle, CompressSize.None);
                var saveImg = wm.MarkByLocation();

                wm.SaveBmpWithImageCodecInfo(saveImg, outpath);

                //释放资源
                bmp.Dispose();
                // bmp and image refer to the same bitmap object, so these lines dispose it twice.
                g.Dispose();
                b.Dispose();
                image.Dispose();
                iSource.Dispose();
                saveImg.Dispose();

                System.GC.Collect();
            }
            catch (Exception e)
            {
                // Failures from loading, downloading or saving all land here, including a null
                // from GetImg reaching new Bitmap; the output file is then not written by this
                // call.
                Log.WriteLog(e);
                System.GC.Collect();
            }
        }

        /// <summary>
        /// 改变图片尺寸
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void ChangePicSizeRectangle(int width, int height, string path, string outpath)
        {
            try
            {
                // Unlike the square variant, the canvas takes both dimensions directly, for
                // example 800x600.
                var bmp = new Bitmap(width, height);
                Graphics g = Graphics.FromImage(bmp);
                g.FillRectangle(Brushes.White, new Rectangle { X = 0, Y = 0, Width = width, Height = height });
                Image image = bmp;
                Image iSource = GetImg(path);
                var b = new Bitmap(iSource);
                var wmScale = float.Parse("1");

                var wm = new PictureWaterMark(image, b, wmScale, MarkLocation.Middle, CompressSize.None);
                var saveImg = wm.MarkByLocation();

                wm.SaveBmpWithImageCodecInfo(saveImg, outpath);

                //释放资源
                bmp.Dispose();
                g.Dispose();
                b.Dispose();
                image.Dispose();
                iSource.Dispose();
                saveImg.Dispose();

                System.GC.Collect();
            }
            catch (Exception e)
            {
                Log.WriteLog(e);
                System.GC.Collect();
            }
        }

        /// <summary>
        /// 获取图片对象
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public Image GetImg(string path)
        {
            Image img;
            // A path is checked on disk first; anything that is not an existing file goes to
            // WebRequest.Create as a URL, which throws for strings that are not valid absolute
            // URIs.
            if (File.Exists(path))
            {
                // Image.FromFile keeps the file locked until the returned image is disposed.
                img = Image.FromFile(path);
                return img;
            }

            var webRequest = WebRequest.Create(path);
            var webResponse = webRequest.GetResponse();

            using (var stream = webResponse.GetResponseStream())
            {
                // With no response stream the method falls through to return null, and the
                // callers' Bitmap constructor then fails inside their try.
                if (stream != null)
                {
                    // The image reads from its stream for as long as it lives, so it gets a copy that stays open.
                    var memoryStream = new MemoryStream();
                    stream.CopyTo(memoryStream);
                    img = Image.FromStream(memoryStream);
                    return img;
                }
            }
            return null;
        }


    }
}
