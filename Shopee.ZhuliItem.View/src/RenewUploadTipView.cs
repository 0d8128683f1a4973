/*
 * Asks the user to confirm a renew upload before it runs. Its labels warn that uploading
 * overwrites the shop's items still in editing, and that items are renewed in descending order of
 * creation time. Each button sets DialogResult to OK or Cancel and then closes the form, so a
 * caller that uses ShowDialog acts on that result.
 */
namespace Shopee.ZhuliItem.View
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Renrafen.ToolBox.Tool;
    using System.ComponentModel;

    public class RenewUploadTipView : XtraForm
    {
        private IContainer components;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private LabelControl labelControl4;

        public RenewUploadTipView()
        {
            base.Icon = (Icon)ToolServer.ToolBoxIcon;
            this.InitializeComponent();
        }

        /// <summary>
        /// Closing a modal form with its title-bar button also yields Cancel, so callers should
        /// treat only OK as consent.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            base.SuspendLayout();
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(12, 33);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(0x1b0, 14);
            this.labelControl4.TabIndex = 0x40;
            this.labelControl4.Text = "注意！当前您正在使用翻新上传功能，上传后将会覆盖店铺中现有的编辑中商品！";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(0x173, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 0x42;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(0xf6, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(110, 0x17);
            this.btnOk.TabIndex = 0x41;
            this.btnOk.Text = "确定翻新并提交";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(12, 0x35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(204, 14);
            this.labelControl1.TabIndex = 0x43;
            this.labelControl1.Text = "目前翻新顺序是按照后台编辑中的商品";
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(0xd9, 0x35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(0x60, 14);
            this.labelControl2.TabIndex = 0x44;
            this.labelControl2.Text = "创建时间倒序翻新";
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Location = new System.Drawing.Point(0x174, 0x21);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(0x24, 14);
            this.labelControl3.TabIndex = 0x45;
            this.labelControl3.Text = "编辑中";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1ca, 0x73);
            base.Controls.Add(this.labelControl3);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.labelControl4);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "RenewUploadTipView";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "翻新上传提示";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
