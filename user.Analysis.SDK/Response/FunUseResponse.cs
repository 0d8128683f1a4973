/*
 * Result of one upload; IsError is true whenever ErrorCode is non-empty, so null or empty means
 * success.
 */
namespace user.Analysis.SDK.Response
{
    /// <summary>
    /// 上传功能使用记录的返回；ErrorCode 为空表示成功
    /// </summary>
    public class FunUseResponse
    {
        public string ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public bool IsError
        {
            get { return !string.IsNullOrEmpty(ErrorCode); }
        }
    }
}
