/*
 * Holds what the order form shows and uses: shop id, whether payment is needed, function code,
 * title and charge text.
 */
namespace Renrafen.ToolBox.ViewEntity
{
    /// <summary>
    /// 订购（升级版本）窗体的数据
    /// </summary>
    public class ChargeViewEntity
    {
        public int ShopId { get; set; }
        public bool NeedPay { get; set; }
        public string FunCode { get; set; }
        public string Title { get; set; }
        public string ChargeInfo { get; set; }
    }
}
