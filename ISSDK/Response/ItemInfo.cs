namespace ISSDK.Response
{
    /// <summary>
    /// 一个商品：ItemBaseInfo 是来源站点的商品 JSON
    /// </summary>
    public class ItemInfo
    {
        public string ItemBaseInfo { get; set; }
    }
}
