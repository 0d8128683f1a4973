/*
 * Holds a data operation type row from GetSysDataOpeTypeListResponse, adding only Name to BaseDTO.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 数据操作类型
    /// </summary>
    public class SysDataOpeTypeDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
