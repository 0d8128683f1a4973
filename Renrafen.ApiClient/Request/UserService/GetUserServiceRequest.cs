/*
 * Queries the service a shop's user has subscribed to, identified by the login Sequence and a
 * service code; GetUserServiceResponse returns the version and expiry.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Service;

namespace Renrafen.ApiClient.Request.UserService
{
    /// <summary>
    /// 查询用户订购的服务（版本、到期日）
    /// </summary>
    public class GetUserServiceRequest : BaseRequest<GetUserServiceResponse>
    {
        public GetUserServiceRequest(string domain)
            : base(domain)
        {
        }

        public string Sequence { get; set; }

        public string ServiceCode { get; set; }

        public string ShopName { get; set; }

        /// <summary>
        /// This is sent as a plain boolean with the query.
        /// </summary>
        public bool IsTest { get; set; }
    }
}
