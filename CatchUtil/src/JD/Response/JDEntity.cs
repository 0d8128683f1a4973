namespace CatchUtil.JD.Response
{
    /// <summary>
    /// 京东评价数据
    /// </summary>
    public class JDEntity
    {
        /// <summary>
        /// 评价时间
        /// </summary>
        public string date { get; set; }

        /// <summary>
        /// 评价内容
        /// </summary>
        public string content { get; set; }
    }
}
