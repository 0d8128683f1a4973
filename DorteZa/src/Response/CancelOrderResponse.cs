/*
 * Adds one string property, body, to the shared response base.
 */
namespace DorteZa.Response
{
    public class CancelOrderResponse : ShopeeResponse
    {
        /// <summary>
        /// 增加一个参数，返回的是整个body
        /// </summary>
        public string body { get; set; }
    }
}
