namespace CommonUtil
{
    /// <summary>
    /// UpdateUtil 以 CommonUtil.Log 为基类，写的是同一个系统日志。
    /// </summary>
    public class Log : Renrafen.CommonUtil.Log
    {
    }
}
