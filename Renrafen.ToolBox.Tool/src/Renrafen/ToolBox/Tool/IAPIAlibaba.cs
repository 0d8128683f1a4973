/*
 * Bundles the 1688 item and order services as two settable properties.
 */
namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 1688的API平台：商品接口和订单接口
    /// </summary>
    public interface IAPIAlibaba
    {
        IAPIAlibabaItem Item { get; set; }
        IAPIAlibabaOrder Order { get; set; }
    }
}
