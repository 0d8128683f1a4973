/*
 * Holds a condition mapping row from GetConditionMapListResponse, adding only Name to BaseDTO.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 条件对照
    /// </summary>
    public class ConditionMapDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
