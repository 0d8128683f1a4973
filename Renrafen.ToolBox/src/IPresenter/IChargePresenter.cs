using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 收费现实器接口
    /// </summary>
    internal interface IChargePresenter : IPresenterBase
    {
        /// <summary>
        /// 打开订购链接
        /// </summary>
        /// <param name="shopId">店铺编号</param>
        void OnOpenOrderUrl(int shopId);

        /// <summary>
        /// 显示订购试图
        /// </summary>
        /// <param name="chargeViewEntity">订购试图实体类</param>
        void ShowOrderView(ChargeViewEntity chargeViewEntity);

        /// <summary>
        /// 获取订购链接
        /// </summary>
        /// <param name="shopId">店铺编号</param>
        /// <returns></returns>
        string GetOrderUrl(int shopId);

        /// <summary>
        /// 判断功能是否需要升级
        /// </summary>
        /// <param name="funCode">功能编码</param>
        /// <param name="funName">功能名称</param>
        /// <param name="showOrderWindow">未升级时是否显示升级页面</param>
        /// <returns></returns>
        bool NeedOrderHighVer(string funCode, string funName, bool showOrderWindow);
    }
}
