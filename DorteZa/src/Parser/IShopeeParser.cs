/*
 * Declares generic XML and JSON mappers from reply text to ShopeeResponse subtypes.
 */
using DorteZa.Response;

namespace DorteZa.Parser
{
    public interface IShopeeParser
    {
        T ParseToXml<T>(string responseResult) where T : ShopeeResponse;

        T ParseToJson<T>(string responseResult) where T : ShopeeResponse;
    }
}
