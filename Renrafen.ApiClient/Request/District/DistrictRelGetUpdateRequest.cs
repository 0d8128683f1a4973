using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.District;

namespace Renrafen.ApiClient.Request.District
{
    /// <summary>
    /// 下载区域与平台区域对应关系基础数据的增量更新
    /// </summary>
    public class DistrictRelGetUpdateRequest : GetUpdateRequest<GetSysDistrictRelListResponse>
    {
        public DistrictRelGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public DistrictRelGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
