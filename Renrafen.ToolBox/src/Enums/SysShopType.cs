namespace Renrafen.ToolBox
{
    /// <summary>
    /// 网店平台，值为 sysId
    /// </summary>
    public enum SysShopType
    {
        Taobao = 1,
        /// <summary>
        /// 线下店铺
        /// </summary>
        XianXia = 100,
        Alibaba = 7
    }
}
