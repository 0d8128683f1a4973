// Stand-in for DevExpress.XtraEditors.GroupControl (DevExpress suite): a Windows Forms GroupBox
// that draws no frame or caption when its BorderStyle is NoBorder.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, ISupportInitialize
    {
        private BorderStyles _borderStyle = BorderStyles.Default;

        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_borderStyle == BorderStyles.NoBorder)
            {
                return;
            }
            base.OnPaint(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
