/*
 * Shows a centered wait window with no title-bar buttons, whose bar runs from 0 to the count given
 * to the constructor. Callers update the label and the bar position together through SetInfo, and
 * closing the window clears IsShow.
 */
namespace Shopee.ZhuliItem.View
{
    using DevExpress.XtraEditors;
    using System.Drawing;
    using System.Windows.Forms;
    using Renrafen.ToolBox.Tool;
    using System.ComponentModel;

    public class ProgressBarView : XtraForm
    {
        private int _totalNum;
        private IContainer components;
        private Label lblMessage;
        private ProgressBar progressBar;

        public ProgressBarView(int num)
        {
            base.Icon = (Icon)ToolServer.ToolBoxIcon;
            this._totalNum = num;
            this.InitializeComponent();
            // Must run after InitializeComponent, because the bar only exists once that has run.
            this.InitProgressBar();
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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblMessage = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.progressBar.Location = new System.Drawing.Point(12, 58);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(379, 23);
            this.progressBar.TabIndex = 0;
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 32);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(139, 14);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "初始化中，请稍候。。。";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x193, 0x75);
            base.ControlBox = false;
            base.Controls.Add(this.lblMessage);
            base.Controls.Add(this.progressBar);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ProgressBarView";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请稍候";
            base.FormClosing += new FormClosingEventHandler(this.ProgressBarView_FormClosed);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void InitProgressBar()
        {
            this.progressBar.Maximum = this._totalNum;
            this.progressBar.Minimum = 0;
        }

        /// <summary>
        /// Only cleared here, on FormClosing; the caller has to set it to true itself.
        /// </summary>
        public bool IsShow { get; set; }

        private void ProgressBarView_FormClosed(object sender, FormClosingEventArgs e)
        {
            this.IsShow = false;
        }

        public void SetInfo(int currentIndex, string info)
        {
            this.lblMessage.Text = info;
            // Value must lie between 0 and the constructor's count, or ProgressBar throws; with a
            // count of 10, index 10 shows a full bar.
            this.progressBar.Value = currentIndex;
        }
    }
}
