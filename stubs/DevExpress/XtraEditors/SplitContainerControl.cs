// Stand-in for DevExpress.XtraEditors.SplitContainerControl (DevExpress suite): a Windows Forms
// SplitContainer whose SplitterPosition is the splitter distance.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : SplitContainer
    {
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { SplitterDistance = value; }
        }
    }
}
