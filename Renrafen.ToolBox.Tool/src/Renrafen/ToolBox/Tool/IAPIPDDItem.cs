/*
 * Declares the Pinduoduo calls the host supplies, in two kinds. Most take a request type imported
 * from PDDSDK or PDDZHULISDK plus a shopId, and return the paired response. The last seven take
 * only a URL or flag and return plain strings; they cover web views, cookies and related values.
 */
using PDDZHULISDK.Response;
using PDDZHULISDK.Request;
using PDDSDK.Request;
using PDDSDK.Response;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 拼多多商品接口，以及需要在内置浏览器中登录或取Cookie的操作（宿主实现：APIPDDItem）
    /// </summary>
    public interface IAPIPDDItem
    {
        /// <summary>
        /// The goods, category, country, spec, picture and template calls from here through
        /// pddGoodsDetailGet all share the request-plus-shopId shape.
        /// </summary>
        GetGoodsResponse GetGoods(GetGoodsRequest request, int shopId);
        pddGoodsAddResponse pddGoodsAdd(pddGoodsAddRequest request, int shopId);
        pddGoodsCatsGetResponse pddGoodsCatsGet(pddGoodsCatsGetRequest request, int shopId);
        pddGoodsCountryGetResponse pddGoodsCountryGet(pddGoodsCountryGetRequest request, int shopId);
        pddGoodsPictureUploadResponse pddGoodsPictureUpload(pddGoodsPictureUploadRequest request, int shopId);
        pddGoodsSpecGetResponse pddGoodsSpecGet(pddGoodsSpecGetRequest request, int shopId);
        pddGoodsSpecIdGetResponse pddGoodsSpecIdGet(pddGoodsSpecIdGetRequest request, int shopId);
        pddLogisticsTemplateGetResponse pddLogisticsTemplateGet(pddLogisticsTemplateGetRequest request, int shopId);
        GoodsInformationGetResponse GoodsInformationGet(GoodsInformationGetRequest request, int shopId);
        GoodsRelationAddResponse GoodsRelationAdd(GoodsRelationAddRequest request, int shopId);
        mallInfoGetResponse mallInfoGet(mallInfoGetRequest request, int shopId);
        GoodsEditGoodsCommitResponse GoodsEditGoodsCommit(GoodsEditGoodsCommitRequest request, int shopId);
        pddGoodsMallTemplateGetResponse pddGoodsMallTemplateGet(pddGoodsMallTemplateGetRequest request, int shopId);
        pddGoodsAuthorizationCatsResponse pddGoodsAuthorizationCats(pddGoodsAuthorizationCatsRequest request, int shopId);
        pddGoodsDetailGetResponse pddGoodsDetailGet(pddGoodsDetailGetRequest request, int shopId);
        /// <summary>
        /// These string-returning members take neither an SDK request nor a shopId.
        /// </summary>
        string ShowCatchItemWebView(string url);
        /// <summary>
        /// ShowBuyerLoginWebView returns a second value through out pddUserId besides its string
        /// result, so callers must pass a variable for it.
        /// </summary>
        string ShowBuyerLoginWebView(out string pddUserId);
        string GetAntiContent(string url);
        string GetPictureTranslateCookie(string url);
        string GetPddPifaCookie(string url);
        string ShowTaobaoLoginWebView(string url, bool r);
        string GetALiAliance(string url);
    }
}
