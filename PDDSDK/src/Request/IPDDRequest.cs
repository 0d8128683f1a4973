/*
 * Contract for an open-platform request: its API name, its HTTP method, and a parameter set built
 * from app key, secret and token.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    /// 拼多多开放平台请求：接口名、请求方式，以及带签名的请求参数。
    /// </summary>
    public interface IPDDRequest<T> where T : PDDResponse
    {
        string GetApiName();

        string GetMethod();

        /// <summary>
        /// Credentials are given at call time, so one request object can be signed for different
        /// apps.
        /// </summary>
        IDictionary<string, string> GetParameters(string appkey, string appsecret, string token);
    }
}
