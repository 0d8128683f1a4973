using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// A stored picture is a web address or a local file (the catches' downloadPic\… pictures). A
    /// local file is read as a file: a background load (ImageLocation) and WebRequest reach it
    /// through a file URI, which under Mono turns the \ in its name into /.
    /// </summary>
    public static class LocalPicture
    {
        /// <summary>
        /// Shows the picture in the box: a local file at once (ImageLocation keeps its path), else
        /// in the background as before (also a file that is no picture: the box shows its error
        /// image). True when it was read at once, false when a background load (and its
        /// LoadCompleted) follows.
        /// </summary>
        public static bool Show(PictureBox box, string picture)
        {
            if (File.Exists(picture))
            {
                try { box.Load(picture); return true; } catch (Exception) { }
            }
            box.ImageLocation = picture;
            return false;
        }

        public static Stream Open(string picture)
        {
            return File.Exists(picture) ? File.OpenRead(picture) : WebRequest.Create(picture).GetResponse().GetResponseStream();
        }
    }
}
