// Stand-in for DevExpress.XtraEditors.XtraForm (DevExpress suite): a Windows Forms Form with an
// Appearance for its colours.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject(a => AppearanceObject.ApplyTo(a, this));
        }

        public AppearanceObject Appearance { get; private set; }
    }
}
