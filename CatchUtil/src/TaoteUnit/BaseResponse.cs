namespace CatchUtil.TaoteUnit
{
    /// <summary>
    /// 新接口请求的返回值
    /// </summary>
    public class BaseResponse
    {
        /// <summary>
        /// 返回请求是否成功
        /// </summary>
        public bool success { get; set; }

        /// <summary>
        /// 接口请求错误的代码{0:无问题，2:无法获取cookie,3:在线采集失败}
        /// </summary>
        public int errorCode { get; set; }

        /// <summary>
        /// 返回请求错误的提示信息
        /// </summary>
        public string errorMessage { get; set; }

        /// <summary>
        /// 返回请求产生的数据
        /// </summary>
        public string body { get; set; }
    }
}
