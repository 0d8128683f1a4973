using Newtonsoft.Json;

namespace CatchUtil.TaoteUnit.Response
{
    /// <summary>
    /// Reply to a QR code request, with the code details in data.
    /// </summary>
    public class GetQrCodeResponse : BaseResponse
    {
        public GetQrCodeData data { get; set; }
    }

    /// <summary>
    /// Temporary code plus the address of the group bot's QR code image.
    /// </summary>
    public class GetQrCodeData
    {
        /// <summary>
        /// 临时code
        /// </summary>
        public string tempCode { get; set; }
        /// <summary>
        /// 临时code过期时间 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string tempCodeExpireTime { get; set; }

        /// <summary>
        /// 社群机器人二维码地址
        /// </summary>
        public string qrCodeUrl { get; set; }
    }
}
