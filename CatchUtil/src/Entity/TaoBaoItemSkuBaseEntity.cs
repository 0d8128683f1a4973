using System.Collections.Generic;

namespace CatchUtil.Entity
{
    /// <summary>
    /// sku规格的框架信息
    /// </summary>
    public class TaoBaoItemSkuBaseEntity
    {
        /// <summary>
        /// Sku列表
        /// </summary>
        public List<TaoBaoItemSkuEntity> skus { get; set; }
    }
}
