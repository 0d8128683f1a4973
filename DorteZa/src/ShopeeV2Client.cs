/*
 * Sends one request and returns its typed reply. Execute copies the request's parameters, picks a
 * sending route from the server address and the api name, and replaces an empty reply with a
 * failure object. It then parses the reply into T and records the raw body and the address on it.
 * State is set only in the constructors and is read by Execute.
 */
using System.Collections.Generic;
using DorteZa.Parser;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// v2接口调用客户端。shopType 1 店铺(shop_id)，2 商户/主店铺(merchant_id)，3 不带access_token。
    /// 与ShopeeClient相同：地址含localhost或本地服务器时转到DefaultShopeeClientHandler.ashx。
    /// </summary>
    public class ShopeeV2Client
    {
        private string serverUrl = "";
        private string appkey;
        private string appsecret;
        private string uId;
        private string access_token;
        /// <summary>
        /// Stays 1 when the four-argument constructor is used, which also leaves access_token null.
        /// </summary>
        private int shopType = 1;

        public ShopeeV2Client(string serverUrl, string orgName, string userKey, string uId)
        {
            this.serverUrl = serverUrl ?? "";
            this.appkey = orgName;
            this.appsecret = userKey;
            this.uId = uId;
        }

        public ShopeeV2Client(string serverUrl, string orgName, string userKey, string uId, string access_token, int shopType)
            : this(serverUrl, orgName, userKey, uId)
        {
            this.access_token = access_token;
            this.shopType = shopType;
        }

        public T Execute<T>(IShopeeRequest<T> request) where T : ShopeeResponse
        {
            IDictionary<string, string> parameters = new ShopeeDictionary(request.GetParameters());
            string result = string.Empty;
            string parameterText = string.Empty;
            string requestUrl = string.Empty;
            string apiName = request.GetApiName();
            // shopType 3 sends an empty token instead of access_token.
            string token = shopType == 3 ? "" : access_token;

            // Handler route. Only this branch fills parameterText, so Parameter is set just for
            // it.
            if (serverUrl.Contains("203.0.113.10") || serverUrl.Contains("localhost"))
            {
                requestUrl = serverUrl + "/Handlers/DefaultShopeeClientHandler.ashx";
                result = PostDateFunc.ServerPostData(requestUrl, apiName, appkey, appsecret, uId, parameters, out parameterText);
            }
            else
            {
                requestUrl = string.IsNullOrEmpty(serverUrl) ? request.GetApiUrl() : serverUrl + apiName;
                if (apiName.Contains("auth/token/get") || apiName.Contains("auth/access_token/get"))
                {
                    string codeOrRefresh;
                    // auth/token/get sends the code parameter and auth/access_token/get sends
                    // refresh_token. Either value is null if it is absent from the parameters.
                    parameters.TryGetValue(apiName.Contains("auth/token/get") ? "code" : "refresh_token", out codeOrRefresh);
                    result = PostDateFunc.ApiPostDataAuth(requestUrl, appkey, appsecret, uId, parameters, codeOrRefresh, apiName);
                }
                else if (apiName.Contains("upload_image") || apiName.Contains("upload_video_part"))
                {
                    result = PostDateFunc.ApiPostDataUploadPic(requestUrl, appkey, uId, parameters, appsecret, token, apiName, shopType);
                }
                else
                {
                    result = PostDateFunc.ApiPostData(requestUrl, appkey, uId, parameters, appsecret, token, apiName, shopType);
                }
            }

            if (string.IsNullOrEmpty(result))
            {
                // Gives the parser JSON to read, so a failed call shows up as code 100.
                result = "{\"code\":\"100\",\"message\":\"请求失败\"}";
            }

            IShopeeParser parser = new ShopeeParser();
            T response = parser.ParseToJson<T>(result);
            response.Body = result;
            if (!string.IsNullOrEmpty(parameterText))
            {
                response.Parameter = parameterText;
            }
            response.ApiUrl = requestUrl;
            return response;
        }
    }
}
