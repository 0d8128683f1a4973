/*
 * Exposes Tmall size-mapping template operations (list, get, create, update and delete) as thin
 * wrappers over the Top SDK. Each method fetches the client for the given shop id from
 * DefaultTopClientExtendFactory and returns ExecuteWithRetry's result for the request without
 * changing it. Nothing is stored between calls, so the caller decides the order of create, update
 * and delete.
 */
using Renrafen.ToolBox.Business.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Common;
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Taobao
{
    /// <summary>
    /// The class has no fields; its only inputs are the request and the shop id passed in on each
    /// call.
    /// </summary>
    internal class APITmallItemSizeMappingService : IAPITmallItemSizeMappingService, IServiceBase
    {
        /// <summary>
        /// 获取版型模板列表
        /// </summary>
        public TmallItemSizemappingTemplatesListResponse TmallItemSizemappingTemplatesList(TmallItemSizemappingTemplatesListRequest request,
            int shopId)
        {
            // The full namespace is written out because this file's using directives do not import
            // the client factory.
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<TmallItemSizemappingTemplatesListResponse>(request);
        }
        
        /// <summary>
        /// 用于获取版型设置信息
        /// </summary>
        public TmallItemSizemappingTemplateGetResponse TmallItemSizemappingTemplateGet(TmallItemSizemappingTemplateGetRequest request,
            int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<TmallItemSizemappingTemplateGetResponse>(request);
        }

        /// <summary>
        /// 用于删除版型设置
        /// </summary>
        public TmallItemSizemappingTemplateDeleteResponse TmallItemSizemappingTemplateDelete(TmallItemSizemappingTemplateDeleteRequest request,
            int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            // The delete result is passed back as it is, so whether the template was removed has
            // to be read from the response.
            return client.ExecuteWithRetry<TmallItemSizemappingTemplateDeleteResponse>(request);
        }

        /// <summary>
        /// 用于修改版型与尺码的置
        /// </summary>
        public TmallItemSizemappingTemplateUpdateResponse TmallItemSizemappingTemplateUpdate(TmallItemSizemappingTemplateUpdateRequest request,
            int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<TmallItemSizemappingTemplateUpdateResponse>(request);
        }

        /// <summary>
        /// 用于创建版型
        /// </summary>
        public TmallItemSizemappingTemplateCreateResponse TmallItemSizemappingTemplateCreate(TmallItemSizemappingTemplateCreateRequest request,
            int shopId)
        {
            Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtend client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(shopId);
            // This uses the same two-step pattern as every method here: get the shop's client
            // first, then make one ExecuteWithRetry call typed to the create response.
            return client.ExecuteWithRetry<TmallItemSizemappingTemplateCreateResponse>(request);
        }
    }
}
