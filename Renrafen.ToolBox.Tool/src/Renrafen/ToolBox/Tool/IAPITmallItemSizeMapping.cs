/*
 * Declares the Tmall size-mapping template calls reached through IAPITaobao.TmallItemSizeMapping:
 * list, get, create, update and delete. Each takes the Top SDK request for its operation plus an
 * int shopId. Which template is meant, and what it contains, therefore travel in the request
 * rather than as separate parameters.
 */
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// IAPITmallItemSizeMapping（宿主实现：APITmallItemSizeMapping，转给APITmallItemSizeMappingService）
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
