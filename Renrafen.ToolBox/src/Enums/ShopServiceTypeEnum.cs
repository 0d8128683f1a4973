namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 网店检查 service 的注册名。ShopSetPresenter 把 sysId 直接转换为本枚举，
    /// 所以成员的值即网店平台的 sysId；没有成员的 sysId 取不到 service。
    /// </summary>
    public enum ShopServiceTypeEnum
    {
        None = 0,
        /// <summary>
        /// 淘宝
        /// </summary>
        ShopService_Taobao = 1,
        /// <summary>
        /// 天猫
        /// </summary>
        ShopService_Tmall = 11,
        /// <summary>
        /// 阿里巴巴
        /// </summary>
        ShopService_Alibaba = 7,
        /// <summary>
        /// 授权码网店（Shopee）
        /// </summary>
        ShopService_AuthCode = 26
    }
}
