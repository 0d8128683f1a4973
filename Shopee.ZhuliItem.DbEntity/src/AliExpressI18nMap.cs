namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// 速卖通商品页 skuModule 的多语言文本；内容不读取，绑定时丢弃。
    /// </summary>
    public class I18nMap
    {
    }

    /// <summary>
    /// 速卖通商品页 storeModule、pageModule 的多语言文本；内容不读取，绑定时丢弃。
    /// </summary>
    public class I18nMap_storeModule
    {
    }
}
