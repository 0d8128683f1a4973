using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.TopPicMove
{
    /// <summary>
    /// 提交图片搬家的返回
    /// </summary>
    public class SavePicUploadInfoResponse : BaseResponse
    {
        /// <summary>
        /// Pass this id to GetPicUploadInfo to read the state and new description.
        /// </summary>
        public int PicUploadId { get; set; }
    }
}
