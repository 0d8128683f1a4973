using System.Collections.Generic;

namespace Renrafen.ToolBox.IDao
{
    using Renrafen.ToolBox.DbEntity;

    /// <summary>
    /// 程序集
    /// </summary>
    internal interface IAssemblyLoaderDao : Renrafen.ToolBox.Common.IDaoBase
    {
        /// <summary>
        /// 获取程序的相关依赖工具
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        IList<Tool_rel> GetRelTools(string toolCode);

    }
}
