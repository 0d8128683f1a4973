/*
 * Response type whose data property hides the base one with TaoData.
 */
namespace CatchUtil.Entity
{
   public class TaoResponse: RenrafenApiResponse
    {
        public new TaoData data { get; set; }
    }
}
