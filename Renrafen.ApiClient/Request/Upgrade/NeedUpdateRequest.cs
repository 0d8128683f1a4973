/*
 * Sends a tool code and the version in use, so that NeedUpdateResponse can report whether a newer
 * version exists.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Upgrade;

namespace Renrafen.ApiClient.Request.Upgrade
{
    /// <summary>
    /// 检查工具是否有新版本
    /// </summary>
    public class NeedUpdateRequest : BaseRequest<NeedUpdateResponse>
    {
        public NeedUpdateRequest(string domain)
            : base(domain)
        {
        }

        public string ToolCode { get; set; }

        public string CurVersion { get; set; }
    }
}
