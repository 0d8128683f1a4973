using System.Collections.Generic;

namespace PDDZHULISDK
{
    /// <summary>
    /// 店铺（mall）在售商品列表，分页
    /// </summary>
    public class GetItemListRequest
    {
        /// <summary>
        /// 店铺 mall_id
        /// </summary>
        public string shopId { get; set; }

        /// <summary>
        /// 买家账号 pdduid，可空
        /// </summary>
        public string pddUid { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }

        /// <summary>
        /// 总返回一个对象；Body 为原始返回，调用失败时为空
        /// </summary>
        public GetItemListResponse GetGoodList()
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms["mallId"] = shopId;
            // Passed as is even when null, since pddUid may be empty.
            parms["pddUid"] = pddUid;
            // Page and PageSize default to 0 and are sent as 0 when unset.
            parms["page"] = Page;
            parms["pageSize"] = PageSize;
            string body = ZhuliClient.Post("GetItemList", parms, null);
            GetItemListResponse response = JsonClassDic.JsonStringToEntity(body, typeof(GetItemListResponse)) as GetItemListResponse;
            if (response == null)
            {
                response = new GetItemListResponse();
            }
            response.Body = body;
            return response;
        }
    }

    public class GetItemListResponse
    {
        public string Body { get; set; }

        public ItemListInfo itemListInfo { get; set; }
    }

    /// <summary>
    /// The JSON is expected to nest the same name twice, as
    /// {"itemListInfo":{"itemListInfo":[{"goods_id":…}]}}.
    /// </summary>
    public class ItemListInfo
    {
        public List<item> itemListInfo { get; set; }
    }

    /// <summary>
    /// 列表中的一个商品
    /// </summary>
    public class item
    {
        public string goods_id { get; set; }
    }
}
