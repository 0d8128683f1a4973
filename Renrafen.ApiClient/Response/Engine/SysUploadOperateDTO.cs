/*
 * Holds an upload operation row from GetSysUploadOperateListResponse, adding only Name to BaseDTO.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 上传操作
    /// </summary>
    public class SysUploadOperateDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
