/*
 * Declares two response types that add nothing to their base class.
 */
using Newtonsoft.Json;

namespace DorteZa.Response.shopeeRenrafen
{
    public class PushProductUrlResponse : ShopeeResponse
    {
    }
    public class PushOrderInfoResponse : ShopeeResponse
    { }
}
