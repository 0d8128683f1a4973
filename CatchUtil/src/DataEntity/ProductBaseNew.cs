using System;

namespace CatchUtil.DataEntity
{
    /// <summary>
    /// 京东商品基本信息（listproductbase_result的一项）
    /// </summary>
    [Serializable]
    public class ProductBaseNew
    {
    }
}
