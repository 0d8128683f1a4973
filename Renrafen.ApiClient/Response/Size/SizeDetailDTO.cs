/*
 * Holds a size detail row from SizeDetailListGetResponse, adding only Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Size
{
    /// <summary>
    /// 尺码明细
    /// </summary>
    public class SizeDetailDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
