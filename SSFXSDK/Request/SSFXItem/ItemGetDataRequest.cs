/*
 * A typed request whose generic argument ties it to ItemGetDataResponse; its public properties
 * AliUser, Itemkey and ToolCode carry the call's values.
 */
using SSFXSDK.Client;
using SSFXSDK.Response.SSFXItem;

namespace SSFXSDK.Request.SSFXItem
{
    /// <summary>
    /// 通过授权的1688账号取商品数据
    /// </summary>
    public class ItemGetDataRequest : ISSFXRequest<ItemGetDataResponse>
    {
        /// <summary>
        /// 已授权的阿里旺旺昵称
        /// </summary>
        public string AliUser { get; set; }

        /// <summary>
        /// 1688商品编号
        /// </summary>
        public long Itemkey { get; set; }

        public string ToolCode { get; set; }
    }
}
