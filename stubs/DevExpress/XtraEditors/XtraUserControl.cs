// Stand-in for DevExpress.XtraEditors.XtraUserControl (DevExpress suite): a Windows Forms
// UserControl.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }
}
