/*
 * Adds the product data to the common reply. When the account lacks authorisation, it also carries
 * the address for granting it.
 */
using SSFXSDK.Client;
using SSFXSDK.Domain.ItemGetData;

namespace SSFXSDK.Response.SSFXItem
{
    /// <summary>
    /// 商品数据；账号未授权时 AuthUrl 为授权地址
    /// </summary>
    public class ItemGetDataResponse : SSFXResponse
    {
        public string AuthUrl { get; set; }

        public ProductInfo Data { get; set; }
    }
}
