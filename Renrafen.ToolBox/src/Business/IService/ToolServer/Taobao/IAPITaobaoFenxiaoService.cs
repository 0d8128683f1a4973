namespace Renrafen.ToolBox.Business.IService.ToolServer.Taobao
{
    using Top.Api.Request;
    using Top.Api.Response;

    /// <summary>
    /// 淘宝分销
    /// </summary>
    internal interface IAPITaobaoFenxiaoService : Renrafen.ToolBox.Common.IServiceBase
    {
        /// <summary>
        /// 获取分销商用户登录信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        FenxiaoLoginUserGetResponse FenxiaoLoginUserGet(FenxiaoLoginUserGetRequest request, int shopId);

        /// <summary>
        /// 获取分销商订单列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        FenxiaoOrdersGetResponse GetFenxiaoOrders(FenxiaoOrdersGetRequest request, int shopId);

        /// <summary>
        /// [根据外部编码获取商品SKU列表]taobao.scitem.outercode.get
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        ScitemOutercodeGetResponse GetScitemOutercode(ScitemOutercodeGetRequest request, int shopId);

        /// <summary>
        /// [订单付款确认]taobao.fenxiao.order.confirmPaid
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        FenxiaoOrderConfirmPaidResponse ConfirmPaidFenxiaoOrder(FenxiaoOrderConfirmPaidRequest request, int shopId);

        /// <summary>
        /// [分销商订单备注]taobao.fenxiao.orderremark.update
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        FenxiaoOrderRemarkUpdateResponse UpdateFenxiaoOrderRemark(FenxiaoOrderRemarkUpdateRequest request, int shopId);

        /// <summary>
        /// [分销产品目录查询](taobao.fenxiao.productcats.get)
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        FenxiaoProductcatsGetResponse GetFenxiaoProductcats(FenxiaoProductcatsGetRequest request, int shopId);

        /// <summary>
        /// 获取商家铺货商品列表[taobao.fenxiao.products.get]
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        FenxiaoProductsGetResponse GetFenxiaoProducts(FenxiaoProductsGetRequest request, int shopId);

        /// <summary>
        /// [查询所有批发商代发订单]taobao.fenxiao.dealer.requisitionorder.get
        /// 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        FenxiaoDealerRequisitionorderGetResponse GetDealerRequisitionorder(FenxiaoDealerRequisitionorderGetRequest request, int shopId);

        /// <summary>
        /// [查询批发商代发订单或订单信息修改后]taobao.fenxiao.dealer.requisitionorder.query
        /// 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        FenxiaoDealerRequisitionorderQueryResponse QueryDealerRequisitionorder(FenxiaoDealerRequisitionorderQueryRequest request, int shopId);
    }



}
