using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 天猫商品尺码映射接口，工具经 ToolServer 调用，由主程序实现
    /// </summary>
    public interface IAPITmallItemSizeMapping
    {
        TmallItemSizemappingTemplatesListResponse TmallItemSizemappingTemplatesList(TmallItemSizemappingTemplatesListRequest request, int shopId);
        TmallItemSizemappingTemplateGetResponse TmallItemSizemappingTemplateGet(TmallItemSizemappingTemplateGetRequest request, int shopId);
        TmallItemSizemappingTemplateDeleteResponse TmallItemSizemappingTemplateDelete(TmallItemSizemappingTemplateDeleteRequest request, int shopId);
        TmallItemSizemappingTemplateUpdateResponse TmallItemSizemappingTemplateUpdate(TmallItemSizemappingTemplateUpdateRequest request, int shopId);
        TmallItemSizemappingTemplateCreateResponse TmallItemSizemappingTemplateCreate(TmallItemSizemappingTemplateCreateRequest request, int shopId);
    }
}
