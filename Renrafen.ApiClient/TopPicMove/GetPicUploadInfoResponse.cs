using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.TopPicMove
{
    /// <summary>
    /// 图片搬家状态和搬家后的新描述
    /// </summary>
    public class GetPicUploadInfoResponse : BaseResponse
    {
        /// <summary>
        /// State comes back as a raw int, not an enum.
        /// </summary>
        public int State { get; set; }

        public string NewDesc { get; set; }
    }
}
