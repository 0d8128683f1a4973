/*
 * Logs a user in with a name and password hash; the LoginResponse returns the Sequence and UserId
 * that the other requests carry.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Login;

namespace Renrafen.ApiClient.Request.Login
{
    /// <summary>
    /// 用户登录，成功时返回本次登录的序列号（Sequence）
    /// </summary>
    public class LoginRequest : BaseRequest<LoginResponse>
    {
        public LoginRequest(string domain)
            : base(domain)
        {
        }

        public string UserName { get; set; }

        /// <summary>
        /// 密码的MD5
        /// </summary>
        public string Password { get; set; }
    }
}
