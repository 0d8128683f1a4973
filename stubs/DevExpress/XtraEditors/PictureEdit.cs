// Stand-in for DevExpress.XtraEditors.PictureEdit (DevExpress suite): a Windows Forms PictureBox
// showing its EditValue (an Image or image bytes), with Properties for its look.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : PictureBox
    {
        private object _editValue;

        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            Properties = new RepositoryItemPictureEdit(this);
        }

        public RepositoryItemPictureEdit Properties { get; private set; }

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                _editValue = value;
                byte[] bytes = value as byte[];
                if (bytes != null)
                {
                    Image = Image.FromStream(new MemoryStream(bytes));
                }
                else
                {
                    Image = value as Image;
                }
            }
        }
    }
}
