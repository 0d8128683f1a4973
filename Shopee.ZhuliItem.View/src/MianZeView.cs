/*
 * Shows a fixed-size, topmost disclaimer dialog whose only action is the agree button, which
 * closes it with DialogResult.OK.
 */
using Renrafen.ToolBox.Tool;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Shopee.ZhuliItem.View
{
    public class MianZeView : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private SimpleButton btnOk;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;

        public MianZeView()
        {
            this.Icon = (Icon)ToolServer.ToolBoxIcon;
            InitializeComponent();
        }

        /// <summary>
        /// OK is the only result this dialog sets itself. Closing it from the title bar leaves a
        /// modal caller with Cancel.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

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
            this.btnOk = new SimpleButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.SuspendLayout();

            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(206, 281);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 30;
            this.btnOk.Text = "我已同意";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(183, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(123, 36);
            this.label1.TabIndex = 42;
            this.label1.Text = "免责声明";

            this.label2.Font = new Font("宋体", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(19, 78);
            this.label2.Name = "label2";
            this.label2.Size = new Size(452, 61);
            this.label2.TabIndex = 42;
            this.label2.Text = "在使用本软件之前，请您务必仔细阅读并透彻理解本声明，您可以选择不使用本软件，但如果使用本软件即表明您同意以下所有条款，同意所有条款之后才能使用本软件以及未来的更新。若不遵守以下规定，造成的一切纠纷和投诉由本人或本单位自行承担，与本软件无关。";

            this.label3.Font = new Font("宋体", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(19, 146);
            this.label3.Name = "label3";
            this.label3.Size = new Size(452, 61);
            this.label3.TabIndex = 42;
            this.label3.Text = "  1、本软件商品上货可从自己的店铺进行商品上货，也可以从供应商店铺进行商品上货，使用本软件请自觉遵守他人的知识产权，不要非法采集他人店铺信息，非法使用了未经授权的数据，导致的任何平台规则等其他问题，由使用者本人或本单位自行承担。";

            this.label4.Font = new Font("宋体", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(19, 215);
            this.label4.Name = "label4";
            this.label4.Size = new Size(452, 46);
            this.label4.TabIndex = 42;
            this.label4.Text = "  2、用户在使用本软件过程中，对任何第三方利益造成的损害，由使用者本人或本单位自行承担。";

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 336);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MianZeView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "免责声明";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
