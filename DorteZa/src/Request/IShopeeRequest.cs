/*
 * Defines the contract requests implement: an API name, a URL and a parameter set, with the server
 * variant taking app key, secret and token.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using DorteZa.Response;

namespace DorteZa.Request
{
    public interface IShopeeRequest<T> where T : ShopeeResponse
    {
         string GetApiName();

        string GetApiUrl();

        IDictionary<string, string> GetParameters();
    }

    public interface IShopeeServerRequest<T> where T : ShopeeResponse
    {
        string GetApiName();

        string GetApiUrl();

        IDictionary<string, string> GetParameters(string appkey, string appsecret, string token);
    }
}
