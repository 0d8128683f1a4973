namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// 订单（打单工具遗留的视图实体引用，本工具不读写）。
    /// </summary>
    public class Bill_order
    {
    }

    /// <summary>
    /// 订单商品（打单工具遗留的视图实体引用，本工具不读写）。
    /// </summary>
    public class Bill_orderProduct
    {
    }
}
