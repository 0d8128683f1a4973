/*
 * Pairs this request with GetQrCodeResponse and names the API method shop.info.get, carrying bId.
 */
using CatchUtil.TaoteUnit.Response;

namespace CatchUtil.TaoteUnit.Request
{
    public class GetQrCodeRequest : IRequestBase<GetQrCodeResponse>
    {
        public string GetAPIName()
        {
            return "shop.info.get";
        }

        public string bId { get; set; }
    }
}
