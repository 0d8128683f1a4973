/*
 * Pairs an integer shop id with an integer quantity; it holds no logic.
 */
namespace Shopee.ZhuliItem.DbEntity
{
    public class CatchAllot
    {
        public int shopId { get; set; }
        public int quantity { get; set; }
    }
}
