using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Renrafen.ToolBox.Business.View
{
    /// <summary>
    /// 网店账号需要手机验证时输入收到的验证码
    /// </summary>
    internal class PhoneCheckView : XtraForm
    {
        private LabelControl lblInfo;
        private TextEdit txtCode;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private string _mobile = string.Empty;

        public PhoneCheckView()
        {
            Text = "手机验证";
            ClientSize = new System.Drawing.Size(300, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            lblInfo = new LabelControl();
            lblInfo.SetBounds(12, 12, 276, 20);
            txtCode = new TextEdit();
            txtCode.SetBounds(12, 38, 276, 22);
            btnOk = new SimpleButton();
            btnOk.Text = "确定";
            btnOk.SetBounds(132, 74, 75, 25);
            btnOk.DialogResult = DialogResult.OK;
            btnCancel = new SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(213, 74, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblInfo, txtCode, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public void InitMobile(string mobile)
        {
            _mobile = mobile;
            lblInfo.Text = "请输入手机 " + mobile + " 收到的验证码";
        }

        public string ShopName
        {
            set { Text = "手机验证 - " + value; }
        }

        public string MobileCode
        {
            get { return txtCode.Text.Trim(); }
        }
    }
}
