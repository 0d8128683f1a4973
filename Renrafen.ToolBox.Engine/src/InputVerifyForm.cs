/*
 * A fixed-size dialog with a captcha picture and a text box. The OK button is the AcceptButton, so
 * Enter closes the dialog with DialogResult.OK, and GetVerifyCode returns the trimmed text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 输入验证码窗口：显示采集到的验证码图片，由用户输入
    /// </summary>
    public class InputVerifyForm : Form
    {
        private PictureBox picVerify;
        private TextBox txtCode;
        private Button btnOk;

        public InputVerifyForm(int shopId, string verifyImgFile)
        {
            InitializeComponent();
            if (System.IO.File.Exists(verifyImgFile))
            {
                // The image is copied into a new Bitmap and the loaded one is disposed, so the
                // file is not kept locked. A missing file leaves the picture empty.
                using (Image img = Image.FromFile(verifyImgFile))
                {
                    picVerify.Image = new Bitmap(img);
                }
            }
        }

        public string GetVerifyCode()
        {
            return txtCode.Text.Trim();
        }

        private void InitializeComponent()
        {
            this.picVerify = new PictureBox();
            this.txtCode = new TextBox();
            this.btnOk = new Button();
            this.picVerify.Location = new Point(12, 12);
            this.picVerify.Size = new Size(200, 60);
            this.picVerify.SizeMode = PictureBoxSizeMode.Zoom;
            this.txtCode.Location = new Point(12, 82);
            this.txtCode.Size = new Size(120, 21);
            this.btnOk.Location = new Point(140, 80);
            this.btnOk.Size = new Size(72, 24);
            this.btnOk.Text = "确定";
            this.btnOk.DialogResult = DialogResult.OK;
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(224, 116);
            this.Controls.Add(this.picVerify);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "请输入验证码";
        }
    }
}
