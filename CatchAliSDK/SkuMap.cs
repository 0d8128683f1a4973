namespace CatchAliSDK
{
    /// <summary>
    /// 一个 sku
    /// </summary>
    public class SkuMap
    {
        public string SkuId { get; set; }

        public string SpecId { get; set; }

        public string Price { get; set; }

        public string CanBookCount { get; set; }
    }
}
