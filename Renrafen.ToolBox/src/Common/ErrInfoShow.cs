/*
 * Asks the entity for its error text and related control. It shows the text in a warning box, then
 * focuses the control when it is a WinForms Control.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Common
{
    /// <summary>
    /// 显示视图实体中记录的错误，并把焦点移到出错的控件
    /// </summary>
    public static class ErrInfoShow
    {
        public static void ShowError(ViewEntityBase viewEntity)
        {
            object control = null;
            string errInfo = viewEntity.GetError(ref control);
            // No error text means nothing is shown or focused.
            if (string.IsNullOrEmpty(errInfo))
            {
                return;
            }
            XtraMessageBox.Show(errInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (control is Control)
            {
                ((Control)control).Focus();
            }
        }
    }
}
