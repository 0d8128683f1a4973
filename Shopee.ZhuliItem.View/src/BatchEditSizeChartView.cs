/*
 * Uploads one image and assigns its URL to Hd_thumb_url on every item in a batch. Clicking the
 * picture box opens a file picker and rejects files over 2,048,000 bytes. Otherwise it uploads
 * through the presenter, choosing ImageUploadV2 or ImageUpload by the first item's shop type, and
 * the returned URL becomes the picture box's ImageLocation. OK copies that ImageLocation onto each
 * item and saves it with Presenter.SaveItem. Both the item list and Presenter must be set before
 * the picture is clicked, because the upload reads _itemList[0].
 */
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.View.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using DevExpress.XtraEditors;

namespace Shopee.ZhuliItem.View
{
    public class BatchEditSizeChartView : XtraForm
    {
        /// <summary>
        /// Set by showView; the upload uses only element 0's ShopId, so items from other shops
        /// still receive the URL uploaded for the first item's shop.
        /// </summary>
        private IList<Sp_pddItem> _itemList = null;

        private System.ComponentModel.IContainer components = null;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private PictureBox picBoxHDThumb;
        private LabelControl lblPageMessage;

        public BatchEditSizeChartView()
        {
            this.Icon = (System.Drawing.Icon)ToolServer.ToolBoxIcon;
            InitializeComponent();
        }

        public IOrderListPresenter Presenter { get; set; }

        public DialogResult showView(IList<Sp_pddItem> itemList)
        {
            _itemList = itemList;
            DialogResult result = this.ShowDialog();
            return result;
        }

        #region 事件处理

        /// <summary>
        /// Wired only to picBoxHDThumb, so picBox and picBoxHDThumb are the same control here.
        /// </summary>
        private void picBox_Click(object sender, EventArgs e)
        {
            PictureBox picBox = sender as PictureBox;
            if (picBox != null)
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.Filter = "jpg(*.jpg)|*.jpg|jpeg(*.jpeg)|*.jpeg|png(*.png)|*.png";
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    string path = openDialog.FileName;

                    Image img = Image.FromFile(path);
                    System.IO.FileInfo imgInfo = new System.IO.FileInfo(path);
                    // The limit is in bytes, 2,048,000 = 2000 × 1024; a 3,000,000-byte file
                    // reports 3,000,000 / 1024 = 2929 KB by integer division and returns without
                    // uploading.
                    if (imgInfo != null && (imgInfo.Length) > 2048000)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("上传的图片大小为" + imgInfo.Length / 1024 + "KB, 要求图片大小必须小于2M(2048KB)");
                        return;
                    }

                    // Clearing Image removes the placeholder picture, so the ImageLocation loaded
                    // below is what appears.
                    picBoxHDThumb.Image = null;
                    var shop = ToolServer.ShopData.GetShopById(_itemList[0].ShopId);
                    int shopType = APIRequest.GetShopType(shop);
                    // For shop type 2, ImageLocation is set only when a non-empty URL comes back,
                    // so a failed upload leaves the previous location in place; the other branch
                    // assigns whatever ImageUpload returns.
                    if (shopType == 2)
                    {
                        string url = this.Presenter.ImageUploadV2(path, _itemList[0].ShopId);
                        if (!string.IsNullOrEmpty(url))
                        {
                            picBox.ImageLocation = url;
                        }
                    }
                    else
                    {
                        picBox.ImageLocation = this.Presenter.ImageUpload(path, _itemList[0].ShopId);
                    }
                    img.Dispose();
                    // Zoom fits the uploaded image into the 660x660 box, replacing the CenterImage
                    // mode used for the placeholder.
                    picBoxHDThumb.SizeMode = PictureBoxSizeMode.Zoom;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // If nothing has been uploaded, OK still closes with DialogResult.OK but saves
            // nothing.
            if (_itemList != null && !string.IsNullOrEmpty(picBoxHDThumb.ImageLocation))
            {
                foreach (var item in _itemList)
                {
                    // Items are only updated once an upload has set ImageLocation.
                    item.Hd_thumb_url = picBoxHDThumb.ImageLocation;
                    this.Presenter.SaveItem(item);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.picBoxHDThumb = new PictureBox();
            this.lblPageMessage = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxHDThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(599, 686);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 46;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(518, 686);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 45;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // picBoxHDThumb
            // 
            this.picBoxHDThumb.BorderStyle = BorderStyle.FixedSingle;
            this.picBoxHDThumb.Image = Resources.添加图片;
            this.picBoxHDThumb.Location = new Point(12, 12);
            this.picBoxHDThumb.Name = "picBoxHDThumb";
            this.picBoxHDThumb.Size = new Size(660, 660);
            this.picBoxHDThumb.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picBoxHDThumb.TabIndex = 47;
            this.picBoxHDThumb.TabStop = false;
            this.picBoxHDThumb.Click += new EventHandler(this.picBox_Click);
            // 
            // lblPageMessage
            // 
            this.lblPageMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPageMessage.Appearance.ForeColor = Color.DarkViolet;
            this.lblPageMessage.Appearance.Options.UseForeColor = true;
            this.lblPageMessage.Location = new Point(12, 683);
            this.lblPageMessage.Name = "lblPageMessage";
            this.lblPageMessage.Size = new Size(150, 14);
            this.lblPageMessage.TabIndex = 95;
            this.lblPageMessage.Text = "尺码图标准尺寸:660X660px";
            // 
            // BatchEditSizeChartView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(684, 721);
            this.Controls.Add(this.lblPageMessage);
            this.Controls.Add(this.picBoxHDThumb);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchEditSizeChartView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量修改尺码图";
            ((System.ComponentModel.ISupportInitialize)(this.picBoxHDThumb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
