using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Login
{
    /// <summary>
    /// 登录的返回
    /// </summary>
    public class LoginResponse : BaseResponse
    {
        /// <summary>
        /// 登录序列号，其它接口以它识别用户
        /// </summary>
        public string Sequence { get; set; }
        /// <summary>
        /// 用户编号
        /// </summary>
        public int UserId { get; set; }
    }
}
