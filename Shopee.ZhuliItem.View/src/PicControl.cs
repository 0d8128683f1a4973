/*
 * Wraps one picture box, a delete icon and a row of link labels, and exposes each of them to the
 * hosting form as its own public event. Each click handler forwards to its event, passing the
 * clicked inner control as sender and a fresh EventArgs. Images are drawn through
 * LocalPicture.Show. SetOldImg and SetNewImg switch the translation link's label. Layout comes
 * from SetWidth, SetHeight and SetLinkVisible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Shopee.ZhuliItem.View
{
    public partial class PicControl : UserControl
    {
        public PicControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the 20-pixel delete icon against the right edge: a width of 186 puts it at (166,
        /// 0).
        /// </summary>
        public void SetWidth(int num)
        {
            this.Width = num;
            picDel.Location = new Point(num - 20, 0);
        }
        /// <summary>
        /// Showing the links restores a 186x186 picture docked at the top above the link row, with
        /// a control height of 220. Hiding them only switches the picture to fill the control and
        /// leaves the control's size unchanged, so a caller wanting another size must also call
        /// SetHeight or SetWidth.
        /// </summary>
        public void SetLinkVisible(bool visible)
        {
            if (visible)
            {
                picBox.Dock = DockStyle.Top;
                picBox.Width = 186;
                picBox.Height = 186;
                this.Height = 220;
            }
            else
            {
                picBox.Dock = DockStyle.Fill;
            }

            // The designer starts the size link visible and the others hidden; this call gives all
            // seven links the same state.
            linkTranslation.Visible = visible;
            linkChange.Visible = visible;
            linkSort.Visible = visible;
            linkSetImg.Visible = visible;
            linkSetImgSize.Visible = visible;
            linkLeft.Visible = visible;
            linkRight.Visible = visible;
        }
        public void SetHeight(int num)
        {
            this.Height = num;
        }

        /// <summary>
        /// Labels the link 还原 while the new image is shown. SetOldImg sets it back to 翻译, so the
        /// label follows whichever of the two methods ran last.
        /// </summary>
        public void SetNewImg(string url)
        {
            linkTranslation.Text = "还原";
            LocalPicture.Show(picBox, url);
        }
        public void SetOldImg(string url)
        {
            linkTranslation.Text = "翻译";
            LocalPicture.Show(picBox, url);
        }

        /// <summary>
        /// Reads ImageLocation, whereas SetImg records its path in Tag; these are separate
        /// properties.
        /// </summary>
        public string GetImg()
        {
            return picBox.ImageLocation;
        }

        public void SetImg(string urlPath)
        {
            LocalPicture.Show(picBox, urlPath);
            // Tag keeps the exact path passed in, separate from what the picture box itself
            // reports.
            picBox.Tag = urlPath;
        }

        #region picDel事件

        public delegate void picDelClickHandle(object sender, EventArgs e);
        public event picDelClickHandle UserControlpicDelClicked;

        /// <summary>
        /// Raises the event only when a handler is attached; the sender is the delete PictureBox,
        /// because the designer wires this handler to picDel.Click.
        /// </summary>
        private void picDel_Click(object sender, EventArgs e)
        {
            if (UserControlpicDelClicked != null)
                UserControlpicDelClicked(sender, new EventArgs());
        }

        #endregion

        #region pic事件

        public delegate void picClickHandle(object sender, EventArgs e);
        public event picClickHandle UserControlpicClicked;

        private void pic_Click(object sender, EventArgs e)
        {
            if (UserControlpicClicked != null)
                UserControlpicClicked(sender, new EventArgs());
        }

        #endregion

        #region linkChange事件

        public delegate void linkClickChangeHandle(object sender, EventArgs e);
        public event linkClickChangeHandle linkChangeClicked;

        /// <summary>
        /// The LinkLabelLinkClickedEventArgs is dropped, so subscribers get the LinkLabel as sender
        /// and an empty EventArgs.
        /// </summary>
        private void linkChange_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (linkChangeClicked != null)
                linkChangeClicked(sender, new EventArgs());
        }

        #endregion

        #region linkTranslation事件

        public delegate void linkClickTranslationHandle(object sender, EventArgs e);
        public event linkClickTranslationHandle linkTranslationClicked;

        private void linkTranslation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (linkTranslationClicked != null)
                linkTranslationClicked(sender, new EventArgs());
        }

        #endregion

        #region linkSort事件

        public delegate void linkClickSortHandle(object sender, EventArgs e);
        public event linkClickSortHandle linkSortClicked;

        private void linkSort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (linkSortClicked != null)
                linkSortClicked(sender, new EventArgs());
        }

        #endregion

        #region linkSetImg事件

        public delegate void linkClickHandle(object sender, EventArgs e);
        /// <summary>
        /// Raised by the 主图 link, linkSetImg.
        /// </summary>
        public event linkClickHandle linkClicked;

        private void linkSetImg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (linkClicked != null)
                linkClicked(sender, new EventArgs());
        }

        #endregion

        #region linkSetImgSize事件

        public delegate void linkClickSizeHandle(object sender, EventArgs e);
        public event linkClickSizeHandle linkSizeClicked;

        private void linkSetImgSize_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (linkSizeClicked != null)
                linkSizeClicked(sender, new EventArgs());
        }

        #endregion

        #region linkLeft事件

        public delegate void linkLeftClickHandle(object sender, EventArgs e);
        public event linkLeftClickHandle linkleftClicked;

        private void linkLeft_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (linkleftClicked != null)
                linkleftClicked(sender, new EventArgs());
        }

        #endregion

        #region linkRight事件

        public delegate void linkRightClickHandle(object sender, EventArgs e);
        public event linkRightClickHandle linkRightClicked;

        private void linkRight_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (linkRightClicked != null)
                linkRightClicked(sender, new EventArgs());
        }
        #endregion
    }
}
