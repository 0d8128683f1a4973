using System.Collections.Generic;

namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// Lower-case snake_case names match the serialized attribute payload, so renaming them breaks
    /// binding. is_mandatory and parent_id are strings, not bool or int.
    /// </summary>
    public class ShopeeProperty
    {
        /// <summary>
        /// 属性Id
        /// </summary>
        public int attribute_id { get; set; }
        /// <summary>
        /// 父类属性Id
        /// </summary>
        public string parent_id { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string value_unit { get; set; }
        /// <summary>
        /// 属性名
        /// </summary>
        public string attribute_name { get; set; }
        /// <summary>
        /// 属性类型
        /// </summary>
        public string attribute_type { get; set; }
        /// <summary>
        /// 输入类型
        /// </summary>
        public string input_type { get; set; }
        /// <summary>
        /// 是否为必要属性
        /// </summary>
        public string is_mandatory { get; set; }
        /// <summary>
        /// 属性值选项
        /// </summary>
        public List<string> options { get; set; }
        /// <summary>
        /// 属性值列表
        /// </summary>
        public IList<ShopeePropertyValue> values { get; set; }
    }
}
