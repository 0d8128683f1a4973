/*
 * One page of item store results: a list of items and a total count, bound to JSON by property
 * name.
 */
using System.Collections.Generic;

namespace ISSDK.Response
{
    /// <summary>
    /// 商品库查询的一页结果
    /// </summary>
    public class ItemListQueryResponse
    {
        public List<ItemInfo> itemList { get; set; }

        public int totalCount { get; set; }
    }
}
