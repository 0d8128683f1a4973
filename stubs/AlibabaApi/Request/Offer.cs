// Stand-in for the 1688 open-platform SDK: requests and responses for offers and product attributes.
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using System.Collections.Generic;
using Alibaba.Api.Response;

namespace Alibaba.Api.Request
{
    /// <summary>
    /// OfferDeleteRequest here sends no business parameters, so nothing names the offer. The
    /// platform's offer.delete takes the id of the offer to delete.
    /// </summary>
    public class OfferDeleteRequest : BaseAlibabaRequest<OfferDeleteResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/offer.delete";
        }
    }

    public class OfferGetAllOfferListRequest : BaseAlibabaRequest<OfferGetAllOfferListResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/offer.getAllOfferList";
        }
    }

    public class OfferGetPublishOfferListRequest : BaseAlibabaRequest<OfferGetPublishOfferListResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/offer.getPublishOfferList";
        }
    }

    /// <summary>
    /// OfferGetRequest here also sends no parameters, while the platform's offer.get looks up the
    /// offer given by its id.
    /// </summary>
    public class OfferGetRequest : BaseAlibabaRequest<OfferGetResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/offer.get";
        }
    }

    public class OfferModifyIncrementRequest : BaseAlibabaRequest<OfferModifyIncrementResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/offer.modify.increment";
        }
    }

    public class OfferModifyRequest : BaseAlibabaRequest<OfferModifyResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/offer.modify";
        }
    }

    public class OfferModifyStockRequest : BaseAlibabaRequest<OfferModifyStockResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/offer.modify.stock";
        }
    }

    public class OfferNewRequest : BaseAlibabaRequest<OfferNewResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/offer.new";
        }
    }

    public class OffersModifyRequest : BaseAlibabaRequest<OffersModifyResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/offers.modify";
        }
    }

    public class ProductAttributesGetRequest : BaseAlibabaRequest<ProductAttributesGetResponse>
    {
        public override string GetApiName()
        {
            return "cn.alibaba.open/product.attributes.get";
        }
    }
}

namespace Alibaba.Api.Response
{
    public class OfferDeleteResponse : AlibabaResponse
    {
    }

    public class OfferGetAllOfferListResponse : AlibabaResponse
    {
    }

    public class OfferGetPublishOfferListResponse : AlibabaResponse
    {
        public List<AlibabaResult<AlibabaResult<object>>> Responses { get; set; }
    }

    public class OfferGetResponse : AlibabaResponse
    {
    }

    public class OfferModifyIncrementResponse : AlibabaResponse
    {
    }

    public class OfferModifyResponse : AlibabaResponse
    {
    }

    public class OfferModifyStockResponse : AlibabaResponse
    {
    }

    public class OfferNewResponse : AlibabaResponse
    {
    }

    public class OffersModifyResponse : AlibabaResponse
    {
    }

    public class ProductAttributesGetResponse : AlibabaResponse
    {
    }
}
