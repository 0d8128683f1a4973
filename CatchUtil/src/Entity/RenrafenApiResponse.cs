/*
 * Base response shape with a status code, message and item payload.
 */
namespace CatchUtil.Entity
{
   public class RenrafenApiResponse
    {
        public int code { get; set; }
        public string msg { get; set; }
        public ItemPublicEntity data { get; set; }
    }
}
