// Stand-in for DevExpress.XtraTab.XtraTabPage (DevExpress suite): a Windows Forms TabPage.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }
}
