/*
 * Groups one shop category with its direct children. The child list is created empty with the
 * object, and the getter hands out that same list. As a result, AddChildShopSort and callers of
 * ChildShopSorts change one collection, which keeps insertion order and does not check for
 * duplicates.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.ViewEntity
{
    /// <summary>
    /// 一个网店类目及其子类目
    /// </summary>
    public class ShopSortViewEntity
    {
        private IList<Sys_shopSort> _childShopSorts = new List<Sys_shopSort>();

        public Sys_shopSort ShopSort { get; set; }

        public IList<Sys_shopSort> ChildShopSorts
        {
            get { return _childShopSorts; }
        }

        /// <summary>
        /// 添加子类目
        /// </summary>
        public void AddChildShopSort(Sys_shopSort shopSort)
        {
            _childShopSorts.Add(shopSort);
        }
    }
}
