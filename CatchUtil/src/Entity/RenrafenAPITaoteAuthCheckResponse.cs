/*
 * Models an auth-check API reply as the inherited RenrafenApiResponse fields plus a data object
 * holding the user id, taoteId and taoteNickName.
 */
namespace CatchUtil.Entity
{
    public class RenrafenAPITaoteAuthCheckResponse: RenrafenApiResponse
    {
        public TaoteAuthCheckData data { get; set; }
    }
    public class TaoteAuthCheckData
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public string bid { get; set; }
        public string taoteId { get; set; }
        public string taoteNickName { get; set; }
    }
}
