using CatchUtil.TaoteUnit.Response;

namespace CatchUtil.TaoteUnit.Request
{
   /// <summary>
   /// Token request whose response type is fixed as GetTokenResponse by the generic interface.
   /// </summary>
   public class GetTokenRequest: IRequestBase<GetTokenResponse>
    {
        /// <summary>
        /// The returned API name selects the remote method, so changing the string changes which
        /// call is made.
        /// </summary>
        public string GetAPIName()
        {
            return "taobao.token.create";
        }

        /// <summary>
        /// 淘宝APPkey
        /// </summary>
        public string bId { get; set; }
        /// <summary>
        /// 校验方式
        /// </summary>
        public string grantType { get; set; }
        /// <summary>
        /// appsecret
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 备用参数
        /// </summary>
        public string refreshToken { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public long shopId { get; set; }
        /// <summary>
        /// 服务器访问IP
        /// </summary>
        public string loginIp { get; set; }

    }
}
