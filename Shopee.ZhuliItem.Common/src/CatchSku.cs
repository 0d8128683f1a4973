namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 抓取到的一个 SKU：specs 形如 "颜色:红;尺码:M"
    /// </summary>
    public class CatchSku
    {
        public decimal price { get; set; }
        public string specs { get; set; }
        public int num { get; set; }
    }
}
