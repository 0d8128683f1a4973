/*
 * Holds two static fields that every OrderListView instance shares, starting as true and zero.
 */
using System.Windows.Forms;

namespace Shopee.ZhuliItem.View
{
    public partial class OrderListView : UserControl
    {
        private static bool RunOrStop = true;
        private static decimal Rate = 0;
    }
}
