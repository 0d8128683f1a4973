/*
 * Holds one page of a shop-wide product listing: the page number, page size, page count and total
 * item count, the list of items found, and a free-form temp string. The setters store values as
 * given, with no checks.
 */
using System.Collections.Generic;

namespace CatchUtil.Entity
{
    /// <summary>
    /// 支持【天猫】【淘宝】【京东】【1688】等平台店铺整个店铺宝贝的查询
    /// </summary>
    public class ShopItemsEntity
    {
        private int _page;
        private int _pageSize;
        private int _pageCount;
        private int _totalNum;
        private List<ShopItems_Item_Entity> _items;
        private string _temp;
        public int page { get => _page; set => _page = value; }
        public int pageSize { get => _pageSize; set => _pageSize = value; }
        public int pageCount { get => _pageCount; set => _pageCount = value; }
        public int totalNum { get => _totalNum; set => _totalNum = value; }
        public List<ShopItems_Item_Entity> items { get => _items; set => _items = value; }
        public string temp { get => _temp; set => _temp = value; }
    }
}
