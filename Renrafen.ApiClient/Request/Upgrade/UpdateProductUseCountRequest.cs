/*
 * Records one use of the tool named by ToolCode for the user identified by Sequence;
 * UpdateProductUseCountResponse.UseCount carries the running total.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Upgrade;

namespace Renrafen.ApiClient.Request.Upgrade
{
    /// <summary>
    /// 记一次工具使用，返回工具的累计使用次数
    /// </summary>
    public class UpdateProductUseCountRequest : BaseRequest<UpdateProductUseCountResponse>
    {
        public UpdateProductUseCountRequest(string domain)
            : base(domain)
        {
        }

        public string Sequence { get; set; }

        public string ToolCode { get; set; }
    }
}
