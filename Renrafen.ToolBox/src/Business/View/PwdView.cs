using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Business.IPresenter;

namespace Renrafen.ToolBox.Business.View
{
    /// <summary>
    /// 修改密码
    /// </summary>
    internal class PwdView : XtraForm
    {
        private TextEdit txtOldPwd;
        private TextEdit txtNewPwd1;
        private TextEdit txtNewPwd2;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        public PwdView()
        {
            Text = "修改密码";
            ClientSize = new System.Drawing.Size(300, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            txtOldPwd = PwdBox("原密码", 12);
            txtNewPwd1 = PwdBox("新密码", 42);
            txtNewPwd2 = PwdBox("确认新密码", 72);

            btnSave = new SimpleButton();
            btnSave.Text = "保存";
            btnSave.SetBounds(132, 112, 75, 25);
            btnSave.Click += new System.EventHandler(btnSave_Click);
            btnCancel = new SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(213, 112, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { btnSave, btnCancel });
            AcceptButton = btnSave;
            CancelButton = btnCancel;
        }

        private TextEdit PwdBox(string caption, int top)
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.SetBounds(12, top + 3, 80, 20);
            TextEdit txt = new TextEdit();
            txt.UseSystemPasswordChar = true;
            txt.SetBounds(96, top, 192, 22);
            Controls.Add(label);
            Controls.Add(txt);
            return txt;
        }

        public IPwdPresenter Presenter { get; set; }

        /// <summary>
        /// 每次打开时清空输入
        /// </summary>
        public new DialogResult ShowDialog()
        {
            txtOldPwd.Text = string.Empty;
            txtNewPwd1.Text = string.Empty;
            txtNewPwd2.Text = string.Empty;
            return base.ShowDialog();
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            string msg;
            bool suc = Presenter.OnSave(txtOldPwd.Text, txtNewPwd1.Text, txtNewPwd2.Text, out msg);
            XtraMessageBox.Show(msg);
            if (suc)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
