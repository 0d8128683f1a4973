/*
 * Declares no members of its own, so the response holds only what ShopeeResponse defines.
 */
using Newtonsoft.Json;


namespace DorteZa.Response.storeHouse
{
    public class UpdateDeliverInfoResponse : ShopeeResponse
    {
    }
}
