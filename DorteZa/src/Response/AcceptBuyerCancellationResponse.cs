/*
 * Reply to accepting a buyer cancellation, adding modified_time as a long that stays 0 when
 * absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorteZa.Response
{
    /// <summary>
    /// 接受买家取消返回
    /// </summary>
    public class AcceptBuyerCancellationResponse : ShopeeResponse
    {
        [JsonProperty("modified_time")]
        public long modified_time { get; set; }
    }
}
