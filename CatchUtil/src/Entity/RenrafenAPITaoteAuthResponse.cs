namespace CatchUtil.Entity
{
    /// <summary>
    /// 授权返回响应码(获取淘宝Cookie充当授权码接口返回)
    /// </summary>
    public class RenrafenAPITaoteAuthResponse : RenrafenApiResponse
    {
        /// <summary>
        /// Payload of the authorization call; bid carries the authorization code.
        /// </summary>
        public TaoteAuthData data { get; set; }
    }
    public class TaoteAuthData
    {
        /// <summary>
        /// 授权码（这个暂时结合淘宝浏览器获取的cookie充当授权码）
        /// </summary>
        public string bid { get; set; }
        /// <summary>
        /// 授权状态(授权中,授权成功,授权失败)
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 授权过期时间
        /// </summary>
        public string expire_time { get; set; }
        /// <summary>
        /// 授权网址URL（输入该URL到授权窗口）
        /// </summary>
        public string authUrl { get; set; }
    }
}
