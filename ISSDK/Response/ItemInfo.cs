namespace ISSDK.Response
{
    /// <summary>
    /// 商品库中的一个商品；ItemBaseInfo 为商品的 JSON
    /// </summary>
    public class ItemInfo
    {
        public string ItemBaseInfo { get; set; }
    }
}
