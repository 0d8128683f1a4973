// Stand-in for DevExpress.XtraEditors.SimpleButton (DevExpress suite): a Windows Forms Button with
// an Appearance for its colours.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(a => AppearanceObject.ApplyTo(a, this));
        }

        public AppearanceObject Appearance { get; private set; }
    }
}
