// Stand-in for the 1688 open-platform SDK: requests and responses for subscription, own categories, delivery templates and picture albums.
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using System;
using System.Collections.Generic;
using Alibaba.Api.Domain;
using Alibaba.Api.Response;
using AlibabaSdk.Domain.AppExpireGet;

namespace Alibaba.Api.Request
{
    public class AppExpireGetRequest : BaseAlibabaRequest<AppExpireGetResponse>
    {
        public string AppKey { get; set; }

        public DateTime? GmtServiceEnd { get; set; }

        public string MemberId { get; set; }

        public override string GetApiName()
        {
            return "cn.alibaba.open/app.expire.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            AlibabaDictionary parameters = new AlibabaDictionary();
            parameters.Add("appKey", this.AppKey);
            parameters.Add("gmtServiceEnd", this.GmtServiceEnd);
            parameters.Add("memberId", this.MemberId);
            return parameters;
        }
    }

    public class CategoryGetSelfCatlistRequest : BaseAlibabaRequest<CategoryGetSelfCatlistResponse>
    {
        public string MemberId { get; set; }

        public override string GetApiName()
        {
            return "cn.alibaba.open/category.getSelfCatlist";
        }

        public override IDictionary<string, string> GetParameters()
        {
            AlibabaDictionary parameters = new AlibabaDictionary();
            parameters.Add("memberId", this.MemberId);
            return parameters;
        }
    }

    public class DeliveryTemplateListRequest : BaseAlibabaRequest<DeliveryTemplateListResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/delivery.template.list";
        }
    }

    public class IbankAlbumGetRequest : BaseAlibabaRequest<IbankAlbumGetResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/ibank.album.get";
        }
    }

    public class IbankAlbumListRequest : BaseAlibabaRequest<IbankAlbumListResponse>
    {
        public string AlbumType { get; set; }

        public int? PageNo { get; set; }

        public int? PageSize { get; set; }

        public override string GetApiName()
        {
            return "cn.alibaba.open/ibank.album.list";
        }

        public override IDictionary<string, string> GetParameters()
        {
            AlibabaDictionary parameters = new AlibabaDictionary();
            parameters.Add("albumType", this.AlbumType);
            parameters.Add("pageNo", this.PageNo);
            parameters.Add("pageSize", this.PageSize);
            return parameters;
        }
    }

    /// <summary>
    /// The upload request here carries no picture, only the fields the client adds, whereas the
    /// platform's ibank.image.upload takes the image to store.
    /// </summary>
    public class IbankImageUploadRequest : BaseAlibabaRequest<IbankImageUploadResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/ibank.image.upload";
        }
    }
}

namespace Alibaba.Api.Response
{
    public class AppExpireGetResponse : AlibabaResponse
    {
        public List<AppExpireResponse> Responses { get; set; }
    }

    public class CategoryGetSelfCatlistResponse : AlibabaResponse
    {
        public List<AlibabaResult<AlibabaResult<SelfCatList>>> Responses { get; set; }
    }

    public class DeliveryTemplateListResponse : AlibabaResponse
    {
        public List<AlibabaResult<AlibabaResult<List<DeliveryTemplate>>>> Responses { get; set; }
    }

    public class IbankAlbumGetResponse : AlibabaResponse
    {
    }

    public class IbankAlbumListResponse : AlibabaResponse
    {
        public List<AlibabaResult<AlibabaResult<AlibabaListResult<AlbumInfo>>>> Responses { get; set; }
    }

    public class IbankImageUploadResponse : AlibabaResponse
    {
    }

    /// <summary>自定义分类查询的结果</summary>
    public class SelfCatList
    {
        public List<SelfCatInfo> SelfCatInfos { get; set; }
    }
}
