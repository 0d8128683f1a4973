/*
 * Carries one client exception report with its time to the server, tied to the user by Sequence;
 * the reply type adds no fields to BaseResponse.
 */
using System;
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.ErrorInfo;

namespace Renrafen.ApiClient.Request.ErrorInfo
{
    /// <summary>
    /// 上传客户端的异常信息
    /// </summary>
    public class AddUserErrorLogRequest : BaseRequest<AddUserErrorLogResponse>
    {
        public AddUserErrorLogRequest(string domain)
            : base(domain)
        {
        }

        public string ErrorInfo { get; set; }

        public DateTime ErrorTime { get; set; }

        /// <summary>
        /// The login Sequence returned in LoginResponse.
        /// </summary>
        public string Sequence { get; set; }
    }
}
