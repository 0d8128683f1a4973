/*
 * An otherwise empty form implementing IShopSelectSysView; only its caption is set.
 */
using DevExpress.XtraEditors;
using Renrafen.ToolBox.IView;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 选择网店平台窗体。网店设置页当前只添加授权码网店，不打开本窗体
    /// </summary>
    internal class ShopSelectSysView : XtraForm, IShopSelectSysView
    {
        public ShopSelectSysView()
        {
            Text = "选择网店平台";
        }
    }
}
