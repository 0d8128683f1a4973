/*
 * Request contract exposing an API name, with T constrained to BaseResponse.
 */
using Renrafen.CommonUtil;
namespace CatchUtil.TaoteUnit
{
    public interface IRequestBase<T> where T : BaseResponse
    {
        string GetAPIName();
    }
}
