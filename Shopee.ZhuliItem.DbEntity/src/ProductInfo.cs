/*
 * Plain holder for a product's link, name, image link, item code and numeric system id, with no
 * behavior.
 */
namespace Shopee.ZhuliItem.DbEntity
{
    public class ProductInfo
    {
        public string Url { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
        public string ItemCode { get; set; }
        public int SysId { get; set; }
    }
}
