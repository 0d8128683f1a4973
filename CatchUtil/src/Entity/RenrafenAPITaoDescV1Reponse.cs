using System.Collections.Generic;

namespace CatchUtil.Entity
{
    /// <summary>
    /// 获取淘宝商品描述API_V1
    /// </summary>
    public class RenrafenAPITaoDescV1Reponse : RenrafenAPIBaseResponse
    {
        /// <summary>
        /// 淘宝旧版商品描述，图片URL集合
        /// </summary>
        public List<string> data { get; set; }
    }
}
