/*
 * Nested data shapes for a shop's custom category response. AliShopCategoryEntity wraps the api
 * name, return codes and version around AliShopCategoryDataEntity, which holds buyer and member
 * ids and an AliShopCategoryDataCatEntity. That entity's offerCategoryList holds the top-level
 * ShopCatEntity nodes, and each node can contain children of the same type, so the categories form
 * a tree of any depth.
 */
using System.Collections.Generic;

namespace CatchUtil._1688
{
    /// <summary>
    /// 店铺自定义分类
    /// </summary>
    public class AliShopCategoryEntity
    {

        public string api
        { get; set; }
        /// <summary>
        /// 返回值代码
        /// </summary>
        public List<string> ret
        { get; set; }

        /// <summary>
        /// 接口版本号
        /// </summary>
        public string v
        {
            get;
            set;
        }

        public AliShopCategoryDataEntity data
        {
            get;
            set;
        }
    }

    public class AliShopCategoryDataEntity
    {
        public string buyerId
        { get; set; }

        public string memberId
        { get; set; }

        public AliShopCategoryDataCatEntity category
        { get; set; }

    }

    public class AliShopCategoryDataCatEntity
    {
        public string userDefined
        {
            get;
            set;
        }
        /// <summary>
        /// This is the top level of the tree; deeper levels are reached only through each node's
        /// children.
        /// </summary>
        public List<ShopCatEntity> offerCategoryList
        { get; set; }
    }

    /// <summary>
    /// Because the type refers to itself, a walk needs recursion or a stack, and a null children
    /// value should be treated as having no children.
    /// </summary>
    public class ShopCatEntity
    {
        /// <summary>
        /// 父子商品数量
        /// </summary>
        public string count
        {
            // The count is kept as a string and must be parsed before any arithmetic.
            get;
            set;
        }
        /// <summary>
        /// 当前类目名称
        /// </summary>
        public string name
        {
            get;
            set;
        }
        /// <summary>
        /// 当前选择自定义类目名称
        /// </summary>
        public string fullName
        {
            get;
            set;
        }
        /// <summary>
        /// 类目ID
        /// </summary>
        public string id
        {
            get;
            set;
        }
        /// <summary>
        /// 子类目
        /// </summary>
        public IList<ShopCatEntity> children
        {
            get;
            set;
        }
    }
}
