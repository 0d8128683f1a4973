/*
 * Declares the PDD goods calls for a local shop, with types drawn from two SDKs, PDDSDK and
 * PDDZHULISDK, imported together. Most members pair one concrete request with its response.
 * GetResponse is the generic entry for any request typed with its response.
 */
using PDDZHULISDK.Request;
using PDDZHULISDK.Response;
using PDDSDK.Request;
using PDDSDK.Response;

namespace Renrafen.ToolBox.Business.IService.ToolServer.PDD
{
    /// <summary>
    /// Implemented by APIPDDItemService.
    /// </summary>
    internal interface IAPIPDDItemService : Renrafen.ToolBox.Common.IServiceBase
    {
        /// <summary>
        /// T is inferred from the request, so passing an IPDDRequest&lt;GetGoodsResponse&gt;
        /// returns a GetGoodsResponse with no cast. The constraint limits T to PDDResponse types.
        /// </summary>
        T GetResponse<T>(IPDDRequest<T> request, int shopId) where T : PDDResponse;
        GetGoodsResponse GetGoods(GetGoodsRequest request, int shopId);
        pddGoodsAddResponse pddGoodsAdd(pddGoodsAddRequest request, int shopId);
        pddGoodsCatsGetResponse pddGoodsCatsGet(pddGoodsCatsGetRequest request, int shopId);
        pddGoodsCountryGetResponse pddGoodsCountryGet(pddGoodsCountryGetRequest request, int shopId);
        pddGoodsPictureUploadResponse pddGoodsPictureUpload(pddGoodsPictureUploadRequest request, int shopId);
        pddGoodsSpecGetResponse pddGoodsSpecGet(pddGoodsSpecGetRequest request, int shopId);
        pddGoodsSpecIdGetResponse pddGoodsSpecIdGet(pddGoodsSpecIdGetRequest request, int shopId);
        pddLogisticsTemplateGetResponse pddLogisticsTemplateGet(pddLogisticsTemplateGetRequest request, int shopId);
        /// <summary>
        /// Names from both SDKs are resolved through the four using directives, so a type name
        /// present in both would make these signatures ambiguous and stop them compiling.
        /// </summary>
        GoodsInformationGetResponse GoodsInformationGet(GoodsInformationGetRequest request, int shopId);
        pddGoodsAuthorizationCatsResponse pddGoodsAuthorizationCats(pddGoodsAuthorizationCatsRequest request, int shopId);
        GoodsRelationAddResponse GoodsRelationAdd(GoodsRelationAddRequest request, int shopId);
        mallInfoGetResponse mallInfoGet(mallInfoGetRequest request, int shopId);
        GoodsEditGoodsCommitResponse GoodsEditGoodsCommit(GoodsEditGoodsCommitRequest request, int shopId);
        pddGoodsMallTemplateGetResponse pddGoodsMallTemplateGet(pddGoodsMallTemplateGetRequest request, int shopId);
        pddGoodsDetailGetResponse pddGoodsDetailGet(pddGoodsDetailGetRequest request, int shopId);
    }
}
