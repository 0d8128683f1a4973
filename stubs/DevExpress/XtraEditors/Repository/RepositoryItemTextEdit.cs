// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit (DevExpress suite): the
// settings of a TextEdit, passed on to its TextBox.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        private readonly TextBox _owner;

        public RepositoryItemTextEdit(TextBox owner)
        {
            _owner = owner;
        }

        public int MaxLength
        {
            get { return _owner.MaxLength; }
            set { _owner.MaxLength = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
