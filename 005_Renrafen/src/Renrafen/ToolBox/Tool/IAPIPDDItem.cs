namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 拼多多商品接口，以及需要在内置浏览器中登录或取Cookie的操作
    /// </summary>
    public interface IAPIPDDItem
    {
        string ShowCatchItemWebView(string url);
        string ShowBuyerLoginWebView(out string pddUserId);
        string GetAntiContent(string url);
        string GetPictureTranslateCookie(string url);
        string GetPddPifaCookie(string url);
        string ShowTaobaoLoginWebView(string url, bool r);
        string GetALiAliance(string url);
        PDDZHULISDK.Response.pddLogisticsTemplateGetResponse pddLogisticsTemplateGet(PDDZHULISDK.Request.pddLogisticsTemplateGetRequest request, int shopId);
        PDDZHULISDK.Response.pddGoodsCatsGetResponse pddGoodsCatsGet(PDDZHULISDK.Request.pddGoodsCatsGetRequest request, int shopId);
        PDDZHULISDK.Response.pddGoodsAuthorizationCatsResponse pddGoodsAuthorizationCats(PDDZHULISDK.Request.pddGoodsAuthorizationCatsRequest request, int shopId);
        PDDZHULISDK.Response.pddGoodsCountryGetResponse pddGoodsCountryGet(PDDZHULISDK.Request.pddGoodsCountryGetRequest request, int shopId);
    }
}
