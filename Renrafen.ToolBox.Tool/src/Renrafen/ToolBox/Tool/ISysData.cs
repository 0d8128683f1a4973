/*
 * Reads local platform records: all Sys_sysInfo rows, one row by sysId, or the records as
 * BeanWithImg items.
 */
using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 本地平台数据
    /// </summary>
    public interface ISysData
    {
        IList<Sys_sysInfo> GetSysInfos();
        Sys_sysInfo GetSysInfoById(int sysId);
        IList<BeanWithImg> GetSysInfoBeanImgs();
    }
}
