/*
 * Asks for the tool catalogue entries changed after StartTime for the user identified by Sequence;
 * the reply type comes from the Upgrade namespace.
 */
using System;
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Upgrade;

namespace Renrafen.ApiClient.Request.Upgrade
{
    /// <summary>
    /// 取 StartTime 之后变更的工具目录
    /// </summary>
    public class GetToolProductRequest : BaseRequest<GetToolProductResponse>
    {
        public GetToolProductRequest(string domain)
            : base(domain)
        {
        }

        public string Sequence { get; set; }

        /// <summary>
        /// This is the lower time bound of the query.
        /// </summary>
        public DateTime StartTime { get; set; }
    }
}
