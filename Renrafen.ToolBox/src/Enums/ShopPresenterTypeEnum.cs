namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 网店编辑 presenter 的注册名。ShopSetPresenter 把 sysId 直接转换为本枚举，
    /// 所以成员的值即网店平台的 sysId；没有成员的 sysId 取不到 presenter。
    /// </summary>
    public enum ShopPresenterTypeEnum
    {
        None = 0,
        /// <summary>
        /// 淘宝
        /// </summary>
        ShopPresenter_Taobao = 1,
        /// <summary>
        /// 天猫，走淘宝授权
        /// </summary>
        ShopPresenter_TB = 11,
        /// <summary>
        /// 阿里巴巴
        /// </summary>
        ShopPresenter_Alibaba = 7,
        /// <summary>
        /// 授权码网店（Shopee）
        /// </summary>
        ShopPresenter_PDDAuth = 26
    }
}
