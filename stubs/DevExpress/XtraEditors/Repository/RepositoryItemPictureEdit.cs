// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit (DevExpress suite): the
// settings of a PictureEdit, passed on to its PictureBox.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : ISupportInitialize
    {
        private readonly PictureBox _owner;
        private BorderStyles _borderStyle = BorderStyles.Default;

        public RepositoryItemPictureEdit(PictureBox owner)
        {
            _owner = owner;
            Appearance = new AppearanceObject(a => AppearanceObject.ApplyTo(a, _owner));
        }

        public AppearanceObject Appearance { get; private set; }

        /// <summary>
        /// The editor's context menu (cut, copy, paste, load, save); the stand-in has none to show.
        /// </summary>
        public bool ShowMenu { get; set; }

        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                _owner.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
