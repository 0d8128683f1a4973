/*
 * Returns the tool's running use count after UpdateProductUseCountRequest records one use.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Upgrade
{
    /// <summary>
    /// 记使用次数的返回
    /// </summary>
    public class UpdateProductUseCountResponse : BaseResponse
    {
        public int UseCount { get; set; }
    }
}
