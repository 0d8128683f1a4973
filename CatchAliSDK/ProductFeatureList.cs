namespace CatchAliSDK
{
    public class ProductFeatureList
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
