using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 图片与字节数组互转
    /// </summary>
    public static class ImageUtil
    {
        /// <summary>
        /// 字节转图片，空或不是图片时为 null
        /// </summary>
        public static Image ConvertBytesToImg(byte[] data)
        {
            if (data == null || data.Length == 0) return null;
            try
            {
                using (MemoryStream ms = new MemoryStream(data))
                {
                    return new Bitmap(Image.FromStream(ms));
                }
            }
            catch (System.ArgumentException)
            {
                return null;
            }
        }

        public static byte[] ConvertImgToBytes(Image img)
        {
            if (img == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
