using System.Collections.Generic;
using Newtonsoft.Json;
using PDDSDK.Response;

namespace PDDZHULISDK.Response
{
    /// <summary>
    /// pdd.goods.cats.get 的响应
    /// </summary>
    public class pddGoodsCatsGetResponse : PDDResponse
    {
        [JsonProperty("goods_cats_get_response")]
        public SortListResult Response { get; set; }
    }

    /// <summary>
    /// 类目列表
    /// </summary>
    public class SortListResult
    {
        [JsonProperty("goods_cats_list")]
        public List<Sort> SortList { get; set; }
    }
}
