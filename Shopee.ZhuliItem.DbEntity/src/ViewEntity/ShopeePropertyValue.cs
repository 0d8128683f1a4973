using System.Collections.Generic;

namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// The string ids and flags keep the serialized form; spec_id and vid are both value ids and
    /// are kept separately.
    /// </summary>
    public class ShopeePropertyValue
    {
        /// <summary>
        /// 附加数据
        /// </summary>
        public string extend_info { get; set; }
        /// <summary>
        /// 属性值和属性组
        /// </summary>
        public ShopeePropertyGroup group { get; set; }
        /// <summary>
        /// 是否为父类属性
        /// </summary>
        public string is_parent { get; set; }
        /// <summary>
        /// 父类属性
        /// </summary>
        public IList<string> parent_vids { get; set; }
        /// <summary>
        /// 属性值Id
        /// </summary>
        public string spec_id { get; set; }
        /// <summary>
        /// 属性值描述
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// 属性值Id
        /// </summary>
        public string vid { get; set; }
    }

    public class ShopeePropertyGroup
    {
        /// <summary>
        /// 属性分组Id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 属性分组名
        /// </summary>
        public string name { get; set; }
    }
}
