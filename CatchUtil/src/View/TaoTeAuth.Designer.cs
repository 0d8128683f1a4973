using System.Windows.Forms;
using DevExpress.XtraEditors;
using System;
namespace CatchUtil.View
{
    partial class TaoTeAuth
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.PictureBox_Qr = new System.Windows.Forms.PictureBox();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.linkLabelRefresh = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Qr)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(115, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(288, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "使用手机淘特扫码完成取件淘特授权";
            // 
            // PictureBox_Qr
            // 
            this.PictureBox_Qr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PictureBox_Qr.Location = new System.Drawing.Point(90, 97);
            this.PictureBox_Qr.Name = "PictureBox_Qr";
            this.PictureBox_Qr.Size = new System.Drawing.Size(324, 324);
            this.PictureBox_Qr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox_Qr.TabIndex = 1;
            this.PictureBox_Qr.TabStop = false;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(179, 449);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(167, 29);
            this.btnTest.TabIndex = 12;
            this.btnTest.Text = "取件淘特授权完成";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // linkLabelRefresh
            // 
            this.linkLabelRefresh.AutoSize = true;
            this.linkLabelRefresh.Location = new System.Drawing.Point(147, 67);
            this.linkLabelRefresh.Name = "linkLabelRefresh";
            this.linkLabelRefresh.Size = new System.Drawing.Size(228, 14);
            this.linkLabelRefresh.TabIndex = 13;
            this.linkLabelRefresh.TabStop = true;
            this.linkLabelRefresh.Text = "点击此处授权出错,重新生成授权二维码";
            this.linkLabelRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRefresh_LinkClicked);
            // 
            // TaoTeAuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 522);
            this.Controls.Add(this.linkLabelRefresh);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.PictureBox_Qr);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaoTeAuth";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "淘特取件之家取件管理 授权";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TaoTeAuth_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Qr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox PictureBox_Qr;
        private SimpleButton btnTest;
        private System.Windows.Forms.LinkLabel linkLabelRefresh;
    }
}
