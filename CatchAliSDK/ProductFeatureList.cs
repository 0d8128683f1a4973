namespace CatchAliSDK
{
    /// <summary>
    /// 商品属性
    /// </summary>
    public class ProductFeatureList
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
