/*
 * Relays the message produce, confirm and consume calls of IAPITaobaoTmc to an injected
 * IAPITaobaoTmcService. Each method forwards its Top.Api request with the shopId and returns the
 * service's response unchanged.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Tool;
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Presenter.ToolServer.Taobao
{
    class APITaobaoTmc : IAPITaobaoTmc
    {
        private IAPITaobaoTmcService _aPITaobaoTmcService = null;

        public APITaobaoTmc(IAPITaobaoTmcService aPITaobaoTmcService)
        {
            _aPITaobaoTmcService = aPITaobaoTmcService;
        }

        public TmcMessageProduceResponse MessageProduce(Top.Api.Request.TmcMessageProduceRequest request, int shopId)
        {
            return _aPITaobaoTmcService.MessageProduce(request, shopId);
        }

        /// <summary>
        /// Confirming and consuming are separate calls with no state kept between them here, so the
        /// caller must carry any data from a consume response into its confirm request.
        /// </summary>
        public TmcMessagesConfirmResponse MessagesConfirm(Top.Api.Request.TmcMessagesConfirmRequest request, int shopId)
        {
            return _aPITaobaoTmcService.MessagesConfirm(request, shopId);
        }

        public TmcMessagesConsumeResponse MessagesConsume(Top.Api.Request.TmcMessagesConsumeRequest request, int shopId)
        {
            return _aPITaobaoTmcService.MessagesConsume(request, shopId);
        }
    }
}
