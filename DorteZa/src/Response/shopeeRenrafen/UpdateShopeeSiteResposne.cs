/*
 * Declares a response type that adds no members to its base.
 */
namespace DorteZa.Response.shopeeRenrafen
{
    public class UpdateShopeeSiteResposne:ShopeeResponse
    {
    }
}
