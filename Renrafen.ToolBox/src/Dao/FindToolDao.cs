/*
 * Searches the local tool catalogue: it counts and lists published, non-deleted tools in a child
 * sort of the configured main sort, optionally narrowed by system id, sort code and keywords, then
 * sorts, filters by per-user permission and pages the results. Each search first selects distinct
 * product ids through the join tables, joins them into an IN list and hands them to GetToolByIds,
 * which loads the full rows in the chosen order. Paging happens in memory after the CanUse filter,
 * using PageSize from BaseDao. The count methods run the same id queries through GetCount and
 * derive the page count with GetTotalPage.
 */
using System;
using System.Collections.Generic;
using Renrafen.ToolBox.IDao;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using System.Data;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Dao
{
    class FindToolDao : BaseDao, IFindToolDao, IDaoBase
    {
        /// <summary>
        /// Cached main sort code from configuration, re-read while null or empty.
        /// </summary>
        private string _mainSort = null;
        private string MainSort
        {
            get
            {
                if (string.IsNullOrEmpty(_mainSort))
                {
                    _mainSort = AppConfig.GetConfig("AppConfig", "Basic", "MainSort");
                }
                return _mainSort;
            }
        }

        /// <summary>
        /// 获取工具类别列表
        /// </summary>
        /// <returns></returns>
        public IList<Tool_sort> GetToolSortList()
        {
            string mainSort = MainSort;

            // Only child sorts of the main sort that are not deleted.
            string where = "parentCode={0} and Del=0";
            object[] values = new object[] { mainSort };

            return Session.GetEntityListByWhere<Tool_sort>(where, values);
        }

        /// <summary>
        /// 获取系统列表
        /// </summary>
        /// <returns></returns>
        public IList<Sys_sysInfo> GetSysList()
        {
            return Session.GetEntityListByWhere<Sys_sysInfo>("Del=0");
        }

        /// <summary>
        /// 按照系统类型搜索工具列表记录数
        /// </summary>
        /// <param name="totalPage">总页数</param>
        /// <returns></returns>
        public int FindAllToolCount(out int totalPage)
        {
            string mainSort = MainSort;

            string selectSql = @"SELECT DISTINCT 
                            p.id
                        FROM tool_productsInfo AS p 
                        INNER JOIN tool_productSort AS ps ON p.code = ps.productCode 
                        INNER JOIN tool_sort AS s ON ps.sortCode = s.code AND s.del = 0 AND s.parentCode = {0}
                        WHERE     (p.del = 0) AND (p.isPub = 1)";

            object[] values = new object[] { mainSort };

            // The count covers distinct product ids and is not passed through CanUse; totalPage is
            // derived from it by GetTotalPage.
            int totalCount = Session.GetCount(selectSql, values);
            totalPage = GetTotalPage(totalCount);

            return totalCount;
        }

        /// <summary>
        /// 根据工具ID获取工具数据
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="sortType">排序类型</param>
        /// <param name="pageIndex">页索引，如果不分页，请将该参数设置为-1</param>
        /// <returns></returns>
        private IList<Tool_productsInfo> GetToolByIds(string ids, int sortType,int pageIndex)
        {
            // No ids means no rows to load, so an empty list is returned without querying.
            if (string.IsNullOrEmpty(ids))
            {
                return new List<Tool_productsInfo>();
            }

            string where = "id in(" + ids + ")";
            // sortType 1 orders by name, 2 by use count descending, 3 by publish time descending,
            // 4 by name then summary then description; any other value puts recommended tools
            // first and then the most used.
            if (sortType == 1)
            {
                where += " order by name asc";
            }
            else if (sortType == 2)
            {
                where += " order by useCount desc";
            }
            else if (sortType == 3)
            {
                where += " order by pubTime desc";
            }
            else if (sortType == 4)
            {
                where += " order by name asc,summary asc,description asc";
            }
            else
            {
                where += " order by Isrecommend desc,useCount desc";
            }

            // The where text handed to the session ends with the chosen ORDER BY after the IN
            // condition.
            DataTable dt = Session.GetDataTable<Tool_productsInfo>(where, null);
            if (dt == null || dt.Rows.Count <= 0)
            {
                return new List<Tool_productsInfo>();
            }

            IList<Tool_productsInfo> retLs = new List<Tool_productsInfo>();
            IList<Tool_productsInfo> ls = Tool_productsInfo.TransDataTableToEntityList(dt);
            // A negative page index returns every tool the current user may use, in query order.
            if (pageIndex < 0) //不分页
            {
                for (int i = 0; i < ls.Count; i++)
                {
                    if (CanUse(ls[i]))
                    {
                        retLs.Add(ls[i]);
                    }
                }
            }
            else //分页
            {
                // Page 0 is treated as page 1.
                if (pageIndex == 0)
                {
                    pageIndex = 1;
                }
                // Bounds are zero-based positions among usable tools only: with PageSize 15, page
                // 2 covers positions 15 to 29, so tools rejected by CanUse never take up a slot.
                int start = (pageIndex - 1) * PageSize;
                int end = pageIndex * PageSize;
                int index = 0;
                for (int i = 0; i < ls.Count; i++)
                {
                    if (CanUse(ls[i]))
                    {
                        if (index >= start && index < end)
                        {
                            retLs.Add(ls[i]);
                        }
                        // index counts only usable tools and keeps advancing past the page end;
                        // the loop still scans the whole list.
                        index++;
                    }
                }
            }

            return retLs;
        }

        //判断该用户是否能够使用该工具
        private bool CanUse(Tool_productsInfo tool)
        {
            // A null tool is never usable.
            if (tool == null)
            {
                return false;
            }

            var dic = SysBaseDataDao.AllowUserDic;
            // With no permission dictionary at all, every tool is open to everyone.
            if (dic == null || dic.Count <= 0)
            {
                return true;
            }

            // Tools without an entry are unrestricted.
            if (!dic.ContainsKey(tool.Code))
            {
                return true;
            }

            var list = dic[tool.Code];
            // An entry with a null or empty user list blocks every user.
            if (list == null || list.Count <= 0)
            {
                return false;
            }

            // The login name is lower-cased, and each stored name is trimmed and lower-cased, so a
            // stored " Admin " matches a login of "admin".
            string user = Renrafen.ToolBox.Common.CurrentLoginUser.UserName.ToLower();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != null && list[i].Trim().ToLower() == user)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 获取所有工具列表（不分页）
        /// </summary>
        /// <returns></returns>
        public IList<Tool_productsInfo> FindAllToolNoPage(int sortType)
        {
            // -1 passes through FindAllTool to GetToolByIds as the no-paging marker.
            return FindAllTool(-1, sortType);
        }

        /// <summary>
        /// 按照工具类型搜索工具列表
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public IList<Tool_productsInfo> FindAllTool(int pageIndex, int sortType)
        {
            // Page 0 becomes page 1 here; negative values are left as they are so they still mean
            // no paging.
            if (pageIndex == 0)
            {
                pageIndex = 1;
            }

            string mainSort = MainSort;
            string selectSql = @"SELECT DISTINCT 
                            p.id
                        FROM tool_productsInfo AS p 
                        INNER JOIN tool_productSort AS ps ON p.code = ps.productCode 
                        INNER JOIN tool_sort AS s ON ps.sortCode = s.code AND s.del = 0 AND s.parentCode = {0}
                        WHERE     (p.del = 0) AND (p.isPub = 1)";

            object[] values = new object[] { mainSort };

            DataTable idDt = null;
            idDt = Session.GetDataTable(selectSql, values, 1, 1000000);

            IList<Tool_productsInfo> tmpLs = Tool_productsInfo.TransDataTableToEntityList(idDt);
            // An empty id list is returned directly, skipping the second query.
            if (tmpLs.Count <= 0)
            {
                return tmpLs;
            }

            string ids = Tool_productsInfo.ConnectValuesWithChar(tmpLs, "id", WrapCharType.Single, true);

            return GetToolByIds(ids,sortType, pageIndex);
        }

        /// <summary>
        /// 按照系统类型和限定条件搜索工具列表记录数
        /// </summary>
        /// <param name="keys">限定条件</param>
        /// <param name="sysId"></param>
        /// <param name="sortCode"></param>
        /// <param name="totalPage">总页数</param>
        /// <returns></returns>
        public int FindToolCount(string keys, int sysId, string sortCode, out int totalPage)
        {
            string mainSort = MainSort;

            string selectSql = @"SELECT DISTINCT 
                            p.id
                        FROM tool_productsInfo AS p 
                        INNER JOIN tool_productSort AS ps ON p.code = ps.productCode 
                        INNER JOIN tool_sort AS s ON ps.sortCode = s.code AND s.del = 0 AND s.parentCode = {0}";



            // sysId -1 keeps only tools with a Tool_SysInfo row for system -1; a positive sysId
            // keeps tools with a row for -1 or for that id; 0 or any other negative value adds no
            // system join and no system filter.
            if (sysId == -1)
            {
                selectSql += " INNER JOIN Tool_SysInfo si on p.code=si.toolCode and si.sysId=-1";
            }
            else if(sysId > 0)
            {
                selectSql += " INNER JOIN Tool_SysInfo si on p.code=si.toolCode and  (si.sysId = - 1 or si.sysId = "+sysId+")";
            }

            selectSql += " WHERE (p.del = 0) AND (p.isPub = 1)";

            List<object> valueList = new List<object>();
            valueList.Add(mainSort);
            // Further placeholders continue from {1}, since {0} already holds the main sort.
            AppendSearchConditions(ref selectSql, valueList, keys, sortCode);

            object[] values = valueList.ToArray();

            int totalCount = Session.GetCount(selectSql, values);
            totalPage = GetTotalPage(totalCount);

            return totalCount;
        }

        /// <summary>
        /// 按照系统类型和限定条件、排序方式搜索工具列表（不分页）
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="sysId"></param>
        /// <param name="sortCode"></param>
        /// <param name="sortType"></param>
        /// <returns></returns>
        public IList<Tool_productsInfo> FindToolNoPage(string keys, int sysId, string sortCode, int sortType)
        {
            return FindTool(keys,sysId,sortCode,-1, sortType);
        }

        /// <summary>
        /// 按照系统类型和限定条件、排序方式搜索工具列表
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="sysId"></param>
        /// <param name="sortCode"></param>
        /// <param name="pageIndex"></param>
        /// <param name="sortType">排序类型</param>
        /// <returns></returns>
        public IList<Tool_productsInfo> FindTool(string keys, int sysId, string sortCode, int pageIndex,int sortType)
        {
            // Builds the same id query as FindToolCount, then loads, filters and pages the tools
            // through GetToolByIds, where page 0 is handled as page 1.
            string mainSort = MainSort;
            string selectSql = @"SELECT DISTINCT 
                            p.id
                        FROM tool_productsInfo AS p 
                        INNER JOIN tool_productSort AS ps ON p.code = ps.productCode 
                        INNER JOIN tool_sort AS s ON ps.sortCode = s.code AND s.del = 0 AND s.parentCode = {0}";



            if (sysId == -1)
            {
                selectSql += " INNER JOIN Tool_SysInfo si on p.code=si.toolCode and si.sysId=-1";
            }
            else if (sysId > 0)
            {
                selectSql += " INNER JOIN Tool_SysInfo si on p.code=si.toolCode and  (si.sysId = - 1 or si.sysId = " + sysId + ")";
            }

            selectSql += " WHERE (p.del = 0) AND (p.isPub = 1)";
            List<object> valueList = new List<object>();
            valueList.Add(mainSort);
            AppendSearchConditions(ref selectSql, valueList, keys, sortCode);

            object[] values = valueList.ToArray();

            DataTable idDt = null;

            idDt = Session.GetDataTable(selectSql, values, 1, 100000);

            IList<Tool_productsInfo> tmpLs = Tool_productsInfo.TransDataTableToEntityList(idDt);
            if (tmpLs.Count <= 0)
            {
                return tmpLs;
            }

            string ids = Tool_productsInfo.ConnectValuesWithChar(tmpLs, "id", WrapCharType.Single, true);
            return GetToolByIds(ids, sortType,pageIndex);
        }

        //追加类别和关键字条件（参数化）
        private void AppendSearchConditions(ref string selectSql, List<object> valueList, string keys, string sortCode)
        {
            // Placeholder numbers come from the current size of valueList, so each new {n} matches
            // the value added right after it: with the main sort at {0}, a sort code goes to {1}
            // and the keyword pattern to {2}, {3} and {4}; without a sort code the pattern uses
            // {1} to {3}.
            if (!string.IsNullOrEmpty(sortCode))
            {
                selectSql += " and ps.sortCode={" + valueList.Count + "}";
                valueList.Add(sortCode);
            }
            if (!string.IsNullOrEmpty(keys))
            {
                // The keywords are wrapped in % for a contains match and bound three times, once
                // per searched column.
                string pattern = "%" + keys + "%";
                int idx = valueList.Count;
                selectSql += " and (p.name like {" + idx + "} or p.summary like {" + (idx + 1) + "} or p.description like {" + (idx + 2) + "})";
                valueList.Add(pattern);
                valueList.Add(pattern);
                valueList.Add(pattern);
            }
        }

        /// <summary>
        /// 获取工具可用系统信息
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        public IList<Tool_SysInfo> GetToolSysInfo(string toolCode)
        {
            string where="toolCode={0}";
            object[] values = new object[] {toolCode};
            return Session.GetEntityListByWhere<Tool_SysInfo>(where,values);
        }

        /// <summary>
        /// 获取工具版本信息
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        public Tool_version GetToolVer(string toolCode)
        {
            string where = "toolCode={0}";
            object[] values = new object[] { toolCode };
            return Session.GetFristEntityByWhere<Tool_version>(where, values);
        }

        /// <summary>
        /// 更新某个工具信息
        /// </summary>
        /// <param name="tool"></param>
        public void UpdateTool(Tool_productsInfo tool)
        {
            // A null tool is ignored; otherwise the row is updated by its primary key.
            if (tool == null)
            {
                return;
            }

            Session.UpdateByKey<Tool_productsInfo>(tool);
        }
    }
}
