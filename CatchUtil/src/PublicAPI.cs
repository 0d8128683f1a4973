/*
 * Wraps each remote lookup reached through APIInterFace in a static method. The lookups cover
 * marketplace item details, shop item lists and categories, description text, translation,
 * exchange rates and the Taote authorization calls. Each method sends the request, parses the JSON
 * reply with Newtonsoft.Json into a typed response and decides whether the call succeeded. Most
 * methods make one attempt, retry a fixed number of times with Thread.Sleep between attempts while
 * the reply is null or has a non-zero code, and return null unless the last reply has code 0 and
 * non-null data. GetPDDItem instead steps through the merged endpoint, a task submission and the
 * plain endpoint, while the Taote check, item, description and list methods make one call and
 * return whatever was parsed. No state is shared between calls, the interface object is fetched
 * again for every attempt, and every wait blocks the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using CatchUtil.Entity;
using CatchUtil.RenrafenAPI;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CatchUtil
{
    /// <summary>
    /// 公共API
    /// </summary>
    public class PublicAPI
    {
        #region 卡拉接口
        /// <summary>
        /// 获取卡拉数据营销数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fun"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenApiResponse GetKaoLaItemByAssembly(string id, EnumFun fun, string shopId)
        {
            // The first attempt sits outside the loop, so with the six retries below a failing
            // lookup makes at most seven calls and sleeps 6 × 2 s = 12 s before returning.
            // Malformed JSON makes DeserializeObject throw, and nothing in this method catches it,
            // so that exception ends the retries and reaches the caller.
            string response = APIInterFace.GetInfterFace().GetKaoLaItem(id, fun, shopId);
            RenrafenApiResponse result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
            // Only a non-zero code or an empty reply triggers a retry. A reply with code 0 but no data is not
            // retried; it drops straight through to the null return below.
            if (result == null || result.code != 0)  //获取数据失败，重复获取6次
            {
                // Each pass sleeps before it calls, so the wait always falls between two attempts
                // and never after the last one. result is overwritten on every pass, so only the
                // latest reply decides the outcome.
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetKaoLaItem(id, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // All three conditions must hold to succeed: a parsed reply, code 0 and non-null data.
            // Otherwise the caller gets null and never sees the failing code, so a server error
            // and an empty answer look the same to it.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            // The whole response object is returned, not just its data, so callers read data from
            // it themselves and can rely on it being non-null.
            return result;
        }
        #endregion

        #region 唯品会详情
        /// <summary>
        /// 获取唯品会数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fun"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenApiResponse GetVipItemByAssembly(string id, EnumFun fun, string shopId)
        {
            // Same attempt-then-retry sequence as GetKaoLaItemByAssembly, aimed at GetVipItem: at
            // most seven calls and 12 s of sleeping, with the same arguments sent every time.
            string response = APIInterFace.GetInfterFace().GetVipItem(id, fun, shopId);
            RenrafenApiResponse result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取次数
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetVipItem(id, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // A reply with code 0 but null data ends the retry loop early and still yields null
            // here.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 小红书
        /// <summary>
        /// 获取小红书详情
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fun"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenApiResponse GetXiaoHongShuItemByAssembly(string id, EnumFun fun, string shopId)
        {
            // Same sequence against GetXiaoHongShuItem: one call, up to six retries 2 s apart
            // while the reply is unparsed or has a non-zero code.
            string response = APIInterFace.GetInfterFace().GetXiaoHongShuItem(id, fun, shopId);
            RenrafenApiResponse result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取次数
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetXiaoHongShuItem(id, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Null covers every failure, including a successful code with no data.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 微批
        /// <summary>
        /// //获取唯批单品数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fun"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenApiResponse GetVvicItemByAssembly(string id, EnumFun fun, string shopId)
        {
            // Same sequence against GetVvicItem; the id, fun and key are passed unchanged on each
            // of the up to seven calls.
            string response = APIInterFace.GetInfterFace().GetVvicItem(id, fun, shopId);
            RenrafenApiResponse result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取次数
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetVvicItem(id, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Only a reply with code 0 and data set reaches the caller.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 蘑菇街
        /// <summary>
        /// 获取蘑菇街数据详情
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fun"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenApiResponse GetMoguItemByAssembly(string id, EnumFun fun, string shopId)
        {
            // Same sequence against GetMoGuItem, up to seven calls with 2 s waits between them.
            string response = APIInterFace.GetInfterFace().GetMoGuItem(id, fun, shopId);
            RenrafenApiResponse result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取次数
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetMoGuItem(id, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Null for any failed, unparsed or empty-data reply.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 拼多多详情
        /// <summary>
        /// 获取拼多多数据_优化代码版(通用)
        /// </summary>
        /// <param name="goodId">拼多多id</param>
        /// <param name="fun"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete(@"此方法已不再维护，请调用GetPDDItem")]
        public static PDDResponse GetPddItemByAssembly(string goodId, EnumFun fun, string shopId)
        {
            // One attempt only, with no retry and no check of code or data. A parsed failure reply
            // is returned as it is, and only an absent or empty reply gives null.
            PDDResponse result = null;
            string response = APIInterFace.GetInfterFace().GetPddItem(goodId, fun, shopId);
            // A null or empty reply is never parsed, so result stays null.
            if (!string.IsNullOrEmpty(response))
            {
                result = JsonConvert.DeserializeObject<PDDResponse>(response);
            }
            return result;
        }

        /// <summary>
        /// 获取拼多多数据_优化代码版(合并接口)
        /// </summary>
        /// <param name="goodId">拼多多id</param>
        /// <param name="fun"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete(@"此方法已不再维护，请调用GetPDDItem")]
        public static PDDResponse GetPddItemRenrafenByAssembly(string goodId, EnumFun fun, string shopId)
        {
            // Same single attempt as GetPddItemByAssembly but against GetPddItemByMerge; code and
            // data are not checked.
            PDDResponse result = null;
            string response = APIInterFace.GetInfterFace().GetPddItemByMerge(goodId, fun, shopId);
            if (!string.IsNullOrEmpty(response))
            {
                // Whatever parses is returned, even with a non-zero code.
                result = JsonConvert.DeserializeObject<PDDResponse>(response);
            }
            return result;
        }

        /// <summary>
        /// 采集拼多多数据
        /// </summary>
        /// <param name="goodId">拼多多商品id</param>
        /// <param name="fun"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PDDResponse GetPDDItem(string goodId, EnumFun fun, string shopId)
        {
            // Tries up to three stages in order, stopping at the first reply with code 0 and
            // non-null data: polls of the merged endpoint, then a task submission followed by more
            // merged polls, then polls of the plain endpoint.
            PDDResponse result = null;
            // i is declared once and reused as the counter of all three polling loops.
            int i;
            // Stage one makes up to ten calls to GetPddItemByMerge.
            for (i = 0; i < 10; i++)
            {
                string response = APIInterFace.GetInfterFace().GetPddItemByMerge(goodId, fun, shopId);
                if (!string.IsNullOrEmpty(response))
                {
                    // The quota phrase is looked for in the raw text before parsing. Once it is
                    // seen in any stage, the method returns null at once and makes no further
                    // calls.
                    if (response.Contains("服务授权的次数不足"))
                    {
                        return null;
                    }
                    result = JsonConvert.DeserializeObject<PDDResponse>(response);
                    // Success needs both code 0 and non-null data, so a code-0 reply without data
                    // keeps the polling going, unlike the loop exit in the retry-only methods.
                    if (result != null && result.code == 0 && result.data != null)
                    {
                        return result;
                    }
                }
                // The sleep also follows an empty reply and the tenth failed poll, so stage one
                // costs up to 10 calls and 20 s.
                Thread.Sleep(2000);
            }
            //主动采集
            String taskResponse = APIInterFace.GetInfterFace().PddTaskAdd(goodId, fun, shopId);
            // A task is submitted through PddTaskAdd only after stage one produced no data. Its
            // reply is parsed as the base response, and only its code is looked at.
            if (!String.IsNullOrEmpty(taskResponse))
            {
                RenrafenAPIBaseResponse apiResult = JsonConvert.DeserializeObject<RenrafenAPIBaseResponse>(taskResponse);
                // An empty, unparsed or non-zero-code submission reply skips stage two entirely
                // and leads straight to the plain endpoint.
                if (apiResult != null && apiResult.code == 0)
                {
                    string response;
                    // Stage two repeats stage one's polling once the task was accepted: up to ten
                    // more merged calls with 2 s after each failure.
                    for (i = 0; i < 10; i++)
                    {
                        response = APIInterFace.GetInfterFace().GetPddItemByMerge(goodId, fun, shopId);
                        if (!string.IsNullOrEmpty(response))
                        {
                            if (response.Contains("服务授权的次数不足"))
                            {
                                return null;
                            }
                            result = JsonConvert.DeserializeObject<PDDResponse>(response);
                            if (result != null && result.code == 0 && result.data != null)
                            {
                                return result;
                            }
                        }
                        Thread.Sleep(2000);
                    }
                }
            }

            //查询原版
            for (i = 0; i < 5; i++)
            {
                string response = APIInterFace.GetInfterFace().GetPddItem(goodId, fun, shopId);
                if (!string.IsNullOrEmpty(response))
                {
                    if (response.Contains("服务授权的次数不足"))
                    {
                        return null;
                    }
                    result = JsonConvert.DeserializeObject<PDDResponse>(response);
                    if (result != null && result.code == 0 && result.data != null)
                    {
                        return result;
                    }
                }
                Thread.Sleep(2000);
            }
            // Reached only when no stage succeeded. Unlike the retry-only methods, this returns
            // the last reply that was parsed in any stage, which can be non-null with a non-zero
            // code or null data. It is null only if nothing was ever parsed or the last parse gave
            // null.
            return result;
        }
        #endregion

        #region 微店
        /// <summary>
        /// 获取微店详情
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fun"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenApiResponse GetWeidianItemByAssembly(string id, EnumFun fun, string shopId)
        {
            // Same sequence against GetWeidianItem: one call, up to six retries 2 s apart.
            string response = APIInterFace.GetInfterFace().GetWeidianItem(id, fun, shopId);
            RenrafenApiResponse result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取次数
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetWeidianItem(id, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Failure of any kind is reported only as null.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 抖音详情
        /// <summary>
        /// 获取抖音详情
        /// </summary>
        /// <param name="id"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenApiResponse GetDouYinItemByAssembly(string id, EnumFun fun, string shopId)
        {
            // Same sequence against GetDouYinItem, up to seven calls and 12 s of sleeping.
            string response = APIInterFace.GetInfterFace().GetDouYinItem(id, fun, shopId);
            RenrafenApiResponse result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取次数
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetDouYinItem(id, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Null unless code is 0 and data is present.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 京东详情
        /// <summary>
        /// 获取京东地区库存详情
        /// </summary>
        /// <param name="id"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenApiResponse GetJDItemByAssembly(string id, EnumFun fun, string shopId)
        {
            // Same sequence against GetJDItem, up to seven calls with 2 s waits.
            string response = APIInterFace.GetInfterFace().GetJDItem(id, fun, shopId);
            RenrafenApiResponse result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取次数
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetJDItem(id, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenApiResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // The caller gets either a complete reply or null.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 天猫店铺商品列表
        /// <summary>
        /// 获取天猫店铺商品列表
        /// </summary>
        /// <param name="shopUrl">页面地址</param>
        /// <param name="Page">页数</param>
        /// <param name="fun"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenAPIShopItemsResponse GetTmallShopItemByAssembly(string shopUrl, int Page, EnumFun fun, string shopId)
        {
            // Page is sent unchanged on every retry, so all attempts ask for the same page of the
            // shop list. The reply is parsed into the shop item list type.
            string response = APIInterFace.GetInfterFace().GetTmallShopItem(shopUrl, Page, fun, shopId);
            RenrafenAPIShopItemsResponse result = JsonConvert.DeserializeObject<RenrafenAPIShopItemsResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取6次
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetTmallShopItem(shopUrl, Page, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPIShopItemsResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // A page whose reply has code 0 but null data gives null, just like a failed call.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 淘宝/天猫店铺商品列表
        /// <summary>
        /// 获取淘宝/天猫店铺商品列表
        /// </summary>
        /// <param name="taoShopId">淘宝/天猫店铺ID</param>
        /// <param name="Page">页数</param>
        /// <param name="ShopType">淘宝/天猫店标识</param>
        /// <param name="catId">类目id</param>
        /// <param name="fun"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenAPIShopItemsResponse GetTaoShopItemsByAssembly(string taoShopId, string Ck, int Page, string ShopType, string catId, EnumFun fun, string shopId)
        {
            // Every argument, including Ck, ShopType and catId, is forwarded as received on each
            // of the up to seven calls; nothing is checked here.
            string response = APIInterFace.GetInfterFace().GetTaoShopItems(taoShopId, Ck, Page, ShopType, catId, fun, shopId);
            RenrafenAPIShopItemsResponse result = JsonConvert.DeserializeObject<RenrafenAPIShopItemsResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取6次
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetTaoShopItems(taoShopId, Ck, Page, ShopType, catId, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPIShopItemsResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Same success rule as the other list lookups.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 淘宝/天猫店铺详情
        /// <summary>
        /// 获取淘宝店铺详情
        /// </summary>
        /// <param name="shpUrl">淘宝店铺名称</param>
        /// <param name="fun"></param>
        /// <param name="shopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenAPITaoShopResponse GetGetTaoShopInfoByAssembly(string shpUrl, EnumFun fun, string shopId)
        {
            // Same retry sequence against GetTaoShopInfo, parsed into the shop detail response
            // type.
            string response = APIInterFace.GetInfterFace().GetTaoShopInfo(shpUrl, fun, shopId);
            RenrafenAPITaoShopResponse result = JsonConvert.DeserializeObject<RenrafenAPITaoShopResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取6次
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetTaoShopInfo(shpUrl, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPITaoShopResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Null for any failed or data-less reply.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 获取阿里店铺产品列表
        /// </summary>
        /// <param name="memberId">阿里巴巴店铺的memberId</param>
        /// <param name="page">页数</param>
        /// <param name="catId">类目ID</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenAPIShopItemsResponse GetAliShopInfoByAssembly(string memberId, int page, string catId)
        {
            // Unlike most lookups this one takes no fun or key argument, only the member id, page
            // and category. The retry rule is the same six retries 2 s apart.
            string response = APIInterFace.GetInfterFace().GetAliShopItems(memberId, page, catId);
            RenrafenAPIShopItemsResponse result = JsonConvert.DeserializeObject<RenrafenAPIShopItemsResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取6次
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetAliShopItems(memberId, page, catId);
                    result = JsonConvert.DeserializeObject<RenrafenAPIShopItemsResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Null unless a reply with code 0 and data arrived.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        /// <summary>
        /// 获取阿里巴巴商铺类目
        /// </summary>
        /// <param name="memberId">阿里巴巴店铺的memberId</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenAPIShopCatResponse GetAliShopCatByAssembly(string memberId)
        {
            // Category lookup by member id alone, with the same six-retry rule and no fun or key
            // argument.
            string response = APIInterFace.GetInfterFace().GetAliShopCat(memberId);
            RenrafenAPIShopCatResponse result = JsonConvert.DeserializeObject<RenrafenAPIShopCatResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取6次
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetAliShopCat(memberId);
                    result = JsonConvert.DeserializeObject<RenrafenAPIShopCatResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Same success test as the item list lookup.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #region 淘宝/天猫详情描述
        //旧接口
        /// <summary>
        /// 获取淘宝描述信息（图文集合旧方法）/旧接口不推荐使用
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="fun"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetTaoDescV1ByAssembly(string itemId, EnumFun fun, string shopId)
        {
            // Same six-retry sequence against GetTaoDescV1, but the result is unwrapped below.
            string response = APIInterFace.GetInfterFace().GetTaoDescV1(itemId, fun, shopId);
            RenrafenAPITaoDescV1Reponse result = JsonConvert.DeserializeObject<RenrafenAPITaoDescV1Reponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取6次
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetTaoDescV1(itemId, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPITaoDescV1Reponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // A non-null but empty data list still counts as success.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            // Only the data list is returned, so callers lose code and message. A null return is
            // the only sign of failure.
            return result.data;
        }

        //新接口
        /// <summary>
        /// 获取淘宝描述信息（单图/文）新方法/最新方法
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="fun"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTaoDescV2ByAssembly(string itemId, EnumFun fun, string shopId)
        {
            // Same six-retry sequence against GetTaoDescV2. The parsed data is then turned into
            // one HTML string.
            string response = APIInterFace.GetInfterFace().GetTaoDescV2(itemId, fun, shopId);
            RenrafenAPITaoDescV2Reponse result = JsonConvert.DeserializeObject<RenrafenAPITaoDescV2Reponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取6次
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetTaoDescV2(itemId, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPITaoDescV2Reponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            // The image list wins over the text. For example, descImages ["a.jpg","b.jpg"] yields
            // <img src="a.jpg"/><img src="b.jpg"/> in list order, and descTxt is ignored even when
            // set.
            if (result.data.descImages != null && result.data.descImages.Count > 0) //优先返回多图
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (string imgSrc in result.data.descImages)
                {
                    // Each URL is placed between the quotes as received.
                    sb.Append("<img src=\"" + imgSrc + "\"/>");
                }
                return sb.ToString();
            }
            else if (!string.IsNullOrEmpty(result.data.descTxt)) //单图返回详情文本
            {
                // The text is used only when the image list is null or empty; both cases are
                // treated the same.
                string htmlResult = result.data.descTxt;
                if (htmlResult.Contains("https://"))
                {
                    //移除表情图片链接后面带的http://g.alicdn.com/sd/kisdance/0.1.19/assets/images/kisdance.png
                    htmlResult = System.Text.RegularExpressions.Regex.Replace(htmlResult, ("\\<img src\\=\"https\\:\\/\\/[-A-Za-z0-9\\+&@#/%?=~_|!:,.;]+[-A-Za-z0-9\\+&@#/%=~_|]\" data-lazy-load\\=\"true\" data-ks-lazyload\\=\"http://g.alicdn.com/sd/kisdance/0.1.19/assets/images/kisdance.png\""), "");
                    //移除图片后面添加的amp字样
                    htmlResult = System.Text.RegularExpressions.Regex.Replace(htmlResult, ("amp\\;"), "");
                }
                // The "amp;" removal applies to the whole text, not just image links.
                return htmlResult;
            }
            else//详情数据为空
            {
                // Null when the reply succeeded but holds neither images nor text.
                return null;
            }
        }

        /// <summary>
        /// 获取淘宝详情数据（单图/闭环数据）/最新方法
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="fun"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTaoDescV3ByAssembly(string itemId, EnumFun fun, string shopId)
        {
            // The GetTaoDescV3 reply is parsed into the same response type as V2, so it is read
            // through the same descImages and descTxt fields.
            string response = APIInterFace.GetInfterFace().GetTaoDescV3(itemId, fun, shopId);
            RenrafenAPITaoDescV2Reponse result = JsonConvert.DeserializeObject<RenrafenAPITaoDescV2Reponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取6次
            {
                for (int i = 0; i < 6; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetTaoDescV3(itemId, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPITaoDescV2Reponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            // Images again take precedence and are joined into img tags in list order.
            if (result.data.descImages != null && result.data.descImages.Count > 0) //优先返回多图
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (string imgSrc in result.data.descImages)
                {
                    sb.Append("<img src=\"" + imgSrc + "\"/>");
                }
                return sb.ToString();
            }
            else if (!string.IsNullOrEmpty(result.data.descTxt)) //单图返回详情文本
            {
                // Unlike V2, the text is returned exactly as received, without the placeholder and
                // "amp;" clean-up.
                return result.data.descTxt;
            }
            else//详情数据为空
            {
                // Null when neither images nor text came back.
                return null;
            }
        }
        #endregion

        #region 获取淘宝/天猫店铺首页分类信息
        /// <summary>
        /// 获取淘宝/天猫店铺首页分类信息
        /// </summary>
        /// <param name="taoShopId">淘宝/天猫店铺ID</param>
        /// <param name="fun"></param>
        /// <param name="ToolshopId">key</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenAPITaoShopCatResponse GetTaoShopCatBAssembly(string taoShopId, EnumFun fun, string ToolshopId)
        {
            // Uses a longer retry budget: ten retries 2 s apart, so up to eleven calls and 20 s of
            // sleeping.
            string response = APIInterFace.GetInfterFace().GetTaoShopCat(taoShopId, fun, ToolshopId);
            RenrafenAPITaoShopCatResponse result = JsonConvert.DeserializeObject<RenrafenAPITaoShopCatResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取10次
            {
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetTaoShopCat(taoShopId, fun, ToolshopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPITaoShopCatResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Null for any failure or missing data.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 获取Shopee商品详情
        /// <summary>
        /// Fetches an item by URL through GetShopeeItem with the ten-retry budget: at most eleven
        /// calls and 20 s of waiting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenAPIShopeeResponse GetShopeeByAssembly(string itemUrl, EnumFun fun, string ToolshopId)
        {
            string response = APIInterFace.GetInfterFace().GetShopeeItem(itemUrl, fun, ToolshopId);
            RenrafenAPIShopeeResponse result = JsonConvert.DeserializeObject<RenrafenAPIShopeeResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取10次
            {
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetShopeeItem(itemUrl, fun, ToolshopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPIShopeeResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Null unless code is 0 and data is present.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 翻译服务
        /// <summary>
        /// Sends the same text, languages and platform on every attempt, with up to ten retries 2 s
        /// apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenAPITranslateServiceResponse GetTranslateServiceByAssembly(string srcText, String srcLanguage, string tgtLanguage, string platform, EnumFun fun, string ToolshopId)
        {
            string response = APIInterFace.GetInfterFace().TranslateService(srcText, srcLanguage, tgtLanguage, platform, fun, ToolshopId);
            RenrafenAPITranslateServiceResponse result = JsonConvert.DeserializeObject<RenrafenAPITranslateServiceResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取10次
            {
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().TranslateService(srcText, srcLanguage, tgtLanguage, platform, fun, ToolshopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPITranslateServiceResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // A failed translation is reported only as null, with no error code passed on.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 获取全球速卖通(Aliexpress)商品详情
        /// <summary>
        /// 获取全球速卖通(Aliexpress)商品详情
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fun"></param>
        /// <param name="ToolshopId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenAPIAliexpressItemV2Response GetAliexpressByAssembly(string url, EnumFun fun, string ToolshopId)
        {
            // Looks up the item by URL through GetAliexpressItem, with up to eleven calls and 20 s
            // of sleeping.
            string response = APIInterFace.GetInfterFace().GetAliexpressItem(url, fun, ToolshopId);
            RenrafenAPIAliexpressItemV2Response result = JsonConvert.DeserializeObject<RenrafenAPIAliexpressItemV2Response>(response);

            if (result == null || result.code != 0)  //获取数据失败，重复获取10次
            {
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetAliexpressItem(url, fun, ToolshopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPIAliexpressItemV2Response>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Same three-part success test as the other lookups.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 获取汇率
        /// <summary>
        /// Asks for the rate from From to To, with the ten-retry budget.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RenrafenAPIToolRateV1Response GetToolRateByAssembly(string From, string To, EnumFun fun, string ToolshopId)
        {
            string response = APIInterFace.GetInfterFace().GetToolRate(From, To, fun, ToolshopId);
            RenrafenAPIToolRateV1Response result = JsonConvert.DeserializeObject<RenrafenAPIToolRateV1Response>(response);

            if (result == null || result.code != 0)  //获取数据失败，重复获取10次
            {
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(2000);
                    response = APIInterFace.GetInfterFace().GetToolRate(From, To, fun, ToolshopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPIToolRateV1Response>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Null unless a rate reply with code 0 and data arrived.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 淘特授权
        /// <summary>
        /// 获取淘特授权
        /// </summary>
        /// <param name="bId"></param>
        /// <param name="fun"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RenrafenAPITaoteAuthResponse GetTaoteAuthByAssembly(string bId, EnumFun fun, string shopId)
        {
            // Uses the shortest budget: three retries 1 s apart, so at most four calls and 3 s of
            // sleeping. Being internal, it can be called only from this assembly.
            string response = APIInterFace.GetInfterFace().GetTaoteAuth(bId, fun, shopId);
            RenrafenAPITaoteAuthResponse result = JsonConvert.DeserializeObject<RenrafenAPITaoteAuthResponse>(response);
            if (result == null || result.code != 0)  //获取数据失败，重复获取3次
            {
                for (int i = 0; i < 3; i++)
                {
                    Thread.Sleep(1000);
                    response = APIInterFace.GetInfterFace().GetTaoteAuth(bId, fun, shopId);
                    result = JsonConvert.DeserializeObject<RenrafenAPITaoteAuthResponse>(response);
                    if (result != null && result.code == 0)
                    {
                        break;
                    }
                }
            }
            // Null for any failed or empty reply.
            if (result == null || (result.code != 0) || (result.data == null))
            {
                return null;
            }
            return result;
        }
        #endregion

        #region 淘特授权检测

        /// <summary>
        /// 检测淘特授权
        /// </summary>
        /// <param name="bId"></param>
        /// <param name="code"></param>
        /// <param name="fun"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RenrafenAPITaoteAuthCheckResponse GetTaoteAuthCheckByAssembly(string bId, string code, EnumFun fun, string shopId)
        {
            // One call, with no retry and no code or data check. The parsed reply, possibly null
            // or carrying a failure code, goes straight back, so the caller must test code itself.
            string response = APIInterFace.GetInfterFace().GetTaoteAuthCheck(bId, code, fun, shopId);
            RenrafenAPITaoteAuthCheckResponse result = JsonConvert.DeserializeObject<RenrafenAPITaoteAuthCheckResponse>(response);
            return result;
        }
        #endregion


        #region 5.3 获取淘特商品信息、库存
        /// <summary>
        /// 获取淘特商品详情
        /// </summary>
        /// <param name="taoteId">淘特授权店铺id</param>
        /// <param name="itemId">商品id</param>
        /// <param name="fun">服务函数</param>
        /// <param name="shopId">店铺ShopId</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TaoResponse GetTaoteItemByAssembly(string taoteId, string itemId, EnumFun fun, string shopId)
        {
            // Single call with no retry. The reply is parsed as TaoResponse and returned without
            // any success check.
            string response = APIInterFace.GetInfterFace().GetTaoteItem(taoteId, itemId, fun, shopId);
            TaoResponse result = JsonConvert.DeserializeObject<TaoResponse>(response);
            return result;
        }
        #endregion

        #region 获取淘特授权商品详情描述
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RenrafenAPITaoteItemDescResponse GetTaoteItemDescByAssembly(string taoteId, string itemId, EnumFun fun, string shopId)
        {
            // Single call with no retry or success check; the description reply is returned as
            // parsed.
            string response = APIInterFace.GetInfterFace().GetTaoteItemDesc(taoteId, itemId, fun, shopId);
            RenrafenAPITaoteItemDescResponse result = JsonConvert.DeserializeObject<RenrafenAPITaoteItemDescResponse>(response);
            return result;
        }

        #endregion

        #region 批量获取淘特授权商品
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RenrafenAPITaoteItemListResponse GetTaoteItemListByAssembly(string taoteId, string sort,string cId, string price_start, string price_end, string q,int page, int pageSize, EnumFun fun, string shopId)
        {
            // Single call with paging and filter values passed straight through, with no check of
            // page or pageSize. The parsed list reply is returned whatever its code.
            string response = APIInterFace.GetInfterFace().GetTaoteItemList(taoteId, sort,cId, price_start, price_end, q, page, pageSize, fun, shopId);
            RenrafenAPITaoteItemListResponse result = JsonConvert.DeserializeObject<RenrafenAPITaoteItemListResponse>(response);
            return result;
        }


        #endregion






    }
}
