using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.Common.Utility;
using Renrafen.ToolBox.ViewModel.Response;
using Renrafen.ToolBox.ViewModel.Request;
using Top.Api;
using Renrafen.ToolBox.HttpApiClient.Taobao;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    /// <summary>
    /// Empty, so it compiles only while IAPITaobaoProductService and IServiceBase declare no
    /// members.
    /// </summary>
    class APITaobaoProductService : IAPITaobaoProductService, IServiceBase
    {
    }
}
