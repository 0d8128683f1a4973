using System.Collections.Generic;
using Newtonsoft.Json;

namespace CatchUtil.Entity
{
    /// <summary>
    /// 阿里妈妈淘宝店铺商品 - 商品规格
    /// </summary>
    public class TaoBaoItemSkuPropValuesEntity
    {
        /// <summary>
        /// 属性值id
        /// </summary>
        public string vid { get; set; }
        /// <summary>
        /// 属性值名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public string image { get; set; }
    }

    /// <summary>
    /// Shop reply from RenrafenAPI, with the shop in data.
    /// </summary>
    public class RenrafenAPITaoShopResponse : RenrafenAPIBaseResponse
    {
        public TaoShopEntity data { get; set; }
    }
    /// <summary>
    /// RenrafenAPI淘宝店铺分类
    /// </summary>
    public class RenrafenAPITaoShopCatResponse : RenrafenApiResponse
    {
        /// <summary>
        /// 分类数据
        /// </summary>
        public List<RenrafenAPITaoShopCatModel> data { get; set; }
    }
    /// <summary>
    /// RenrafenAPI淘宝店铺分类Model
    /// </summary>
    public class RenrafenAPITaoShopCatModel
    {
        /// <summary>
        /// 分类Id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 分类名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 子分类
        /// </summary>
        public List<RenrafenAPITaoShopCatModel> subCats { get; set; }
    }

    /// <summary>
    /// 加载图片
    /// </summary>
    public class LoadPic
    {
        /// <summary>
        /// 用于加载图片的单元格索引
        /// </summary>
        public int rowIndex { get; set; }
        /// <summary>
        /// 列名
        /// </summary>
        public string clonumName { get; set; }
    }
}
