/*
 * Holds a size group type row from SizeGroupTypeListGetResponse, adding only Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Size
{
    /// <summary>
    /// 尺码组类型
    /// </summary>
    public class SizeGroupTypeDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
