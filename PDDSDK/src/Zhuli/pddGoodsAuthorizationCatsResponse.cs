using Newtonsoft.Json;
using PDDSDK.Response;

namespace PDDZHULISDK.Response
{
    /// <summary>
    /// pdd.goods.authorization.cats 的响应
    /// </summary>
    public class pddGoodsAuthorizationCatsResponse : PDDResponse
    {
        [JsonProperty("goods_auth_cats_get_response")]
        public SortListResult Response { get; set; }
    }
}
