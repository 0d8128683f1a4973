namespace SSFXSDK.Client
{
    /// <summary>
    /// 分销平台的一个接口：接口名即请求类名去掉 "Request"，请求的公开属性为业务参数。
    /// </summary>
    public interface ISSFXRequest<T> where T : SSFXResponse
    {
    }
}
