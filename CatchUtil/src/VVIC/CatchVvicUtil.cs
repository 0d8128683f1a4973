/*
 * Entity classes that describe a vvic list reply: a code and message, then page data with current
 * page, page size, record and page counts and a record list, each record giving a wholesale price,
 * title, image link and id.
 */
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using CatchUtil.Helper;

namespace CatchUtil.VVIC
{
    /// <summary>
    /// vvic请求返回实体
    /// </summary>
    public class vvicApiResEntity
    {
        public int code { get; set; }

        public string message { get; set; }

        public vvciPageInit data { get; set; }
    }
    public class vvciPageInit
    {
        public int currentPage { get; set; }
        public int pageSize { get; set; }

        public int recordCount { get; set; }

        public int pageCount { get; set; }

        public List<vvciItemEntity> recordList { get; set; }
    }
    public class vvciItemEntity
    {
        /// <summary>
        /// 批发价格
        /// </summary>
        public string discount_price { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 图片链接
        /// </summary>
        public string index_img_url { get; set; }

        public string id { get; set; }
    }
}
