/*
 * Plain holder for one shop's id, name, site details, app key, rate and IsCNSC text, with no
 * logic.
 */
namespace Shopee.ZhuliItem.DbEntity
{
    public class Sys_shopTemp
    {
        public int ShopId { get; set; }
        public string ShopName { get; set; }
        public string SiteName { get; set; }
        public string SiteNo { get; set; }
        public string Appkey { get; set; }
        public decimal Rate { get; set; }
        public string IsCNSC { get; set; }
    }
}
