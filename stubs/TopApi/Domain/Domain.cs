// Stand-in for the Taobao open-platform (TOP) SDK: the domain types that this project reads,
// with only the fields it reads. JSON names are the snake_case of the property names, as in the
// platform's public documentation. See README, "Stand-ins".
using System.Collections.Generic;

namespace Top.Api.Domain
{
    /// <summary>商品</summary>
    public class Item
    {
        public string OuterId { get; set; }

        public string Title { get; set; }
    }

    /// <summary>品牌（属性值）</summary>
    public class Brand
    {
        public long Pid { get; set; }

        public string PropName { get; set; }

        public long Vid { get; set; }

        public string Name { get; set; }
    }

    /// <summary>运费模板</summary>
    public class DeliveryTemplate
    {
        public long TemplateId { get; set; }

        public string Name { get; set; }

        public string Supports { get; set; }
    }

    /// <summary>图片空间分类</summary>
    public class PictureCategory
    {
        public long PictureCategoryId { get; set; }

        public string PictureCategoryName { get; set; }

        public long ParentId { get; set; }
    }

    /// <summary>卖家</summary>
    public class User
    {
        public long UserId { get; set; }

        public string Nick { get; set; }

        /// <summary>C 为集市卖家，B 为商城卖家</summary>
        public string Type { get; set; }

        public UserCredit SellerCredit { get; set; }
    }

    /// <summary>信用</summary>
    public class UserCredit
    {
        public long Level { get; set; }
    }

    /// <summary>分销平台登录用户</summary>
    public class LoginUser
    {
        public long UserId { get; set; }

        public string Nick { get; set; }

        /// <summary>用户类型：1 供应商，2 分销商，3 双重身份</summary>
        public string UserType { get; set; }
    }

    /// <summary>卖家授权信息</summary>
    public class SellerAuthorize
    {
        public List<Brand> Brands { get; set; }
    }

    /// <summary>用户订购记录</summary>
    public class ArticleUserSubscribe
    {
        public string ItemCode { get; set; }

        /// <summary>订购到期时间（yyyy-MM-dd HH:mm:ss）</summary>
        public string Deadline { get; set; }
    }

    /// <summary>售后服务模板</summary>
    public class AfterSale
    {
        public long AfterSaleId { get; set; }

        public string AfterSaleName { get; set; }
    }
}
