/*
 * Gathers the inputs for one search request in a single mutable object: how to search, which page
 * function to call, the shop link, shop identifiers on both sides, the shop type, the page number
 * and the cookie. Each property only wraps its private field, with no validation, and the empty
 * constructor leaves strings null and numbers at zero.
 */
namespace CatchUtil.TaoSearch
{
    /// <summary>
    /// 搜索参数
    /// </summary>
    public class SearchPrams
    {
        /// <summary>
        /// Sets no defaults, so page starts at 0 rather than 1, and callers must set it before the
        /// first request.
        /// </summary>
        public SearchPrams() { }

        /// <summary>
        /// 搜索方式
        /// 0按金额
        /// 1按订单
        /// 
        /// 调用情报王接口
        /// </summary>
        private EnumCatchMethod _enumCatchMethod;
        /// <summary>
        /// A new instance holds the enum's zero value, so a caller that wants the other mode must
        /// set it.
        /// </summary>
        public EnumCatchMethod enumCatchMethod
        {
            get { return _enumCatchMethod; }
            set { _enumCatchMethod = value; }
        }

        /// <summary>
        /// shop链接
        /// </summary>
        private string _shopUrl;
        public string shopUrl
        {
            get { return _shopUrl; }
            set { _shopUrl = value; }
        }

        /// <summary>
        /// 情报王页面
        /// </summary>
        private RenrafenAPI.EnumFun _fun;
        public RenrafenAPI.EnumFun fun
        {
            get { return _fun; }
            set { _fun = value; }
        }

        /// <summary>
        /// 情报王店铺id
        /// </summary>
        private string _toolShopId;
        public string toolShopId
        {
            get { return _toolShopId; }
            set { _toolShopId = value; }
        }

        /// <summary>
        /// 淘宝店铺associativeId\scOrderId
        /// </summary>
        private string _taoShopId;
        /// <summary>
        /// This string may hold either of the two identifiers named in its comment; the class does
        /// not record which one it holds.
        /// </summary>
        public string taoShopId
        {
            get { return _taoShopId; }
            set { _taoShopId = value; }
        }

        /// <summary>
        /// 淘宝店铺类型
        /// A
        /// B
        /// </summary>
        private string _taoShopType;
        /// <summary>
        /// A free-form string; nothing here limits it to the two listed values.
        /// </summary>
        public string taoShopType
        {
            get { return _taoShopType; }
            set { _taoShopType = value; }
        }

        /// <summary>
        /// 初始页码为1
        /// 搜索全量数据
        /// </summary>
        private int _page;
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        /// <summary>
        /// 淘系cookie
        /// </summary>
        private string _ck;
        /// <summary>
        /// Stored as a plain string and copied along with the other parameters; the class does not
        /// read, check or format it.
        /// </summary>
        public string ck
        {
            get { return _ck; }
            set { _ck = value; }
        }
    }
}
