namespace jalrero.MTZhuliItem.DbEntity
{
    /// <summary>
    /// 拼多多商品接口返回的 SKU；内容不读取，绑定时丢弃。
    /// </summary>
    public class PddGoodsSku
    {
    }

    /// <summary>
    /// 拼多多商品接口返回的图片；内容不读取，绑定时丢弃。
    /// </summary>
    public class PddGoodsGallery
    {
    }
}
