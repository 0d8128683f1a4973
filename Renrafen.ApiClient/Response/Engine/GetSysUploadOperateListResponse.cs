using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 上传操作基础数据增量更新的返回
    /// </summary>
    public class GetSysUploadOperateListResponse : GetListResponse<SysUploadOperateDTO>
    {
    }
}
