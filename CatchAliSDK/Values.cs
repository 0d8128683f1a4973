namespace CatchAliSDK
{
    /// <summary>
    /// 一个规格值及其图片
    /// </summary>
    public class Values
    {
        public string Name { get; set; }

        public string ImageUrl { get; set; }
    }
}
