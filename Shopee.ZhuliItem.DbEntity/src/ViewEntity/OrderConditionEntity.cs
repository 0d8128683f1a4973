/*
 * Bundles filters for an order download or query: shop and platform ids, state strings, a
 * start/end time window, order codes, and two flags.
 */
using System;

namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    public class OrderConditionEntity
    {
        public int ShopId { get; set; }
        public int SysId { get; set; }
        public string State { get; set; }
        public string OldState { get; set; }
        public string CreateOrUpdate { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string OrderCodes { get; set; }
        public bool IsSearchByCode { get; set; }
        public bool IsCoverProperty{ get; set; }
    }
}
