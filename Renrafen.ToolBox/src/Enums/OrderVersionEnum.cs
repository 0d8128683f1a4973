namespace Renrafen.ToolBox
{
    /// <summary>
    /// 订购版本，数值越大版本越高（Sys_shop.OrderVerNum）
    /// </summary>
    public enum OrderVersionEnum
    {
        /// <summary>
        /// 初级版
        /// </summary>
        Elementary = 1,
        /// <summary>
        /// 标准版
        /// </summary>
        Standard = 2
    }
}
