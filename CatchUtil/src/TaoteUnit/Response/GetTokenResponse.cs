/*
 * Shapes a token response: GetTokenResponse inherits from BaseResponse and adds a GetTokenData
 * payload that holds token values and store identity.
 */
namespace CatchUtil.TaoteUnit.Response
{
    public class GetTokenResponse : BaseResponse
    {
        public GetTokenData data
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Both expiry times are strings rather than dates, so any comparison needs parsing first;
    /// shopId is the only numeric field.
    /// </summary>
    public class GetTokenData
    {

        /// <summary>
        /// 获取扫码信息链接
        /// </summary>
        public string GetQrCodeData { get; set; }

        /// <summary>
        /// accessToken过期时间
        /// </summary>
        public string accessTokenExpireTime { get; set; }

        /// <summary>
        /// 刷新token
        /// </summary>
        public string refreshToken { get; set; }
        /// <summary>
        /// 刷新token过期时间
        /// </summary>
        public string refreshTokenExpireTime { get; set; }

        public string taoteId { get; set; }

        /// <summary>
        /// 商家的店铺id
        /// </summary>
        public long shopId { get; set; }
    }
}
