using Renrafen.ApiClient.Request.UserService;

namespace Renrafen.ApiClient.Service
{
    /// <summary>
    /// 用户订购服务查询
    /// </summary>
    public static class UserService
    {
        /// <summary>
        /// Read on every call, so changing it redirects all later requests.
        /// </summary>
        public static string Domain { get; set; }

        /// <summary>
        /// Shortcut that sends an empty shop name and IsTest false.
        /// </summary>
        public static GetUserServiceResponse GetUserService(string sequence, string serviceCode)
        {
            return GetUserService(sequence, serviceCode, string.Empty, false);
        }

        public static GetUserServiceResponse GetUserService(string sequence, string serviceCode, string shopName, bool isTest)
        {
            // The response is returned unchecked; callers must inspect IsError themselves.
            return new GetUserServiceRequest(Domain) { Sequence = sequence, ServiceCode = serviceCode, ShopName = shopName, IsTest = isTest }.GetResponse();
        }
    }
}
