/*
 * Draws a semi-transparent, optionally rotated text watermark onto an image file and saves the
 * result as JPEG. DrawTextWaterReMark reads the source through a FileStream and copies it onto a
 * new Bitmap of the same size. It then draws the styled text and writes the bitmap to newFile with
 * the JPEG encoder that GetCodecInfo finds. If newFile already exists, it is first moved into a
 * bak subfolder beside it, unless a file of that name is already there. Failures are logged and
 * reported through errMsg and a false return rather than thrown.
 */
using Renrafen.CommonUtil;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 图片水印处理类
    /// </summary>
    public class WaterRemark
    {

        /// <summary>    
        /// 在图片上增加文字水印    
        /// </summary>    
        /// <param name="srcImgAddr">原始图片地址</param>    
        /// <param name="text">水印文字</param>    
        /// <param name="bold">字体加粗</param>    
        /// <param name="italic">字体倾斜</param>    
        /// <param name="underline">下划线</param>    
        /// <param name="shadow">阴影</param>    
        /// <param name="opacity">不透明百分比</param>    
        /// <param name="fName">字体名称</param>    
        /// <param name="fSize">字体大小</param>    
        /// <param name="fColor">字体颜色</param>    
        /// <param name="marleft">X轴位置(按百分比的位置来算图片的位置)</param>    
        /// <param name="marTop">Y轴位置(按百分比的位置来算图片的位置)</param> 
        /// <param name="rotateAngle">旋转角度(负为逆时针，正为顺时针)</param> 
        /// <param name="newFile">新图片路径,可与原图相同</param>    
        public static bool DrawTextWaterReMark(string srcImgAddr
            , string text, bool bold, bool italic, bool underline, bool shadow, float opacity
            , string fName, float fSize, Color fColor
            , float marleft, float marTop, double rotateAngle, string newFile, bool isRewrite
            , out string errMsg)
        {
            Image img = null;
            Graphics g = null;
            errMsg = "";
            try
            {
                using (FileStream fs = new System.IO.FileStream(srcImgAddr, FileMode.Open))
                {
                    img = Image.FromStream(fs);
                    int imgWidth = img.Width;
                    int imgHeight = img.Height;
                    // The copy on this new Bitmap is what gets saved, so the source stream and
                    // image can be closed and disposed before writing, and newFile may be the
                    // source path.
                    Bitmap n = new Bitmap(imgWidth, imgHeight);
                    g = Graphics.FromImage(n);
                    g.DrawImage(img, 0, 0, imgWidth, imgHeight);   //输出原来图片

                    // Starting from Regular, each enabled flag is OR-ed in; bold plus underline
                    // yields Bold|Underline.
                    FontStyle style = FontStyle.Regular;
                    if (bold)
                    {
                        style |= FontStyle.Bold;
                    }
                    if (italic)
                    {
                        style |= FontStyle.Italic;
                    }
                    if (underline)
                    {
                        style |= FontStyle.Underline;
                    }
                    // Opacity is taken as a percentage and scaled into alpha: opacity 30 gives
                    // 30*255/100 = 76.5, which rounds to 76.
                    int alpha = Convert.ToInt32(opacity * 255 / 100);
                    // GraphicsUnit.Pixel makes fSize a size in image pixels rather than points.
                    Font font = new Font(fName, fSize, style, GraphicsUnit.Pixel);

                    Brush textBrush = new System.Drawing.SolidBrush(Color.FromArgb(alpha, fColor));
                    SizeF fontSize = g.MeasureString(text, font);
                    if (fontSize.Width + marleft > img.Width)
                    {//文字超过图片尺寸
                        marleft = img.Width - fontSize.Width;
                    }
                    if (fontSize.Height + marTop > img.Height)
                    {//文字超过图片尺寸
                        marTop = img.Height - fontSize.Height;
                    }
                    // marleft and marTop scale the image size: on an 800x600 image, 0.1 and 0.2
                    // place the text origin at (80, 120).
                    PointF drawPoint = new PointF(imgWidth * marleft, imgHeight * marTop);
                    // Degrees are converted to radians for Math.Sin and Math.Cos, while
                    // RotateTransform below still takes degrees; 90 becomes π/2.
                    double angle = (rotateAngle / 180 * Math.PI);
                    // The origin is shifted by half the gap between the unrotated text box and its
                    // rotated footprint, built from the sine and cosine of the angle; at 0 degrees
                    // both offsets work out to 0, so nothing moves.
                    g.TranslateTransform((fontSize.Width + (float)(fontSize.Height * Math.Sin(angle)) - (float)(fontSize.Width * Math.Cos(angle))) / 2, (fontSize.Height - (float)(fontSize.Height * Math.Cos(angle)) - (float)(fontSize.Width * Math.Sin(angle))) / 2);
                    g.RotateTransform((float)rotateAngle);
                    g.DrawString(text, font, textBrush, drawPoint);
                    g.ResetTransform();
                    g.Dispose();
                    // The source stream is closed here, before newFile is written, since newFile
                    // may be the same path.
                    fs.Close();
                    //存储新文件                   
                    EncoderParameters ep = new EncoderParameters();
                    // JPEG quality 89, on the 0 to 100 scale, is the only encoder parameter passed
                    // to Save.
                    ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 89L);

                    // Doubled backslashes and doubled forward slashes are collapsed, so a path
                    // written as dir\\\\img.jpg becomes dir\\img.jpg.
                    newFile = newFile.Replace("\\\\", "\\").Replace("//", "/");
                    if (File.Exists(newFile))
                    {
                        // The existing file goes to a bak folder in its own directory; if bak
                        // already holds that name, the old file stays where it is and Save
                        // overwrites it.
                        string backPath = Path.GetDirectoryName(newFile) + "\\bak\\";
                        string fileName = Path.GetFileName(newFile);
                        if (!Directory.Exists(backPath))
                        {
                            Directory.CreateDirectory(backPath);
                        }
                        if (!File.Exists(backPath + fileName))
                        {
                            File.Move(newFile, backPath + fileName);
                        }
                    }
                    img.Dispose();
                    // The encoder is chosen by MIME type, so the output is JPEG whatever extension
                    // newFile carries.
                    n.Save(newFile, GetCodecInfo("image/jpeg"), ep);
                    n.Dispose();
                    return true;
                }
            }
            catch (Exception e)
            {
                // The log line combines the exception text and the target path; errMsg receives
                // the full exception text.
                Log.WriteLog("" + e + "文件名：" + newFile);
                errMsg = e.ToString();
                return false;
            }
            finally
            {
                // Runs on both success and failure; on the success path img and g were already
                // disposed above.
                if (img != null)
                    img.Dispose();
                if (g != null)
                    g.Dispose();
            }
        }

        /// <summary>
        /// Scans the installed GDI+ encoders for an exact MimeType match and returns the first hit,
        /// or null when none matches.
        /// </summary>
        private static ImageCodecInfo GetCodecInfo(string mimeType)
        {
            ImageCodecInfo[] CodecInfo = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo ici in CodecInfo)
            {
                if (ici.MimeType == mimeType) return ici;
            }
            return null;
        }

    }
}
