/*
 * Supplies the start page with other tools, shops and tool tips. Each method passes the call
 * straight through to the injected DAO, with no caching or transformation.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Business.ViewEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 起始页数据
    /// </summary>
    class StartPageService : IStartPageService, IServiceBase
    {
        /// <summary>
        /// Set once by the constructor. All three methods depend on it, so a null DAO fails at the
        /// first call.
        /// </summary>
        private IStartPageDao _startPageDao = null;

        public StartPageService(IStartPageDao startPageDao)
        {
            _startPageDao = startPageDao;
        }

        public IList<Tool_productsInfo> GetOtherTools()
        {
            return _startPageDao.GetOtherTools();
        }

        public IList<Sys_shop> GetShops()
        {
            return _startPageDao.GetShops();
        }

        public IList<ToolTipViewEntity> GetToolTips()
        {
            return _startPageDao.GetToolTips();
        }
    }
}
