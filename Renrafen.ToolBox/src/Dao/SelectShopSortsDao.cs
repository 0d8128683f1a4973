/*
 * Returns the shop categories (Sys_shopSort) of one shop, matched by shopid.
 */
using System.Collections.Generic;
using Renrafen.DataUtil;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Dao
{
    /// <summary>
    /// 选择店铺分类功能的访问数据库相关类
    /// </summary>
    internal class SelectShopSortsDao : BaseDao, ISelectShopSortsDao
    {
        /// <summary>
        /// 获取店铺分类
        /// </summary>
        /// <param name="shopId">选择分类功能传回来的店铺ID</param>
        public IList<Sys_shopSort> GetShopSorts(int shopId)
        {
            // Rows whose isdelete is not 0 are excluded, so soft-deleted categories never reach
            // the caller.
            string strWhere = "shopid={0} and isdelete=0";
            object[] objParms = { shopId };

            return Session.GetEntityListByWhere<Sys_shopSort>(strWhere, objParms);
        }
    }
}
