/*
 * Holds an upload step row from GetSysUploadStepListResponse, adding only Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 上传步骤
    /// </summary>
    public class SysUploadStepDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
