/*
 * Looks up the related-tool rows stored for a tool code in the local database, using the session
 * inherited from BaseDao.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.IDao;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Dao
{
    /// <summary>
    /// 程序集加载器的Dao层
    /// </summary>
    class AssemblyLoaderDao : BaseDao, IAssemblyLoaderDao, IDaoBase
    {
        /// <summary>
        /// 根据工具code获取相关工具列表
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        public IList<Tool_rel> GetRelTools(string toolCode)
        {
            // Returns every Tool_rel row whose toolCode matches, with the code passed as the {0}
            // parameter.
            return Session.GetEntityListByWhere<Tool_rel>("toolCode={0}", toolCode);
        }
    }
}
