/*
 * Reads category and default-value data through the inherited Session. The {0}, {1} placeholders
 * in each where clause or query are filled from the arguments in order. The mapping queries use
 * sys_userSortRel, where each row links an original category to a target one and counts uploads
 * along it.
 */
using System.Collections.Generic;
using System.Data;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao.ToolServer;

namespace Renrafen.ToolBox.Dao.ToolServer
{
    /// <summary>
    /// 产品类目与属性默认值的数据访问。类目对应关系记在 sys_userSortRel
    /// （ordinarySortId 原类目，destinationSortId 对应的类目，uploadNum 按此对应上传的次数）
    /// </summary>
    class ProductDataDao : BaseDao, IProductDataDao
    {
        /// <summary>
        /// 属性值的默认值
        /// </summary>
        public Sys_productDefaultValue GetProductDefaultValue(int propertyId, string propertyValue)
        {
            return Session.GetFristEntityByWhere<Sys_productDefaultValue>("propertyId={0} and value={1}", propertyId, propertyValue);
        }

        public Sys_sysSort GetSortById(int sortId)
        {
            return Session.GetEntityByKey<Sys_sysSort>(sortId);
        }

        /// <summary>
        /// 原类目在另一平台上对应的类目，上传次数多的在前
        /// </summary>
        public IList<Sys_sysSort> ConvertSortToOtherSys(int curSortId, int otherSysId)
        {
            string sql = "select s.* from sys_sysSort s inner join sys_userSortRel r on s.id=r.destinationSortId"
                + " where r.ordinarySortId={0} and s.sysId={1} and s.del=0 order by r.uploadNum desc";
            // Only targets with del=0 on the requested platform are returned, most-uploaded
            // mapping first.
            DataTable dt = Session.GetDataTable(sql, curSortId, otherSysId);
            return Sys_sysSort.TransDataTableToEntityList(dt);
        }

        /// <summary>
        /// 网店可用的类目：类目编号对应类目 key
        /// </summary>
        public Dictionary<int, string> GetUserSortOfShop(int shopId)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            foreach (User_sort sort in Session.GetEntityListByWhere<User_sort>("shopId={0}", shopId))
            {
                // Indexer assignment lets a repeated SortId overwrite rather than throw, so the
                // last row read wins.
                dic[sort.SortId] = sort.SortKey;
            }
            return dic;
        }

        /// <summary>
        /// 两个类目对应关系的上传次数
        /// </summary>
        public int GetMaxUploadNumFromUserSortRel(int curSortId, int otherSortId)
        {
            // Takes the largest count when the same pair of categories appears in several rows.
            return Session.ExecuteScalarToInt("select max(uploadNum) from sys_userSortRel where ordinarySortId={0} and destinationSortId={1}", curSortId, otherSortId);
        }
    }
}
