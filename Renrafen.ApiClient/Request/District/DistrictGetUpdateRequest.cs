using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.District;

namespace Renrafen.ApiClient.Request.District
{
    /// <summary>
    /// 下载区域基础数据的增量更新
    /// </summary>
    public class DistrictGetUpdateRequest : GetUpdateRequest<GetSysDistrictListResponse>
    {
        public DistrictGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public DistrictGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
