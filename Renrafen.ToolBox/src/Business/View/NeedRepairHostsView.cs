using System.Windows.Forms;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Business.View
{
    /// <summary>
    /// hosts 文件把本软件的服务地址指向了本机时的提示：需先修复 hosts 文件，程序随后退出
    /// </summary>
    public class NeedRepairHostsView : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        public NeedRepairHostsView()
        {
            Text = "虾皮上货助理提示";
            ClientSize = new System.Drawing.Size(420, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;

            lblInfo = new DevExpress.XtraEditors.LabelControl();
            lblInfo.AutoSize = false;
            lblInfo.Text = "检测到您电脑的hosts文件被修改，虾皮上货助理无法连接服务器。" + System.Environment.NewLine
                + "请用安全软件修复hosts文件（或删除其中指向127.0.0.1的本软件网址）后，再启动虾皮上货助理。";
            lblInfo.SetBounds(12, 12, 396, 80);

            btnHelp = new DevExpress.XtraEditors.SimpleButton();
            btnHelp.Text = "查看帮助";
            btnHelp.SetBounds(242, 110, 80, 27);
            btnHelp.Click += delegate { UrlUtil.OpenUrlUseDefaultBrowser(AppConfig.GetConfig("AppConfig", "Url", "Help")); };

            btnClose = new DevExpress.XtraEditors.SimpleButton();
            btnClose.Text = "关闭";
            btnClose.SetBounds(328, 110, 80, 27);
            btnClose.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lblInfo, btnHelp, btnClose });
            CancelButton = btnClose;
        }
    }
}
