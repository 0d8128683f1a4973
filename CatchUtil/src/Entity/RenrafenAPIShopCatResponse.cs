using System.Collections.Generic;
using CatchUtil._1688;

namespace CatchUtil.Entity
{
    /// <summary>
    /// RenrafenAPI阿里巴巴店铺分类
    /// </summary>
    public class RenrafenAPIShopCatResponse : RenrafenAPIBaseResponse
    {
        /// <summary>
        /// 分类数据
        /// </summary>
        public IList<ShopCatEntity> data { get; set; }
    }
}
