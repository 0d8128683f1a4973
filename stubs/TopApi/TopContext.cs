// Stand-in for the Taobao open-platform (TOP) SDK: the authorised context of one shop.
// See README, "Stand-ins".
namespace Top.Api
{
    public class TopContext
    {
        public string AppKey { get; set; }

        public string SessionKey { get; set; }

        public string Signature { get; set; }

        public long UserId { get; set; }

        public string UserNick { get; set; }
    }
}
