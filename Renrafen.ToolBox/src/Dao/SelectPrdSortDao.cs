/*
 * Reads product categories (Sys_sysSort) for a platform id: the children of a parent, name
 * searches, a single lookup by key, and the ids of leaf categories. GetSortListNew narrows the
 * child list to categories linked to a shop in User_sort, and falls back to GetSortList when the
 * shop filter does not apply.
 */
using System.Collections.Generic;
using Renrafen.DataUtil;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Dao
{
    /// <summary>
    /// 选择产品分类功能的访问数据库相关类
    /// </summary>
    internal class SelectPrdSortDao : BaseDao, ISelectPrdSortDao
    {
        /// <summary>
        /// 获取淘宝的产品分类
        /// </summary>
        /// <param name="sysId">平台ID</param>
        /// <param name="parentId">父ID</param>
        public IList<Sys_sysSort> GetSortListNew(int sysId, int parentId, int shopId)
        {

            // With no shop (shopId ≤ 0), or with sysId 1 or 2, every child of parentId is returned
            // without the User_sort filter.
            if (shopId <= 0 || sysId == 1 || sysId == 2)
            {
                return GetSortList(sysId, parentId);
            }

            string strWhere = @"sysId={0} and parentId={1}
                and (id in (select sortId from User_sort where shopId={2}) or Keys in(select sortKey from User_sort where shopId={3}))";
            // shopId is passed twice because placeholders {2} and {3} each take their own
            // parameter. A sort matches if either its id or its Keys value is listed for the shop.
            object[] objParms = {sysId, parentId, shopId, shopId};

            return Session.GetEntityListByWhere<Sys_sysSort>(strWhere, objParms);
        }

        /// <summary>
        /// 获取淘宝的产品分类
        /// </summary>
        /// <param name="sysId">平台ID</param>
        /// <param name="parentId">父ID</param>
        public IList<Sys_sysSort> GetSortList(int sysId, int parentId)
        {
            string strWhere = "sysId={0} and parentId={1}";
            object[] objParms = { sysId, parentId };

            return Session.GetEntityListByWhere<Sys_sysSort>(strWhere, objParms);
        }

        /// <summary>
        /// 根据名称搜索分类
        /// </summary>
        /// <param name="sysId">平台</param>
        /// <param name="sortNameKey">搜索关键字</param>
        public IList<Sys_sysSort> SearchSortList(int sysId, string sortNameKey)
        {
            // The keyword goes through OerateSpecialChar and is placed directly into a LIKE
            // pattern that matches anywhere in the name; only sysId is a bound parameter.
            string strWhere = "sysId={0} and name like '%" + Renrafen.DataUtil.DbUtil.OerateSpecialChar(sortNameKey) + "%'";
            object[] objParms = { sysId };

            return Session.GetEntityListByWhere<Sys_sysSort>(strWhere, objParms);
        }

        /// <summary>
        /// 根据Id获取分类,包含子类
        /// </summary>
        public Sys_sysSort GetSortById(int sortId)
        {
            return Session.GetEntityByKey<Sys_sysSort>(sortId);
        }

        /// <summary>
        /// 获取没有子分类的分类Id列表
        /// </summary>
        public IList<int> GetAllSortIdWhichHasNoChild(int sysId)
        {
            Session session = Session;

            string sql = "select distinct parentid from sys_sysSort where sysId={0}";
            object[] objs = { sysId };

            System.Data.DataTable dt = session.GetDataTable(sql, objs);

            // Collects every distinct parent id for the platform; any sort whose id is in this set
            // has at least one child.
            Dictionary<int, int> dic = new Dictionary<int, int>();

            int count = dt.Rows.Count;

            int parentId = 0;

            for (int i = 0; i < count; i++ )
            {
                parentId = CommonUtil.DataConvert.ToInt(dt.Rows[i][0]);
                dic[parentId] = parentId;
            }

            IList<int> idList = Session.GetIdListByWhere<Sys_sysSort>("sysId={0}", objs);

            // Removes every id that is some row's parent. The i-- after RemoveAt revisits the slot
            // the next item shifted into. Example: sorts 1 (parent 0), 2 (parent 1) and 3 (parent
            // 1) give parents {0,1} and ids [1,2,3], leaving [2,3].
            for (int i = 0; i < idList.Count;i++ )
            {
                if (dic.ContainsKey(idList[i]))
                {
                    idList.RemoveAt(i);

                    i--;
                }
            }

            return idList;
        }
    }
}
