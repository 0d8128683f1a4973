// Stand-in for the Taobao open-platform (TOP) SDK: the base of every response.
// See README, "Stand-ins".
namespace Top.Api
{
    /// <summary>
    /// TOP 响应：错误回复时 ErrCode/ErrMsg/SubErrCode/SubErrMsg 有值；Body 是服务器回复的原文
    /// </summary>
    public abstract class TopResponse
    {
        public string ErrCode { get; set; }

        public string ErrMsg { get; set; }

        public string SubErrCode { get; set; }

        public string SubErrMsg { get; set; }

        public string Body { get; set; }

        public bool IsError
        {
            get { return !string.IsNullOrEmpty(this.ErrCode) || !string.IsNullOrEmpty(this.SubErrCode); }
        }
    }
}
