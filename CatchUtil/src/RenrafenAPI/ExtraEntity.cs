namespace CatchUtil.RenrafenAPI
{
    /// <summary>
    /// ExtraParam means different things per site: a union link for JD, a follow-up product id for
    /// Pinduoduo.
    /// </summary>
    public class ExtraEntity
    {
        /// <summary>
        /// 需重定向的后续链接
        /// </summary>
        public string ItemUrl { get; set; }
        /// <summary>
        /// 各自网站重定向提交的淘口令的参数，京东为unionUrl，拼多多为后续商品id
        /// </summary>
        public string ExtraParam { get; set; }
    }
}
