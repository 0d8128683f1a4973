using System.Collections.Generic;

namespace ISSDK.Response
{
    /// <summary>
    /// 货源商品库关键字查询的一页结果
    /// </summary>
    public class ItemListQueryResponse
    {
        public List<ItemInfo> itemList { get; set; }
        public int totalCount { get; set; }
        public string msg { get; set; }
    }
}
