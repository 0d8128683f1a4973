namespace Renrafen.ToolBox.Enums
{
    /// <summary>
    /// 工具类型，与 Tool_productsInfo.Types 的值相同
    /// </summary>
    public enum ToolTypeEnum
    {
        /// <summary>
        /// 网页工具，用浏览器打开
        /// </summary>
        WebType = 1,
        /// <summary>
        /// 外部程序
        /// </summary>
        OuterType = 2,
        /// <summary>
        /// 客户端工具，在主窗体中加载
        /// </summary>
        ClientType = 0
    }
}
