using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Service
{
    /// <summary>
    /// 用户订购服务的返回；未订购时 ErrorCode 为 "1006"
    /// </summary>
    public class GetUserServiceResponse : BaseResponse
    {
        /// <summary>
        /// 订购的版本名称
        /// </summary>
        public string LimitsName { get; set; }

        public string ExpiryDate { get; set; }

        public string VersionNum { get; set; }
    }
}
