// Stand-in for the Taobao open-platform (TOP) SDK: requests and responses for logistics and delivery templates (taobao.logistics.*, taobao.delivery.*).
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using System.Collections.Generic;
using Top.Api.Domain;
using Top.Api.Response;

namespace Top.Api.Request
{
    public class LogisticsAddressReachableRequest : BaseTopRequest<LogisticsAddressReachableResponse>
    {
        public override string GetApiName()
        {
            return "taobao.logistics.address.reachable";
        }
    }

    public class LogisticsAddressSearchRequest : BaseTopRequest<LogisticsAddressSearchResponse>
    {
        public override string GetApiName()
        {
            return "taobao.logistics.address.search";
        }
    }

    public class LogisticsDummySendRequest : BaseTopRequest<LogisticsDummySendResponse>
    {
        public override string GetApiName()
        {
            return "taobao.logistics.dummy.send";
        }
    }

    /// <summary>
    /// No tid, out_sid or company_code is sent here, though the SDK's request carries them to name
    /// the trade, the waybill and the carrier.
    /// </summary>
    public class LogisticsOfflineSendRequest : BaseTopRequest<LogisticsOfflineSendResponse>
    {
        public override string GetApiName()
        {
            return "taobao.logistics.offline.send";
        }
    }

    public class LogisticsOnlineConfirmRequest : BaseTopRequest<LogisticsOnlineConfirmResponse>
    {
        public override string GetApiName()
        {
            return "taobao.logistics.online.confirm";
        }
    }

    public class LogisticsOnlineSendRequest : BaseTopRequest<LogisticsOnlineSendResponse>
    {
        public override string GetApiName()
        {
            return "taobao.logistics.online.send";
        }
    }

    public class LogisticsOrdersDetailGetRequest : BaseTopRequest<LogisticsOrdersDetailGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.logistics.orders.detail.get";
        }
    }

    public class LogisticsPartnersGetRequest : BaseTopRequest<LogisticsPartnersGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.logistics.partners.get";
        }
    }

    /// <summary>
    /// No business parameters are sent here, unlike the SDK's request, which takes the trade id and
    /// the seller nick.
    /// </summary>
    public class LogisticsTraceSearchRequest : BaseTopRequest<LogisticsTraceSearchResponse>
    {
        public override string GetApiName()
        {
            return "taobao.logistics.trace.search";
        }
    }

    public class DeliveryTemplateAddRequest : BaseTopRequest<DeliveryTemplateAddResponse>
    {
        public override string GetApiName()
        {
            return "taobao.delivery.template.add";
        }
    }

    public class DeliveryTemplateGetRequest : BaseTopRequest<DeliveryTemplateGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.delivery.template.get";
        }
    }

    public class DeliveryTemplatesGetRequest : BaseTopRequest<DeliveryTemplatesGetResponse>
    {
        public string Fields { get; set; }

        public override string GetApiName()
        {
            return "taobao.delivery.templates.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("fields", this.Fields);
            return parameters;
        }
    }
}

namespace Top.Api.Response
{
    public class LogisticsAddressReachableResponse : TopResponse
    {
    }

    public class LogisticsAddressSearchResponse : TopResponse
    {
    }

    public class LogisticsDummySendResponse : TopResponse
    {
    }

    public class LogisticsOfflineSendResponse : TopResponse
    {
    }

    public class LogisticsOnlineConfirmResponse : TopResponse
    {
    }

    public class LogisticsOnlineSendResponse : TopResponse
    {
    }

    public class LogisticsOrdersDetailGetResponse : TopResponse
    {
    }

    /// <summary>
    /// Empty here; the SDK's response lists the logistics partners.
    /// </summary>
    public class LogisticsPartnersGetResponse : TopResponse
    {
    }

    public class LogisticsTraceSearchResponse : TopResponse
    {
    }

    public class DeliveryTemplateAddResponse : TopResponse
    {
    }

    public class DeliveryTemplateGetResponse : TopResponse
    {
    }

    /// <summary>
    /// Only the template list is kept; the SDK's response also carries the total count.
    /// </summary>
    public class DeliveryTemplatesGetResponse : TopResponse
    {
        public List<DeliveryTemplate> DeliveryTemplates { get; set; }
    }
}
