/*
 * Holds a gather step row from GetSysGatherStepListResponse, adding only Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 采集步骤
    /// </summary>
    public class SysGatherStepDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
