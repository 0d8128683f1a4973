using System.Collections.Generic;

namespace CatchAliSDK
{
    /// <summary>
    /// 一个规格名（prop）及其规格值
    /// </summary>
    public class SkuProp
    {
        public string prop { get; set; }

        public List<Values> Value { get; set; }
    }
}
