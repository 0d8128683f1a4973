namespace PDDSDK.Response
{
    /// <summary>
    /// pdd.logistics.companies.get 的响应；快递公司列表原样保留在 Body 中。
    /// </summary>
    public class CompaniesGetResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.goods.information.get 的响应；商品信息原样保留在 Body 中。
    /// </summary>
    public class GoodsInformationGetResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.ddk.oauth.goods.prom.url.generate 的响应；推广链接原样保留在 Body 中。
    /// </summary>
    public class PddDdkOauthGoodsPromUrlGenerateResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.rdc.pddgenius.sendgoods.cancel 的响应。
    /// </summary>
    public class OnlineCreateResponse : PDDResponse
    {
    }

    /// <summary>
    /// 退款增量查询中的一条退款。
    /// </summary>
    public class RefundIncrement
    {
    }
}

namespace PDDSDK
{
    /// <summary>
    /// 订单详情（OrderGetResponse.Order）。
    /// </summary>
    public class Order
    {
    }
}
