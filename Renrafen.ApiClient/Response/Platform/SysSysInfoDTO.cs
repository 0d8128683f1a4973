/*
 * Holds a platform row from GetSysSysInfoListResponse, adding only Name to BaseDTO.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Platform
{
    /// <summary>
    /// 平台
    /// </summary>
    public class SysSysInfoDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
