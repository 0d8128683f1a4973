// Stand-in for DevExpress.XtraEditors.Controls.BorderStyles (DevExpress suite): an editor's border.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder
    }
}
