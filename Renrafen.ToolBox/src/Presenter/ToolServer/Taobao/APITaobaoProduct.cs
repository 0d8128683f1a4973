/*
 * Holds an IAPITaobaoProductService given to its constructor; as an IAPITaobaoProduct
 * implementation it defines no other members.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Tool;
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Presenter.ToolServer.Taobao
{
    class APITaobaoProduct : IAPITaobaoProduct
    {
        private IAPITaobaoProductService _aPITaobaoProductService = null;

        public APITaobaoProduct(IAPITaobaoProductService aPITaobaoProductService)
        {
            _aPITaobaoProductService = aPITaobaoProductService;
        }
    }
}
