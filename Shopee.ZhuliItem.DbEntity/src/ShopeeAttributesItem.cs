namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// 虾皮商品基本属性项；内容不读取，绑定时丢弃。
    /// </summary>
    public class ShopeeAttributesItem
    {
    }
}
