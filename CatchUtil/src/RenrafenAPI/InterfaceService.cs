/*
 * Declares the EnumFun feature tags and the renrafenAPII contract for fetching product, shop,
 * description, translation, rate and Taote data as strings. EnumFun members have no explicit
 * values, so they run from 0 for pdd_sh to 12 for sdk in declaration order, and inserting a member
 * shifts every later value. Most calls pair their own arguments with an EnumFun tag and a shop id.
 */
using System.Linq;

namespace CatchUtil.RenrafenAPI
{
    /// <summary>
    /// 功能
    /// </summary>
    public enum EnumFun
    {
        /// <summary>
        /// 跟卖
        /// </summary>
        pdd_sh,
        /// <summary>
        /// 拼多多库存同步
        /// </summary>
        pdd_stock_sync,
        /// <summary>
        /// 拼多多视频
        /// </summary>
        pdd_stock_video,
        /// <summary>
        /// 虾皮
        /// </summary>
        shopee_sh,
        /// <summary>
        /// 阿里爬虫
        /// </summary>
        ali_sh,
        /// <summary>
        /// 京东
        /// </summary>
        jd_sh,
        /// <summary>
        /// 抖店
        /// </summary>
        dy_sh,
        /// <summary>
        /// 来赞多
        /// </summary>
        lazada_sh,
        /// <summary>
        /// 拼多多选品助手
        /// </summary>
        pdd_spyh,
        /// <summary>
        /// 拼多多速卖通
        /// </summary>
        pdd_kssh,
        /// <summary>
        /// 天猫
        /// </summary>
        thh_sh,
        /// <summary>
        /// 大象店铺采集
        /// </summary>
        dxd_sh,
        /// <summary>
        /// The shSdk.
        /// </summary>
        sdk,
    }

    /// <summary>
    /// Every member returns a string, so parsing the result is left to the caller.
    /// </summary>
    public interface renrafenAPII
    {
        /// <summary>
        /// These single-item lookups share one signature: an item id, the feature tag and the
        /// caller's shop id.
        /// </summary>
        string GetXiaoHongShuItem(string itemId, EnumFun fun, string shopId);
        string GetVipItem(string itemId, EnumFun fun, string shopId);
        string GetKaoLaItem(string itemId, EnumFun fun, string shopId);
        string GetVvicItem(string itemId, EnumFun fun, string shopId);
        string GetMoGuItem(string itemId, EnumFun fun, string shopId);
        string GetPddItem(string itemId, EnumFun fun, string shopId);
        string GetPddItemByMerge(string itemId, EnumFun fun, string shopId);
        string PddTaskAdd(string itemId, EnumFun fun, string shopId);
        string GetWeidianItem(string itemId, EnumFun fun, string shopId);
        string GetDouYinItem(string itemId, EnumFun fun, string shopId);
        string GetJDItem(string itemId, EnumFun fun, string shopId);
        /// <summary>
        /// Takes a shop URL and an integer page number for the shop's item listing.
        /// </summary>
        string GetTmallShopItem(string ShopUrl, int Page, EnumFun fun, string shopId);
        string GetTaoShopInfo(string shopUrl, EnumFun fun, string shopId);
        /// <summary>
        /// Pages through a shop's items, taking Ck, a shop type and a category id alongside the
        /// page number.
        /// </summary>
        string GetTaoShopItems(string taoShopId, string Ck, int Page, string ShopType, string catId, EnumFun fun, string shopId);
        /// <summary>
        /// Unlike the other calls, the two Ali shop calls take neither a feature tag nor a shop id.
        /// </summary>
        string GetAliShopItems(string memberId, int Page, string CatId);
        string GetAliShopCat(string memberId);
        string GetTaoDescV1(string itemId, EnumFun fun, string shopId);
        string GetTaoDescV2(string itemId, EnumFun fun, string shopId);
        string GetTaoDescV3(string itemId, EnumFun fun, string shopId);
        /// <summary>
        /// Here the final argument is named ToolshopId rather than shopId.
        /// </summary>
        string GetTaoShopCat(string taoShopId, EnumFun fun, string ToolshopId);
        string GetShopeeItem(string itemId, EnumFun fun, string shopId);
        /// <summary>
        /// Takes the source text, the source and target languages, and a platform name.
        /// </summary>
        string TranslateService(string srcText, string srcLanguage, string tgtLanguage, string platform, EnumFun fun, string shopId);
        string GetAliexpressItem(string url, EnumFun fun, string shopId);
        string GetToolRate(string from, string to, EnumFun fun, string shopId);
        /// <summary>
        /// The check call takes the same bId together with a code.
        /// </summary>
        string GetTaoteAuth(string bId, EnumFun fun, string shopId);
        string GetTaoteAuthCheck(string bId, string code, EnumFun fun, string shopId);
        /// <summary>
        /// Sort and price bounds arrive as strings, while page and pageSize are integers.
        /// </summary>
        string GetTaoteItemList(string taoteId, string sort, string cId, string price_start, string price_end, string q, int page, int pageSize, EnumFun fun, string shopId);
        string GetTaoteItem(string taoteId, string itemId, EnumFun fun, string shopId);
        string GetTaoteItemDesc(string taoteId, string itemId, EnumFun fun, string shopId);

    }
}
