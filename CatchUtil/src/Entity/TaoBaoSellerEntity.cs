/*
 * Data holder for one seller's user ID, shop ID, shop name, shop type and shop URL.
 */
namespace CatchUtil.Entity
{
    /// <summary>
    /// 主动获取第三方商城对淘宝商家的信任
    /// </summary>
   public class TaoBaoSellerEntity
    {
        public string userId { get; set; }
        public string shopId { get; set; }
        public string shopName { get; set; }
        public string shopType { get; set; }
        public string shopUrl { get; set; }
    }
}
