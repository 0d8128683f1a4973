/*
 * Holds a token string and an integer status, with no logic.
 */
namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    public class PddToken
    {
        public string token { get; set; }
        public int status { get; set; }
    }
}
