/*
 * Builds a shop's category tree for display. All of the shop's categories are loaded once, those
 * with parent id 0 become top-level entries, each one gets its direct children attached, and a
 * synthetic uncategorized entry is appended last. RefreshAndGetShopSortViewEntitys can first
 * download the categories again from the platform, for some platforms, before building the same
 * tree.
 */
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Service
{
    internal class SelectShopSortsService : ISelectShopSortsService, IServiceBase
    {
        private ISelectShopSortsDao _selectShopSortsDao = null;

        public SelectShopSortsService(ISelectShopSortsDao selectShopSortsDao)
        {
            _selectShopSortsDao = selectShopSortsDao;
        }

        public IList<ShopSortViewEntity> GetShopSortViewEntitys(int shopId)
        {
            IList<ShopSortViewEntity> shopSortViewEntityList = new List<ShopSortViewEntity>();
            ShopSortViewEntity shopSortViewEntity = null;

            // 先获取店铺所有的分类（包括子分类）
            IList<Sys_shopSort> shopSortDbEntityList = _selectShopSortsDao.GetShopSorts(shopId);

            // 再获取最顶部的几个分类（parent_id为0的）
            Sys_shopSort shopSortDbEntity = null;
            // Top-level entries keep the DAO's list order, because the parent-id filter preserves
            // input order.
            IList<Sys_shopSort> topShopSortDbEntityList = GetShopSortByParentId(shopSortDbEntityList, 0);

            for (int i = 0; i < topShopSortDbEntityList.Count; ++i)
            {
                shopSortViewEntity = new ShopSortViewEntity();

                shopSortDbEntity = topShopSortDbEntityList[i];
                shopSortViewEntity.ShopSort = shopSortDbEntity;

                // 填充子分类
                FillChild(shopSortViewEntity, shopSortDbEntityList);

                shopSortViewEntityList.Add(shopSortViewEntity);
            }

            // Appended after the real categories, so the uncategorized entry always comes last,
            // including when the shop has no categories at all.
            AddNotSort(shopSortViewEntityList);

            return shopSortViewEntityList;
        }

        public IList<ShopSortViewEntity> RefreshAndGetShopSortViewEntitys(int shopId)
        {
            Sys_shop shop = Tool.ToolServer.ShopData.GetShopById(shopId);
            if (shop == null)
            {
                return new List<ShopSortViewEntity>();
            }
            // Only platform ids 1 and 11 trigger a fresh download before reading; shops on other
            // platforms are read as already stored.
            if (shop.Sysid == 1 || shop.Sysid == 11)
            {
                Service.ToolServer.Taobao.TaobaoBaseDataService.Singleton().DowndloadTaobaoShopSort(shop);
            }

            return GetShopSortViewEntitys(shopId);
        }

        /// <summary>
        /// Attaches only direct children and does not recurse, so categories below the second level
        /// are not placed in the tree.
        /// </summary>
        private void FillChild(ShopSortViewEntity parent, IList<Sys_shopSort> shopSortDbEntityList)
        {
            // Nothing is attached when the parent or its sort is missing or the full list is
            // empty.
            if (parent == null || parent.ShopSort == null || shopSortDbEntityList == null || shopSortDbEntityList.Count <= 0)
            {
                return;
            }
            IList<Sys_shopSort> childsList = GetShopSortByParentId(shopSortDbEntityList, parent.ShopSort.Id);
            foreach (Sys_shopSort shopSort in childsList)
            {
                parent.AddChildShopSort(shopSort);
            }
        }

        /// <summary>
        /// Linear scan over the full list; the order of the result follows the input.
        /// </summary>
        private IList<Sys_shopSort> GetShopSortByParentId(IList<Sys_shopSort> shopSortDbEntityList, int parentId)
        {
            IList<Sys_shopSort> scList = new List<Sys_shopSort>();
            foreach (Sys_shopSort p in shopSortDbEntityList)
            {
                if (p.Parentid == parentId)
                {
                    scList.Add(p);
                }
            }
            return scList;
        }

        /// <summary>
        /// 添加未分类分类
        /// </summary>
        /// <param name="shopSortViewEntityList"></param>
        private void AddNotSort(IList<ShopSortViewEntity> shopSortViewEntityList)
        {
            Sys_shopSort shopSort = new Sys_shopSort();
            // Id 0 is the same value that top-level categories carry as their parent id; this
            // entry gets no children attached.
            shopSort.Id = 0;
            shopSort.Sortname = "未分类";

            ShopSortViewEntity shopSortViewEntity = new ShopSortViewEntity();
            shopSortViewEntity.ShopSort = shopSort;

            shopSortViewEntityList.Add(shopSortViewEntity);
        }
    }
}
