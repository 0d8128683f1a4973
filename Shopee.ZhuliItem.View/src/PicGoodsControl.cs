/*
 * Displays one search-result item as a zoomed 160×160 picture with a red price-and-sales line and
 * the title. It raises UserControlpicClicked when the picture is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 搜索结果中的一个商品：图片、价格、销量和标题；点击图片时图片的 Tag 为“链接-标题”
    /// </summary>
    public class PicGoodsControl : UserControl
    {
        private PictureBox picBox;
        private Label lblPrice;
        private Label lblName;

        public delegate void picClickHandle(object sender, EventArgs e);
        public event picClickHandle UserControlpicClicked;

        public PicGoodsControl()
        {
            InitializeComponent();
        }

        public void SetImg(string imgUrl, string price, string saleNum, string goodsName, string link)
        {
            this.picBox.ImageLocation = imgUrl;
            // The click handler receives picBox as sender, so this Tag is what it reads.
            this.picBox.Tag = link + "-" + goodsName;
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Text = "¥" + price + "  销量:" + saleNum;
            this.lblName.Name = "lblName";
            this.lblName.Text = goodsName;
        }

        private void picBox_Click(object sender, EventArgs e)
        {
            if (UserControlpicClicked != null)
            {
                // The PictureBox itself is forwarded as sender, not this control.
                UserControlpicClicked(sender, new EventArgs());
            }
        }

        private void InitializeComponent()
        {
            this.picBox = new PictureBox();
            this.lblPrice = new Label();
            this.lblName = new Label();
            this.SuspendLayout();
            this.picBox.Cursor = Cursors.Hand;
            this.picBox.Location = new Point(0, 0);
            this.picBox.Name = "picBox";
            this.picBox.Size = new Size(160, 160);
            this.picBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.picBox.Click += new EventHandler(this.picBox_Click);
            this.lblPrice.ForeColor = Color.Red;
            this.lblPrice.Location = new Point(0, 162);
            this.lblPrice.Size = new Size(160, 16);
            this.lblName.Location = new Point(0, 180);
            this.lblName.Size = new Size(160, 32);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblName);
            this.Name = "PicGoodsControl";
            this.Size = new Size(162, 214);
            this.ResumeLayout(false);
        }
    }
}
