// Stand-in for the 1688 open-platform SDK: the base of every response and the shapes shared by
// the replies. A reply reads {"status":{"code":"200","message":..},"responses":[{"status":..,
// "result":..}]}; names in camelCase. See README, "Stand-ins".
namespace Alibaba.Api
{
    /// <summary>
    /// 1688 响应：Status.Code 为 "200" 表示成功，否则 IsError；平台的错误回复和网络错误也写入 Status；Body 是回复原文
    /// </summary>
    public abstract class AlibabaResponse
    {
        public AlibabaStatus Status { get; set; }

        public string Body { get; set; }

        public bool IsError
        {
            get { return this.Status == null || this.Status.Code != AlibabaStatus.SUCCESS_CODE; }
        }
    }

    /// <summary>回复或其中一项的状态</summary>
    public class AlibabaStatus
    {
        public const string SUCCESS_CODE = "200";

        public string Code { get; set; }

        public string Message { get; set; }
    }

    /// <summary>回复中的一项：状态、是否成功和结果</summary>
    public class AlibabaResult<T>
    {
        public AlibabaStatus Status { get; set; }

        public bool Success { get; set; }

        public T Result { get; set; }
    }

    /// <summary>列表结果：是否成功和返回的列表</summary>
    public class AlibabaListResult<T>
    {
        public bool Success { get; set; }

        public System.Collections.Generic.List<T> ToReturn { get; set; }
    }
}
