// Stand-in for DevExpress.XtraBars.BarAndDockingController (DevExpress suite): the shared look of
// bars and docked panels; the stand-in has none to share.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarAndDockingController : Component
    {
    }
}
