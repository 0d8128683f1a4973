/*
 * Serves product category lists for a platform and marks each entry with whether it has child
 * categories. The marking uses a per-platform list of leaf category ids that is fetched once from
 * ISelectPrdSortDao and kept in memory for the life of the service. Both list methods share that
 * cache, while search and lookup by id go straight to the DAO.
 */
using Renrafen.ToolBox.Business.IService;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Controls;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Service
{
    internal class SelectPrdSortService : ISelectPrdSortService,IServiceBase
    {
        private ISelectPrdSortDao _selectPrdSortDao = null;
        /// <summary>
        /// Keyed by sysId; each value lists the category ids that have no child categories.
        /// </summary>
        private Dictionary<int, IList<int>> _sortIdWhichHasNoChild = null;

        public SelectPrdSortService(ISelectPrdSortDao selectPrdSortDao)
        {
            _selectPrdSortDao = selectPrdSortDao;
            _sortIdWhichHasNoChild = new Dictionary<int, IList<int>>();
        }

        private IList<int> GetSortIdWhichHasNoChild(int sysId)
        {
            // Filled on the first request for each sysId and never refreshed, so leaf changes made
            // in the database afterwards are not seen by this instance.
            if (!_sortIdWhichHasNoChild.ContainsKey(sysId))
            {
                _sortIdWhichHasNoChild[sysId] = _selectPrdSortDao.GetAllSortIdWhichHasNoChild(sysId);
            }
            return _sortIdWhichHasNoChild[sysId];
        }

        /// <summary>
        /// 获取子分类列表
        /// </summary>
        /// <param name="parentId">父分类Id</param>
        public IList<Sys_sysSort> GetSortListNew(int sysId, int parentId, int shopId)
        {
            // A shopId of zero or less means there is no shop context, so the plain per-platform
            // list is used.
            if (shopId <= 0)
            {
                return GetSortList(sysId, parentId);
            }

            IList<Sys_sysSort> list = _selectPrdSortDao.GetSortListNew(sysId, parentId, shopId);
            IList<int> sortIdWhichHasNoChild = GetSortIdWhichHasNoChild(sysId);

            for (int i = 0; i < list.Count; ++i)
            {
                // An id found in the leaf list gets hasChild false; every other id gets true.
                if (sortIdWhichHasNoChild.Contains(list[i].Id))
                {
                    list[i].EntityCustom.SetValue("hasChild", false);
                }
                else
                {
                    list[i].EntityCustom.SetValue("hasChild", true);
                }
            }

            return list;
        }

        public IList<Sys_sysSort> GetSortList(int sysId, int parentId)
        {
            IList<Sys_sysSort> list = _selectPrdSortDao.GetSortList(sysId, parentId);
            IList<int> sortIdWhichHasNoChild = GetSortIdWhichHasNoChild(sysId);

            for (int i = 0; i < list.Count; ++i)
            {
                // Same marking as GetSortListNew, so both list methods report hasChild
                // consistently from the shared cache.
                if (sortIdWhichHasNoChild.Contains(list[i].Id))
                {
                    list[i].EntityCustom.SetValue("hasChild", false);
                }
                else
                {
                    list[i].EntityCustom.SetValue("hasChild", true);
                }
            }

            return list;
        }

        public IList<Sys_sysSort> SearchSortList(int sysId, string sortNameKey)
        {
            return _selectPrdSortDao.SearchSortList(sysId, sortNameKey);
        }

        public Sys_sysSort GetSortById(int sortId)
        {
            return _selectPrdSortDao.GetSortById(sortId);
        }
    }
}
