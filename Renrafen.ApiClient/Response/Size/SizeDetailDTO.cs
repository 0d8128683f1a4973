using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Size
{
    /// <summary>
    /// 尺码明细
    /// </summary>
    public class SizeDetailDTO : BaseDTO
    {
        public int Groupid { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
