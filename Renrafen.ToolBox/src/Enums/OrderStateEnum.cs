namespace Renrafen.ToolBox
{
    /// <summary>
    /// 网店订购状态（Sys_shop.OrderState）
    /// </summary>
    public enum OrderStateEnum
    {
        NotOrder = 0,
        /// <summary>
        /// 即将到期
        /// </summary>
        SoonExpire = 1,
        Ordered = 2
    }
}
