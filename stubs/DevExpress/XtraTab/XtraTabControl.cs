// Stand-in for DevExpress.XtraTab.XtraTabControl (DevExpress suite): a Windows Forms TabControl.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl
    {
    }
}
