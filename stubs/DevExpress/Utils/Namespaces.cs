// Stand-in (DevExpress suite): namespaces the parts import but take nothing from. A namespace
// exists for a using directive only while it holds a type, hence one empty marker each.
namespace DevExpress.Utils.Menu
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal static class NamespaceMarker
    {
    }
}
