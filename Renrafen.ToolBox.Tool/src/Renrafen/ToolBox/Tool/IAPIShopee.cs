/*
 * Exposes the Shopee item service through a single settable Item property.
 */
namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 虾皮的API平台：商品接口
    /// </summary>
    public interface IAPIShopee
    {
        IAPIShopeeItem Item { get; set; }
    }
}
