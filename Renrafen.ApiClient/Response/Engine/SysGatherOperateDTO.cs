/*
 * Holds a gather operation row from GetSysGatherOperateListResponse, adding only Name to BaseDTO.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 采集操作
    /// </summary>
    public class SysGatherOperateDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
