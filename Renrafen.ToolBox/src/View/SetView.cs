/*
 * Modal settings dialog. ShowUseDialog copies a SetViewEntity into the controls; Save writes the
 * control values back into that same entity, passes it to the presenter and closes. Cancel closes
 * without writing anything. The exit choice is kept in SelectOpe: 0 means quit the program, and
 * any other value is shown as minimize and saved as 1.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 软件设置：自动登录、退出时的操作、备份提醒
    /// </summary>
    internal class SetView : XtraForm, ISetView
    {
        /// <summary>
        /// Held from ShowUseDialog until Save, which writes into it; Save relies on ShowUseDialog
        /// having set it.
        /// </summary>
        private SetViewEntity _setViewEntity = null;
        private CheckBox chkAutoLogin;
        private RadioButton rdoExit;
        private RadioButton rdoMin;
        private CheckBox chkNoRemind;
        private CheckBox chkAlertBack;
        private NumericUpDown numInterval;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        public SetView()
        {
            Text = "设置";
            ClientSize = new System.Drawing.Size(320, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            chkAutoLogin = new CheckBox();
            chkAutoLogin.Text = "启动时自动登录";
            chkAutoLogin.SetBounds(12, 12, 290, 22);

            GroupControl grpExit = new GroupControl();
            grpExit.Text = "关闭主窗口时";
            grpExit.SetBounds(12, 40, 296, 80);
            rdoExit = new RadioButton();
            rdoExit.Text = "退出程序";
            rdoExit.SetBounds(10, 20, 130, 22);
            rdoMin = new RadioButton();
            rdoMin.Text = "最小化";
            rdoMin.SetBounds(150, 20, 130, 22);
            chkNoRemind = new CheckBox();
            chkNoRemind.Text = "不再提醒";
            chkNoRemind.SetBounds(10, 48, 200, 22);
            grpExit.Controls.AddRange(new Control[] { rdoExit, rdoMin, chkNoRemind });

            chkAlertBack = new CheckBox();
            chkAlertBack.Text = "退出时提醒备份数据，间隔天数";
            chkAlertBack.SetBounds(12, 130, 220, 22);
            numInterval = new NumericUpDown();
            numInterval.SetBounds(236, 130, 60, 22);
            // The interval is limited to 1–365 days; ShowUseDialog clamps the stored value into
            // this range.
            numInterval.Minimum = 1;
            numInterval.Maximum = 365;

            btnSave = new SimpleButton();
            btnSave.Text = "保存";
            btnSave.SetBounds(152, 192, 75, 25);
            btnSave.Click += new System.EventHandler(btnSave_Click);
            btnCancel = new SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(233, 192, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { chkAutoLogin, grpExit, chkAlertBack, numInterval, btnSave, btnCancel });
            // Enter triggers Save and Escape triggers Cancel.
            AcceptButton = btnSave;
            CancelButton = btnCancel;
        }

        public ISetPresenter Presenter { get; set; }

        public void ShowUseDialog(SetViewEntity setViewEntity)
        {
            _setViewEntity = setViewEntity;
            chkAutoLogin.Checked = setViewEntity.AutoLogin;
            // Exactly one radio button is checked: SelectOpe 0 checks "exit", and a value such as
            // 2 checks "minimize" and is saved back as 1.
            rdoExit.Checked = setViewEntity.ExitApp.SelectOpe == 0;
            rdoMin.Checked = setViewEntity.ExitApp.SelectOpe != 0;
            chkNoRemind.Checked = setViewEntity.ExitApp.NoRemindNextTime;
            chkAlertBack.Checked = setViewEntity.BackData.AlertBackWhenExit;
            // Clamped so setting Value cannot throw: a stored 0 shows as 1, and 500 shows as 365.
            numInterval.Value = System.Math.Max(numInterval.Minimum, System.Math.Min(numInterval.Maximum, setViewEntity.BackData.Interval));
            ShowDialog();
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            _setViewEntity.AutoLogin = chkAutoLogin.Checked;
            _setViewEntity.ExitApp.SelectOpe = rdoExit.Checked ? 0 : 1;
            _setViewEntity.ExitApp.NoRemindNextTime = chkNoRemind.Checked;
            _setViewEntity.BackData.AlertBackWhenExit = chkAlertBack.Checked;
            _setViewEntity.BackData.Interval = (int)numInterval.Value;
            Presenter.OnSave(_setViewEntity);
            // The Save button has no DialogResult of its own, so it is set here after the
            // presenter call, before closing.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
