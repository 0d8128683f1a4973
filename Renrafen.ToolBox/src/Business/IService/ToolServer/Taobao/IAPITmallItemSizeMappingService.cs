namespace Renrafen.ToolBox.Business.IService.ToolServer.Taobao
{
    using Top.Api.Request;
    using Top.Api.Response;

    /// <summary>
    /// 淘宝（天猫商品尺码映射）
    /// </summary>
    internal interface IAPITmallItemSizeMappingService : Renrafen.ToolBox.Common.IServiceBase
    {
        /// <summary>
        /// （天猫商品尺码映射）查询模板列表（每次返回固定20个）
        /// taobao.tmall.item.sizemapping.templates.list
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        TmallItemSizemappingTemplatesListResponse TmallItemSizemappingTemplatesList(TmallItemSizemappingTemplatesListRequest request, int shopId);

        /// <summary>
        /// （天猫商品尺码映射）查询模板详情
        /// taobao.tmall.item.sizemapping.template.get
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        TmallItemSizemappingTemplateGetResponse TmallItemSizemappingTemplateGet(TmallItemSizemappingTemplateGetRequest request, int shopId);

        /// <summary>
        /// （天猫商品尺码映射）删除模板
        /// taobao.tmall.item.sizemapping.template.delete
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        TmallItemSizemappingTemplateDeleteResponse TmallItemSizemappingTemplateDelete(TmallItemSizemappingTemplateDeleteRequest request, int shopId);

        /// <summary>
        /// （天猫商品尺码映射）修改模板
        /// 包括名称修改，增删sizemapping列
        /// taobao.tmall.item.sizemapping.template.update
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        TmallItemSizemappingTemplateUpdateResponse TmallItemSizemappingTemplateUpdate(TmallItemSizemappingTemplateUpdateRequest request, int shopId);

        /// <summary>
        /// （天猫商品尺码映射）创建模板
        /// taobao.tmall.item.sizemapping.template.create
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        TmallItemSizemappingTemplateCreateResponse TmallItemSizemappingTemplateCreate(TmallItemSizemappingTemplateCreateRequest request, int shopId);
    }

}
