using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 页面元素属性类型基础数据增量更新的返回
    /// </summary>
    public class GetSysElementPropertyTypeListResponse : GetListResponse<SysElementPropertyTypeDTO>
    {
    }
}
