// Stand-in for the 1688 open-platform SDK: the domain types that this project reads, with only
// the fields it reads; JSON names in camelCase. See README, "Stand-ins".
using System.Collections.Generic;

namespace Alibaba.Api.Domain
{
    /// <summary>自定义分类</summary>
    public class SelfCat
    {
        public long? Id { get; set; }

        public long? Pid { get; set; }

        public string Name { get; set; }

        public List<SelfCat> Children { get; set; }
    }

    /// <summary>一组自定义分类</summary>
    public class SelfCatInfo
    {
        public List<SelfCat> SelfCats { get; set; }
    }

    /// <summary>运费模板</summary>
    public class DeliveryTemplate
    {
        public long TemplateId { get; set; }

        public string TemplateName { get; set; }
    }

    /// <summary>相册</summary>
    public class AlbumInfo
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }
}

namespace AlibabaSdk.Domain.AppExpireGet
{
    /// <summary>订购查询回复中的一项</summary>
    public class AppExpireResponse
    {
        public Alibaba.Api.AlibabaStatus Status { get; set; }

        public AppExpireResult Result { get; set; }
    }

    /// <summary>订购查询结果</summary>
    public class AppExpireResult
    {
        public string ErrorCode { get; set; }

        public List<ISVOrderItemDto> ISVOrderItemDtos { get; set; }
    }

    /// <summary>订购记录</summary>
    public class ISVOrderItemDto
    {
        /// <summary>B 服务中，S 已成功，P 已暂停，T 已关闭，E 已过期</summary>
        public string BizStatus { get; set; }

        /// <summary>服务截止时间（yyyyMMddHHmmssfff 后接时区）</summary>
        public string GmtServiceEnd { get; set; }
    }
}
