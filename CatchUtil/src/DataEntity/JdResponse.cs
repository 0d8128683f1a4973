using System;

namespace CatchUtil.DataEntity
{
    /// <summary>
    /// 京东接口返回的公共基类
    /// </summary>
    [Serializable]
    public class JdResponse
    {
    }
}
