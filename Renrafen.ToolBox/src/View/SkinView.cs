/*
 * Modal skin picker filled from a list of skin names with the current skin preselected. The caller
 * shows it and then reads SelectedSkin.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 换肤：从可用的皮肤中选一个
    /// </summary>
    internal class SkinView : DevExpress.XtraEditors.XtraForm
    {
        private ListBox lstSkin;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public SkinView(IList<string> skins, string curSkin)
        {
            Text = "换肤";
            ClientSize = new System.Drawing.Size(260, 240);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            lstSkin = new ListBox();
            lstSkin.SetBounds(12, 12, 236, 180);
            foreach (string skin in skins)
            {
                lstSkin.Items.Add(skin);
            }
            // If curSkin is not in the list, nothing is selected.
            lstSkin.SelectedItem = curSkin;

            btnOk = new DevExpress.XtraEditors.SimpleButton();
            btnOk.Text = "确定";
            btnOk.SetBounds(92, 204, 75, 25);
            btnOk.DialogResult = DialogResult.OK;

            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(173, 204, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lstSkin, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public string SelectedSkin
        {
            // Returns null when nothing is selected. It is readable whatever the dialog result
            // was, so the caller should check that result first.
            get { return lstSkin.SelectedItem as string; }
        }
    }
}
