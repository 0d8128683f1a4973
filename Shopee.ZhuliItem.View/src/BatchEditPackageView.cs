/*
 * Shows a dialog that writes one set of package dimensions onto a batch of items. showView stores
 * the list and blocks on ShowDialog. When OK is clicked, each item's width, length and height are
 * replaced with the three text box values, and the item is passed to Presenter.SaveItem one at a
 * time. Presenter must be assigned before OK is clicked on a non-empty list.
 */
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Tool;

namespace Shopee.ZhuliItem.View
{
    public class BatchEditPackageView : XtraForm
    {
        /// <summary>
        /// Set by showView and read only in btnOk_Click; when it is null, OK just closes the
        /// dialog.
        /// </summary>
        private IList<Sp_pddItem> _itemList = null;

        private System.ComponentModel.IContainer components = null;
        private Label txbHeight;
        private Label label20;
        private Label label19;
        private TextBox txbPackageHeight;
        private TextBox txbPackageWidth;
        private TextBox txbPackageLength;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private GroupBox groupBox2;

        public BatchEditPackageView()
        {
            this.Icon = (System.Drawing.Icon)ToolServer.ToolBoxIcon;
            InitializeComponent();
        }

        public IOrderListPresenter Presenter { get; set; }

        /// <summary>
        /// Returns the ShowDialog result: OK from btnOk_Click, or Cancel from the cancel button or
        /// from Esc through CancelButton.
        /// </summary>
        public DialogResult showView(IList<Sp_pddItem> itemList)
        {
            _itemList = itemList;
            DialogResult result = this.ShowDialog();
            return result;
        }

        #region 事件处理

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_itemList != null)
            {
                foreach (var item in _itemList)
                {
                    // The text is stored as typed, so an empty box writes an empty string onto
                    // every item.
                    item.packageWidth = txbPackageWidth.Text;
                    item.packageLength = txbPackageLength.Text;
                    item.packageHeight = txbPackageHeight.Text;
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

        private void txtDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) get through; '5' is kept while '.' and '-' are
            // swallowed by Handled, so decimal sizes cannot be typed.
            if (e.KeyChar != 8 && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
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
            this.txbHeight = new Label();
            this.label20 = new Label();
            this.label19 = new Label();
            this.txbPackageHeight = new TextBox();
            this.txbPackageWidth = new TextBox();
            this.txbPackageLength = new TextBox();
            this.btnCancel = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.groupBox2 = new GroupBox();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txbHeight
            // 
            this.txbHeight.AutoSize = true;
            this.txbHeight.Location = new Point(171, 42);
            this.txbHeight.Name = "txbHeight";
            this.txbHeight.Size = new Size(19, 14);
            this.txbHeight.TabIndex = 114;
            this.txbHeight.Text = "高";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(106, 42);
            this.label20.Name = "label20";
            this.label20.Size = new Size(19, 14);
            this.label20.TabIndex = 115;
            this.label20.Text = "长";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(41, 42);
            this.label19.Name = "label19";
            this.label19.Size = new Size(19, 14);
            this.label19.TabIndex = 116;
            this.label19.Text = "宽";
            // 
            // txbPackageHeight
            // 
            this.txbPackageHeight.Location = new Point(191, 38);
            this.txbPackageHeight.Name = "txbPackageHeight";
            this.txbPackageHeight.Size = new Size(31, 21);
            this.txbPackageHeight.TabIndex = 13;
            this.txbPackageHeight.KeyPress += new KeyPressEventHandler(this.txtDigit_KeyPress);
            // 
            // txbPackageWidth
            // 
            this.txbPackageWidth.Location = new Point(61, 38);
            this.txbPackageWidth.Name = "txbPackageWidth";
            this.txbPackageWidth.Size = new Size(31, 21);
            this.txbPackageWidth.TabIndex = 11;
            this.txbPackageWidth.KeyPress += new KeyPressEventHandler(this.txtDigit_KeyPress);
            // 
            // txbPackageLength
            // 
            this.txbPackageLength.Location = new Point(126, 38);
            this.txbPackageLength.Name = "txbPackageLength";
            this.txbPackageLength.Size = new Size(31, 21);
            this.txbPackageLength.TabIndex = 12;
            this.txbPackageLength.KeyPress += new KeyPressEventHandler(this.txtDigit_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(197, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 119;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(116, 126);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txbPackageWidth);
            this.groupBox2.Controls.Add(this.txbPackageHeight);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.txbPackageLength);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.txbHeight);
            this.groupBox2.Location = new Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(260, 93);
            this.groupBox2.TabIndex = 122;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "包裹尺寸(cm) ";
            // 
            // BatchEditPackageView
            // 
            this.Appearance.BackColor = Color.FromArgb(247, 245, 241);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 161);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchEditPackageView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量修改包裹重量";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
