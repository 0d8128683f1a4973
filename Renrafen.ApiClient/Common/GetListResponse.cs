using System.Collections.Generic;

namespace Renrafen.ApiClient.Common
{
    /// <summary>
    /// 基础数据增量下载的返回：变更的数据（含已删除的，Del=1）和服务端本次的更新时间。
    /// </summary>
    public class GetListResponse<TDTO> : BaseResponse
    {
        public List<TDTO> DataList { get; set; }

        public string LastUpdateTime { get; set; }
    }
}
