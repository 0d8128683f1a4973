/*
 * One product row with ID, image, price and title, all kept as strings.
 */
namespace CatchUtil.JD
{
   public class ProcItem
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 商品图片
        /// </summary>
        public string imgSrc { get; set; }

        /// <summary>
        /// ShopProListRequest copies this unchanged from discount_price.
        /// </summary>
        public string price { get; set; }
        public string title { get; set; }
    }
}
