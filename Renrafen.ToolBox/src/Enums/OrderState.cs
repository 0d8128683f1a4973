namespace Renrafen.ToolBox
{
    /// <summary>
    /// 网店订购状态（Sys_shop.OrderState 的值，与 SzgEnum.OrderState 相同）
    /// </summary>
    public static class OrderState
    {
        /// <summary>
        /// 已订购
        /// </summary>
        public const int Buy = 0;
        /// <summary>
        /// 三天内到期
        /// </summary>
        public const int Arrearage = 1;
        /// <summary>
        /// 已停用
        /// </summary>
        public const int Stoped = 2;
    }
}
