// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemProgressBar (DevExpress suite): the
// range of a ProgressBarControl, passed on to its ProgressBar.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar
    {
        private readonly ProgressBar _owner;

        public RepositoryItemProgressBar(ProgressBar owner)
        {
            _owner = owner;
        }

        public int Minimum
        {
            get { return _owner.Minimum; }
            set { _owner.Minimum = value; }
        }

        public int Maximum
        {
            get { return _owner.Maximum; }
            set { _owner.Maximum = value; }
        }
    }
}
