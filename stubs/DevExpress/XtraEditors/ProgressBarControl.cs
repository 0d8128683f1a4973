// Stand-in for DevExpress.XtraEditors.ProgressBarControl (DevExpress suite): a Windows Forms
// ProgressBar whose Position is its value and whose Properties hold its range.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties { get; private set; }

        public int Position
        {
            get { return Value; }
            set { Value = value; }
        }
    }
}
