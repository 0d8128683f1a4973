using System.Collections.Generic;

namespace CatchAliSDK
{
    public class SkuProp
    {
        public string prop { get; set; }
        public List<Values> Value { get; set; }
    }
}
