/*
 * Gathers what an order grid needs in one object: column layout lists, the orders themselves, and
 * merge information in Unite and dicUnite.
 */
using System.Collections.Generic;

namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    public class OrderGridColumnAndDataEntity
    {
        public IList<Bill_gridColumn> billGridColumnList { get; set; }
        public IList<Bill_column> billColumnList { get; set; }
        public IList<Bill_order> billOrderList { get; set; }
        /// <summary>
        /// 是否需要合并
        /// </summary>
        public bool Unite { get; set; }
         /// <summary>
        /// 生成合并的字典:Key为店铺的orderId ，Value为该店铺下合并的订单numIds,以@符号相连
        /// </summary>
        public Dictionary<string, string> dicUnite { get; set; }
    }
}
