/*
 * Maps the refund-increment query reply. The outer object holds refund_increment_get_response and
 * the raw reply text. The inner object carries total_count and a refund_list of RefundIncrement
 * entries.
 */
using PDDSDK.Response;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PDDSDK.Util;
using System.Security.Cryptography;

namespace PDDSDK.Response
{
    public class RefundListIncrementGetResponse : PDDResponse
    {
        private RefundIncrementGetResponse refundIncrementGetResponse;
        /// <summary>
        /// 退款增量查询结果
        /// </summary>
        [Newtonsoft.Json.JsonProperty("refund_increment_get_response")]
        public RefundIncrementGetResponse RefundIncrementGetResponse
        {
            get { return this.refundIncrementGetResponse; }
            set { this.refundIncrementGetResponse = value; }
        }


        private string body;
        public string Body
        {
            get { return this.body; }
            set { this.body = value; }
        }
    }
    public class RefundIncrementGetResponse
    {
        /// <summary>
        /// An absent total_count leaves 0, since an int cannot be null.
        /// </summary>
        private int total_count;
        [Newtonsoft.Json.JsonProperty("total_count")]
        public int TotalCount
        {
            get { return this.total_count; }
            set { this.total_count = value; }
        }
        /// <summary>
        /// Null when refund_list is absent from the reply.
        /// </summary>
        private IList<RefundIncrement> rfindlist;
        [Newtonsoft.Json.JsonProperty("refund_list")]
        public IList<RefundIncrement> RefundList
        {
            get { return this.rfindlist; }
            set { this.rfindlist = value; }
        }
    }
}
