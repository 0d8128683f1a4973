/*
 * Holds a size group row from SizeGroupListGetResponse, adding only Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Size
{
    /// <summary>
    /// 尺码组
    /// </summary>
    public class SizeGroupDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
