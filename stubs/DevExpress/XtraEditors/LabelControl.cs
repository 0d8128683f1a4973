// Stand-in for DevExpress.XtraEditors.LabelControl (DevExpress suite): a Windows Forms Label that
// sizes itself to its text, with an Appearance for its colours.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(a => AppearanceObject.ApplyTo(a, this));
        }

        public AppearanceObject Appearance { get; private set; }
    }
}
