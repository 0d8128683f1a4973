/*
 * Holds one Shopee product's details as plain mutable objects: the product record carries scalar
 * fields, a string-keyed property map, a list of SKU rows, a list of spec groups whose values each
 * pair a name with an image, and a list of category entries. Every property only wraps its private
 * field, with no validation, conversion or cross-checks between the lists. Because every
 * constructor is empty, reference-typed members start as null and numeric or bool members start at
 * zero or false until a caller assigns them.
 */
using System.Collections.Generic;

namespace CatchUtil.Entity
{
    /// <summary>
    /// soppee商品信息的返回数据
    /// </summary>
    public class ShopeeDataResponse
    {
        /// <summary>
        /// Sets nothing, so images, props, sku_props, skuList and catList stay null after
        /// construction, and code reading them must either check for null or assign them first.
        /// </summary>
        public ShopeeDataResponse() { }

        /// <summary>
        /// 商品id
        /// </summary>
        private long _itemId;
        /// <summary>
        /// The item and shop identifiers are stored as long, but the category id is stored as a
        /// string, so comparing this record's catId with a catList entry's catid is a string
        /// comparison.
        /// </summary>
        public long itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        /// <summary>
        /// 分类
        /// </summary>
        private string _catId;
        public string catId
        {
            get { return _catId; }
            set { _catId = value; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        private string _title;
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// 视频地址
        /// </summary>
        private string _videoUrl;
        public string videoUrl
        {
            get { return _videoUrl; }
            set { _videoUrl = value; }
        }

        /// <summary>
        /// 图片
        /// </summary>
        private string _image;
        public string image
        {
            get { return _image; }
            set { _image = value; }
        }

        /// <summary>
        /// 币种
        /// </summary>
        private string _currency;
        public string currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        /// <summary>
        /// 图片地址
        /// </summary>
        private List<string> _images;
        /// <summary>
        /// This is separate from the single image string above; nothing here keeps the two in step,
        /// so a caller that fills one must fill the other itself.
        /// </summary>
        public List<string> images
        {
            get { return _images; }
            set { _images = value; }
        }

        /// <summary>
        /// 店铺id
        /// </summary>
        private long _shopId;
        public long shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// 价格
        /// </summary>
        private decimal _price;
        /// <summary>
        /// Typed decimal, while the per-SKU price and original_price are long, so moving a value
        /// between the product and its SKUs needs an explicit conversion chosen by the caller.
        /// </summary>
        public decimal price
        {
            get { return _price; }
            set { _price = value; }
        }

        /// <summary>
        /// 库存
        /// </summary>
        private long _stock;
        public long stock
        {
            get { return _stock; }
            set { _stock = value; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        private string _description;
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// 售卖数量
        /// </summary>
        private long _sold;
        public long sold
        {
            get { return _sold; }
            set { _sold = value; }
        }

        /// <summary>
        /// 店铺地址
        /// </summary>
        private string _shopLocation;
        public string shopLocation
        {
            get { return _shopLocation; }
            set { _shopLocation = value; }
        }

        /// <summary>
        /// 发货日期
        /// </summary>
        private int _estimated_days;
        /// <summary>
        /// An int that reads 0 when unset, so 0 cannot be told apart from a value that was never
        /// filled in.
        /// </summary>
        public int estimated_days
        {
            get { return _estimated_days; }
            set { _estimated_days = value; }
        }

        /// <summary>
        /// 商品详情
        /// 规格，物理参数，细节
        /// </summary>
        private Dictionary<string, string> _props;
        /// <summary>
        /// A plain Dictionary, so each key can appear once: assigning through the indexer
        /// overwrites an existing entry, while Add with a key already present throws
        /// ArgumentException.
        /// </summary>
        public Dictionary<string, string> props
        {
            get { return _props; }
            set { _props = value; }
        }

        /// <summary>
        /// 版本/尺寸大类
        /// </summary>
        private List<ShopeeDataSkuPropEntity> _sku_props;
        /// <summary>
        /// Each group holds a name and its own list of values; nothing here links these groups to
        /// the entries in skuList.
        /// </summary>
        public List<ShopeeDataSkuPropEntity> sku_props
        {
            get { return _sku_props; }
            set { _sku_props = value; }
        }

        /// <summary>
        /// 版本/尺寸
        /// </summary>
        private List<ShopeeDataSkuEntity> _skuList;
        public List<ShopeeDataSkuEntity> skuList
        {
            get { return _skuList; }
            set { _skuList = value; }
        }

        /// <summary>
        /// 详情页商品分类
        /// </summary>
        private List<ShopeeDataCatEntity> _catList;
        public List<ShopeeDataCatEntity> catList
        {
            get { return _catList; }
            set { _catList = value; }
        }
    }

    /// <summary>
    /// 版本/尺寸
    /// </summary>
    public class ShopeeDataSkuEntity
    {
        /// <summary>
        /// All numeric members start at 0 and the strings at null when built with this empty
        /// constructor.
        /// </summary>
        public ShopeeDataSkuEntity() { }

        /// <summary>
        /// 版本/尺寸标题
        /// </summary>
        private string _pathName;
        public string pathName
        {
            get { return _pathName; }
            set { _pathName = value; }
        }

        /// <summary>
        /// 库存
        /// </summary>
        private long _stock;
        public long stock
        {
            get { return _stock; }
            set { _stock = value; }
        }

        /// <summary>
        /// 当前价格
        /// </summary>
        private long _price;
        /// <summary>
        /// Both price members are long, unlike the decimal price on the product, so any fractional
        /// value has to be scaled by whoever fills this record.
        /// </summary>
        public long price
        {
            get { return _price; }
            set { _price = value; }
        }

        /// <summary>
        /// 原价格
        /// </summary>
        private long _original_price;
        public long original_price
        {
            get { return _original_price; }
            set { _original_price = value; }
        }

        /// <summary>
        /// 币种
        /// </summary>
        private string _currency;
        public string currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        /// <summary>
        /// 销售数量
        /// </summary>
        private long _sold;
        public long sold
        {
            get { return _sold; }
            set { _sold = value; }
        }

        /// <summary>
        /// skuId
        /// </summary>
        private string _modelid;
        /// <summary>
        /// Kept as a string even though the product's itemId and shopId are long.
        /// </summary>
        public string modelid
        {
            get { return _modelid; }
            set { _modelid = value; }
        }
    }

    /// <summary>
    /// 详情页商品分类
    /// </summary>
    public class ShopeeDataCatEntity
    {
        public ShopeeDataCatEntity() { }

        /// <summary>
        /// 分类标题
        /// </summary>
        private string _display_name;
        public string display_name
        {
            get { return _display_name; }
            set { _display_name = value; }
        }

        /// <summary>
        /// 分类id
        /// </summary>
        private string _catid;
        public string catid
        {
            get { return _catid; }
            set { _catid = value; }
        }

        /// <summary>
        /// 是否还有子分类
        /// </summary>
        private bool _no_sub;
        /// <summary>
        /// An ordinary bool that reads false until it is assigned.
        /// </summary>
        public bool no_sub
        {
            get { return _no_sub; }
            set { _no_sub = value; }
        }
    }

    /// <summary>
    /// soppee商品大规格图片以及标题
    /// </summary>
    public class ShopeeDataSkuPropEntity
    {
        public ShopeeDataSkuPropEntity() { }

        /// <summary>
        /// 规格类型
        /// </summary>
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 规格列表
        /// </summary>
        private List<ShopeeDataSkuPropValueEntity> _values;
        /// <summary>
        /// Null until assigned; an empty list and a null list are different states, and the class
        /// does not convert one into the other.
        /// </summary>
        public List<ShopeeDataSkuPropValueEntity> values
        {
            get { return _values; }
            set { _values = value; }
        }
    }

    /// <summary>
    /// soppee商品大规格图片以及标题-规格
    /// </summary>
    public class ShopeeDataSkuPropValueEntity
    {
        public ShopeeDataSkuPropValueEntity() { }

        /// <summary>
        /// 规格标题
        /// </summary>
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 规格图片
        /// </summary>
        private string _image;
        public string image
        {
            get { return _image; }
            set { _image = value; }
        }
    }
}
