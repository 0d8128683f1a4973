/*
 * Copies a base image and draws a second image onto the copy at one of nine grid positions, scaled
 * to fit while keeping its aspect ratio. It can also write an image out as JPEG at reduced
 * quality. The constructor only stores its inputs. MarkByLocation reads all of them, while
 * SaveBmpWithImageCodecInfo uses only the compression setting and the image it is given.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 图片水印：把水印图按比例缩放后画在底图的指定位置。
    /// 水印图按原宽高比放进底图宽高乘以 scale 的范围内（scale 为 1 时即铺满底图一边，
    /// 可用于把图片居中放进白底的正方形里）。
    /// </summary>
    public class PictureWaterMark
    {
        private Image _image;
        private Bitmap _mark;
        private float _scale;
        private MarkLocation _location;
        private CompressSize _compress;

        public PictureWaterMark(Image image, Bitmap mark, float scale, MarkLocation location, CompressSize compress)
        {
            _image = image;
            _mark = mark;
            _scale = scale;
            _location = location;
            _compress = compress;
        }

        /// <summary>
        /// 返回底图的副本，水印已画在指定位置
        /// </summary>
        public Image MarkByLocation()
        {
            // A new bitmap the size of the base image; the base is left untouched and the caller
            // owns the returned copy.
            Bitmap result = new Bitmap(_image.Width, _image.Height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(_image, 0, 0, _image.Width, _image.Height);
                // Fit factor example: an 800x600 base, scale 0.5 and a 200x100 mark give
                // min(400/200, 300/100) = 2, so the mark is drawn at 400x200.
                float fit = Math.Min(_image.Width * _scale / _mark.Width, _image.Height * _scale / _mark.Height);
                // Rounding can reach zero for a very small factor; the floor of 1 keeps the
                // rectangle drawable.
                int w = Math.Max(1, (int)Math.Round(_mark.Width * fit));
                int h = Math.Max(1, (int)Math.Round(_mark.Height * fit));
                // The location value is read as a 3x3 grid: the remainder by 3 is the column and
                // the quotient the row, so 4 is the centre and 8 the bottom right. Any row above 1
                // lands on the bottom edge.
                int col = (int)_location % 3;
                int row = (int)_location / 3;
                int x = col == 0 ? 0 : (col == 1 ? (_image.Width - w) / 2 : _image.Width - w);
                int y = row == 0 ? 0 : (row == 1 ? (_image.Height - h) / 2 : _image.Height - h);
                g.DrawImage(_mark, new Rectangle(x, y, w, h));
            }
            return result;
        }

        /// <summary>
        /// 存成 JPEG；CompressSize 不为 None 时按其值降低质量
        /// </summary>
        public void SaveBmpWithImageCodecInfo(Image image, string path)
        {
            ImageCodecInfo jpeg = null;
            // There is no break, so the last JPEG encoder in the list is the one kept.
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == ImageFormat.Jpeg.Guid)
                {
                    jpeg = codec;
                }
            }
            EncoderParameters parms = new EncoderParameters(1);
            // Quality is 100 minus the numeric value of _compress; a value of 30, for example,
            // gives quality 70.
            parms.Param[0] = new EncoderParameter(Encoder.Quality, (long)(100 - (int)_compress));
            // Without a JPEG encoder the image is still saved as JPEG, but at default quality and
            // ignoring _compress.
            if (jpeg == null)
            {
                image.Save(path, ImageFormat.Jpeg);
                return;
            }
            image.Save(path, jpeg, parms);
        }
    }
}
