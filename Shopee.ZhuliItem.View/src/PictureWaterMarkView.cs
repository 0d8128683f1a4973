/*
 * Dialog that loads and saves one watermark record per shop. Choosing a shop reads its record and
 * fills the text, font, image path, location and transparency boxes, with defaults filling any
 * gaps. Save validates the input for the chosen mode and builds a record for the selected shop, or
 * for every listed shop when 应用到全部店铺 is checked. It then passes the list to the presenter in one
 * call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 图片水印设置：每个店铺一条，文字水印或图片水印，以及位置和透明度
    /// </summary>
    public class PictureWaterMarkView : XtraForm
    {
        /// <summary>
        /// The nine positions run row by row through a 3×3 grid, so index 8 is 右下, which is used as
        /// the default.
        /// </summary>
        private static readonly string[] Locations = { "左上", "上中", "右上", "左中", "居中", "右中", "左下", "下中", "右下" };

        private IPDDPictureMarkPresenter _presenter;
        private LabelControl lblShop;
        private ComboBox cmbShop;
        private CheckBox ckbAllShop;
        private RadioButton rdbText;
        private RadioButton rdbImg;
        private LabelControl lblText;
        private TextEdit txtText;
        private LabelControl lblFont;
        private TextEdit txtFontFamily;
        private TextEdit txtFontSize;
        private TextEdit txtFontColor;
        private LabelControl lblImg;
        private TextEdit txtImgPath;
        private SimpleButton btnImg;
        private LabelControl lblLocation;
        private ComboBox cmbLocation;
        private LabelControl lblTranspare;
        private TextEdit txtTranspare;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public PictureWaterMarkView()
        {
            InitializeComponent();
            _presenter = ObjectGetter.GetPresenter<IPDDPictureMarkPresenter>();
            this.cmbLocation.Items.AddRange(Locations);
            this.cmbLocation.SelectedIndex = 8;
            IList<Bean> shops = new List<Bean>();
            // Lists only the shops returned for system id 26. Each Bean carries the shop name and
            // its id as a string.
            foreach (Sys_shop shop in ToolServer.ShopData.GetShopsBySys(new int[] { 26 }))
            {
                shops.Add(new Bean(shop.Name, DataConvert.ToString(shop.Id)));
            }
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DataSource = shops;
            this.cmbShop.SelectedIndexChanged += new EventHandler(this.cmbShop_SelectedIndexChanged);
            // The handler is attached after DataSource is set and then called once by hand, which
            // loads the first shop's settings.
            cmbShop_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 读出所选店铺的水印
        /// </summary>
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection or no saved record, an empty mark is used so that every default
            // below applies.
            Pdd_pictureMark mark = this.cmbShop.SelectedValue == null ? null : _presenter.GetSpItem(DataConvert.ToInt(this.cmbShop.SelectedValue));
            if (mark == null) mark = new Pdd_pictureMark();
            this.rdbText.Name = "rdbText";
            // Text mode is chosen when the record says so or when it has no image path; otherwise
            // image mode is used.
            this.rdbText.Checked = mark.IsText == 1 || string.IsNullOrEmpty(mark.ImgPath);
            this.rdbImg.Name = "rdbImg";
            this.rdbImg.Checked = !this.rdbText.Checked;
            this.txtText.Name = "txtText";
            this.txtText.Text = mark.Text;
            this.txtFontFamily.Name = "txtFontFamily";
            this.txtFontFamily.Text = string.IsNullOrEmpty(mark.FontFamily) ? "宋体" : mark.FontFamily;
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Text = string.IsNullOrEmpty(mark.FontSize) ? "20" : mark.FontSize;
            this.txtFontColor.Name = "txtFontColor";
            this.txtFontColor.Text = string.IsNullOrEmpty(mark.FontColor) ? "#FFFFFF" : mark.FontColor;
            this.txtImgPath.Name = "txtImgPath";
            this.txtImgPath.Text = mark.ImgPath;
            // Location and transparency come from the text-mode or image-mode fields according to
            // the mode just chosen. A stored location not among the nine falls back to 右下, and an
            // empty transparency becomes 50.
            string location = this.rdbText.Checked ? mark.LocationText : mark.LocationImg;
            int index = Array.IndexOf(Locations, location);
            this.cmbLocation.SelectedIndex = index < 0 ? 8 : index;
            this.txtTranspare.Name = "txtTranspare";
            this.txtTranspare.Text = string.IsNullOrEmpty(this.rdbText.Checked ? mark.TranspareText : mark.TranspareImg) ? "50" : (this.rdbText.Checked ? mark.TranspareText : mark.TranspareImg);
        }

        private void btnImg_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "图片|*.png;*.jpg;*.jpeg;*.bmp";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtImgPath.Text = dialog.FileName;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the field the current mode needs is checked.
            if (this.rdbText.Checked && this.txtText.Text.Trim() == "")
            {
                XtraMessageBox.Show("请输入水印文字");
                return;
            }
            if (this.rdbImg.Checked && this.txtImgPath.Text.Trim() == "")
            {
                XtraMessageBox.Show("请选择水印图片");
                return;
            }
            IList<Pdd_pictureMark> list = new List<Pdd_pictureMark>();
            // Each record gets both its text and its image fields from the same controls, so
            // location and transparency are stored identically for both modes, and ImgScale is
            // always 1.
            foreach (Bean shop in this.cmbShop.Items)
            {
                if (!this.ckbAllShop.Checked && shop.Value != DataConvert.ToString(this.cmbShop.SelectedValue)) continue;
                Pdd_pictureMark mark = new Pdd_pictureMark();
                mark.Shopid = shop.Value;
                mark.IsText = this.rdbText.Checked ? 1 : 0;
                mark.Text = this.txtText.Text.Trim();
                mark.FontFamily = this.txtFontFamily.Text.Trim();
                mark.FontSize = this.txtFontSize.Text.Trim();
                mark.FontColor = this.txtFontColor.Text.Trim();
                mark.LocationText = this.cmbLocation.Text;
                mark.TranspareText = this.txtTranspare.Text.Trim();
                mark.ImgPath = this.txtImgPath.Text.Trim();
                mark.LocationImg = this.cmbLocation.Text;
                mark.TranspareImg = this.txtTranspare.Text.Trim();
                mark.ImgScale = "1";
                mark.Modifytime = DateTime.Now;
                list.Add(mark);
            }
            // The list is empty only when there are no shops, or when no selected value matches an
            // item.
            if (list.Count == 0)
            {
                XtraMessageBox.Show("请先选择店铺");
                return;
            }
            _presenter.Save(list);
            XtraMessageBox.Show("保存成功");
            // Setting DialogResult closes a dialog opened with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblShop = new LabelControl();
            this.cmbShop = new ComboBox();
            this.ckbAllShop = new CheckBox();
            this.rdbText = new RadioButton();
            this.rdbImg = new RadioButton();
            this.lblText = new LabelControl();
            this.txtText = new TextEdit();
            this.lblFont = new LabelControl();
            this.txtFontFamily = new TextEdit();
            this.txtFontSize = new TextEdit();
            this.txtFontColor = new TextEdit();
            this.lblImg = new LabelControl();
            this.txtImgPath = new TextEdit();
            this.btnImg = new SimpleButton();
            this.lblLocation = new LabelControl();
            this.cmbLocation = new ComboBox();
            this.lblTranspare = new LabelControl();
            this.txtTranspare = new TextEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblShop.Name = "lblShop";
            this.lblShop.Location = new System.Drawing.Point(12, 15);
            this.lblShop.Text = "店铺：";
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbShop.Location = new System.Drawing.Point(90, 12);
            this.cmbShop.Size = new System.Drawing.Size(220, 20);
            this.ckbAllShop.Name = "ckbAllShop";
            this.ckbAllShop.AutoSize = true;
            this.ckbAllShop.Location = new System.Drawing.Point(320, 14);
            this.ckbAllShop.Text = "应用到全部店铺";
            this.rdbText.AutoSize = true;
            this.rdbText.Checked = true;
            this.rdbText.Location = new System.Drawing.Point(90, 42);
            this.rdbText.Text = "文字水印";
            this.rdbImg.AutoSize = true;
            this.rdbImg.Location = new System.Drawing.Point(190, 42);
            this.rdbImg.Text = "图片水印";
            this.lblText.Name = "lblText";
            this.lblText.Location = new System.Drawing.Point(12, 75);
            this.lblText.Text = "水印文字：";
            this.txtText.Location = new System.Drawing.Point(90, 72);
            this.txtText.Size = new System.Drawing.Size(340, 21);
            this.lblFont.Name = "lblFont";
            this.lblFont.Location = new System.Drawing.Point(12, 105);
            this.lblFont.Text = "字体/字号/颜色：";
            this.txtFontFamily.Location = new System.Drawing.Point(120, 102);
            this.txtFontFamily.Size = new System.Drawing.Size(100, 21);
            this.txtFontSize.Location = new System.Drawing.Point(226, 102);
            this.txtFontSize.Size = new System.Drawing.Size(60, 21);
            this.txtFontColor.Location = new System.Drawing.Point(292, 102);
            this.txtFontColor.Size = new System.Drawing.Size(80, 21);
            this.lblImg.Name = "lblImg";
            this.lblImg.Location = new System.Drawing.Point(12, 135);
            this.lblImg.Text = "水印图片：";
            this.txtImgPath.Location = new System.Drawing.Point(90, 132);
            this.txtImgPath.Size = new System.Drawing.Size(280, 21);
            this.btnImg.Name = "btnImg";
            this.btnImg.Location = new System.Drawing.Point(376, 130);
            this.btnImg.Size = new System.Drawing.Size(54, 24);
            this.btnImg.Text = "选择";
            this.btnImg.Click += new EventHandler(this.btnImg_Click);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Location = new System.Drawing.Point(12, 165);
            this.lblLocation.Text = "位置：";
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLocation.Location = new System.Drawing.Point(90, 162);
            this.cmbLocation.Size = new System.Drawing.Size(100, 20);
            this.lblTranspare.Name = "lblTranspare";
            this.lblTranspare.Location = new System.Drawing.Point(210, 165);
            this.lblTranspare.Text = "透明度(0-100)：";
            this.txtTranspare.Location = new System.Drawing.Point(310, 162);
            this.txtTranspare.Size = new System.Drawing.Size(60, 21);
            this.btnOk.Name = "btnOk";
            this.btnOk.Location = new System.Drawing.Point(254, 200);
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "保存";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, 200);
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 238);
            this.Controls.AddRange(new Control[] { this.lblShop, this.cmbShop, this.ckbAllShop, this.rdbText, this.rdbImg, this.lblText, this.txtText,
                this.lblFont, this.txtFontFamily, this.txtFontSize, this.txtFontColor, this.lblImg, this.txtImgPath, this.btnImg,
                this.lblLocation, this.cmbLocation, this.lblTranspare, this.txtTranspare, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PictureWaterMarkView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "图片水印设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
