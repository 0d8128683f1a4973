/*
 * Shows an image in a single borderless, topmost 400×400 window that has no taskbar entry. The
 * constructor is private, so the shared instance is created only through ShowView. CloseView hides
 * the window instead of disposing it, so later calls reuse the same form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CatchUtil.View
{
    public class PreviewControl : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private PreviewControl()
        {
            InitializeComponent();
        }

        private static PreviewControl thisForm;
        /// <summary>
        /// The window is recreated only when none exists or the previous one was disposed.
        /// </summary>
        public static void ShowView(Form form,Point point, Image img)
        {
            if (thisForm == null || thisForm.IsDisposed)
            {
                thisForm = new PreviewControl();
            }
            thisForm.Show();
            // The window sits 200 pixels above the point, clamped to the top. For example, Y = 350
            // gives 150, and Y = 150 gives 0.
            thisForm.Location = new Point(point.X, point.Y - 200 <= 0 ? 0 : point.Y - 200);
            thisForm.BackgroundImage = img;
           
        }

        public static void CloseView()
        { if (thisForm != null)
            {
                // Hiding keeps the instance alive for the next ShowView call.
                thisForm.Hide();
            }

        }
    }
}
