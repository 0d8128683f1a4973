using System.Collections.Generic;

namespace CatchUtil.Entity
{
    /// <summary>
    /// 淘宝商品详情描述，由图文片段组成
    /// </summary>
    public class TaoBaoItemDescEntity
    {
        /// <summary>
        /// 描述片段
        /// </summary>
        public List<TaoBaoItemDescContentEntity> contents { get; set; }
    }
}
