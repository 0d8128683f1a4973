// Stand-in for the Taobao open-platform (TOP) SDK: requests and responses for seller, time, subscription and after-sale (taobao.user.*, taobao.time.get, taobao.vas.*, taobao.aftersale.get).
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using System.Collections.Generic;
using Top.Api.Domain;
using Top.Api.Response;

namespace Top.Api.Request
{
    /// <summary>
    /// This stub does not override Validate, while the SDK requires fields.
    /// </summary>
    public class UserSellerGetRequest : BaseTopRequest<UserSellerGetResponse>
    {
        public string Fields { get; set; }

        public override string GetApiName()
        {
            return "taobao.user.seller.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("fields", this.Fields);
            return parameters;
        }
    }

    public class TimeGetRequest : BaseTopRequest<TimeGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.time.get";
        }
    }

    /// <summary>
    /// This stub does not override Validate, while the SDK requires article_code and nick.
    /// </summary>
    public class VasSubscribeGetRequest : BaseTopRequest<VasSubscribeGetResponse>
    {
        public string ArticleCode { get; set; }

        public string Nick { get; set; }

        public override string GetApiName()
        {
            return "taobao.vas.subscribe.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("article_code", this.ArticleCode);
            parameters.Add("nick", this.Nick);
            return parameters;
        }
    }

    public class AftersaleGetRequest : BaseTopRequest<AftersaleGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.aftersale.get";
        }
    }
}

namespace Top.Api.Response
{
    public class UserSellerGetResponse : TopResponse
    {
        public User User { get; set; }
    }

    public class TimeGetResponse : TopResponse
    {
        public string Time { get; set; }
    }

    public class VasSubscribeGetResponse : TopResponse
    {
        public List<ArticleUserSubscribe> ArticleUserSubscribes { get; set; }
    }

    public class AftersaleGetResponse : TopResponse
    {
        public List<AfterSale> AfterSales { get; set; }
    }
}
