/*
 * Declares an IAPITaobaoMa implementation with a service field and a parameterless constructor
 * whose body is empty; it defines no methods of its own.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Tool;
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Presenter.ToolServer.Taobao
{
    class APITaobaoMa : IAPITaobaoMa
    {
        private IAPITaobaoMaService _aPITaobaoMaService = null;
        public APITaobaoMa()
        {
        }
    }
}
