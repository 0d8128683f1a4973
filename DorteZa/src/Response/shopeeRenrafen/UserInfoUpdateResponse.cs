/*
 * Adds no fields, so only what ShopeeResponse maps is read.
 */
namespace DorteZa.Response.shopeeRenrafen
{
    public class UserInfoUpdateResponse : ShopeeResponse
    {
    }
}
