/*
 * Pairs one order with its product lines, exposed as public fields rather than properties.
 */
using System.Collections.Generic;

namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    public class OrderAndProductDetailEntity
    {
        public Bill_order billOrder;
        public IList<Bill_orderProduct> billOrderProductList;
    }
}
