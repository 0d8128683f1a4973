/*
 * An order prompt filled from a ChargeViewEntity. The entity is kept for the order button, which
 * hands the shop id to the presenter and closes with OK. Close or Esc returns Cancel.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 订购（升级版本）提示：说明需要的版本，并可打开订购链接
    /// </summary>
    internal class ChargeView : XtraForm
    {
        /// <summary>
        /// This field stays null until ShowUseDialog runs, and btnOrder_Click reads ShopId from it.
        /// </summary>
        private ChargeViewEntity _chargeViewEntity = null;
        private TextBox txtInfo;
        private SimpleButton btnOrder;
        private SimpleButton btnClose;

        public ChargeView()
        {
            ClientSize = new System.Drawing.Size(400, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            txtInfo = new TextBox();
            txtInfo.Multiline = true;
            txtInfo.ReadOnly = true;
            txtInfo.TabStop = false;
            txtInfo.SetBounds(12, 12, 376, 140);

            btnOrder = new SimpleButton();
            btnOrder.Text = "立即订购";
            btnOrder.SetBounds(232, 163, 75, 25);
            // The order button uses a click handler rather than a DialogResult, so it can call the
            // presenter before closing.
            btnOrder.Click += new System.EventHandler(btnOrder_Click);
            btnClose = new SimpleButton();
            btnClose.Text = "关闭";
            btnClose.SetBounds(313, 163, 75, 25);
            btnClose.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { txtInfo, btnOrder, btnClose });
            CancelButton = btnClose;
        }

        public IChargePresenter Presenter { get; set; }

        public void ShowUseDialog(ChargeViewEntity chargeViewEntity)
        {
            _chargeViewEntity = chargeViewEntity;
            Text = chargeViewEntity.Title;
            txtInfo.Text = chargeViewEntity.ChargeInfo;
            // When NeedPay is false, the order button is hidden and only Close remains.
            btnOrder.Visible = chargeViewEntity.NeedPay;
            ShowDialog();
        }

        private void btnOrder_Click(object sender, System.EventArgs e)
        {
            // Presenter must be assigned before the order button is clicked, or this call fails on
            // null.
            Presenter.OnOpenOrderUrl(_chargeViewEntity.ShopId);
            // An OK result tells the caller the order link was opened; closing with the close
            // button returns Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
