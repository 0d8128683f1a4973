/*
 * Wraps two Shopee client types, a V2 client and an older client, in near-identical subclasses
 * that give each a RetryNum defaulting to 2 and a single-argument ExecuteWithRetryTime. Each
 * constructor first runs the matching base constructor and then fixes RetryNum. Each one-argument
 * call hands the request to a two-argument overload with 0.
 */
using DorteZa;
using DorteZa.Request;
using DorteZa.Response;
using Newtonsoft.Json;
using System.Web;
using System.Security.Cryptography;
using Autofac;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Shopee
{
    internal partial class DefaultShopeeV2ClientExtend :ShopeeV2Client
    {
        /// <summary>
        /// The constructors set this to 2 when it is not positive; a caller may change it
        /// afterwards.
        /// </summary>
        public int RetryNum { get; set; }

        public string defaultAuthcode { get; set; }

        internal DefaultShopeeV2ClientExtend(string serverUrl, string orgName, string userKey, string uId) : base(serverUrl, orgName, userKey, uId)
        {
            // A new auto-property still holds 0 here, so this check replaces it with 2.
            if (RetryNum <= 0)
                RetryNum = 2;
        }

        internal DefaultShopeeV2ClientExtend(string serverUrl, string orgName, string userKey, string uId, string access_token, int shopType)
            : base(serverUrl, orgName, userKey, uId, access_token, shopType)
        {
            if (RetryNum <= 0)
                RetryNum = 2;
        }
        /// <summary>
        /// Passes 0 as the overload's second argument.
        /// </summary>
        public T ExecuteWithRetryTime<T>(IShopeeRequest<T> request) where T : ShopeeResponse
        {
            return ExecuteWithRetryTime(request, 0);
        }
    }

    internal partial class DefaultShopeeClientExtend : ShopeeClient
    {
        /// <summary>
        /// Defaults to 2 the same way as the V2 client's RetryNum.
        /// </summary>
        public int RetryNum { get; set; }

        public string defaultAuthcode { get; set; }

        internal DefaultShopeeClientExtend(string serverUrl, string orgName, string userKey, string userEncryptKey) : base(serverUrl, orgName, userKey, userEncryptKey)
        {
            if (RetryNum <= 0)
                RetryNum = 2;
        }

        internal DefaultShopeeClientExtend(string serverUrl, string orgName, string userKey, string userEncryptKey, string format)
            : base(serverUrl, orgName, userKey, userEncryptKey, format)
        {
            if (RetryNum <= 0)
                RetryNum = 2;
        }
        /// <summary>
        /// Passes 0 as the overload's second argument, as the V2 client does.
        /// </summary>
        public T ExecuteWithRetryTime<T>(IShopeeRequest<T> request) where T : ShopeeResponse
        {
            return ExecuteWithRetryTime(request, 0);
        }
    }
}
