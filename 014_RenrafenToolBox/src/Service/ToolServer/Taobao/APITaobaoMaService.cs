using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Common.Utility;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.ViewModel.Response;
using Renrafen.ToolBox.ViewModel.Request;
using Top.Api;
using Renrafen.ToolBox.HttpApiClient.Taobao;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    /// <summary>
    /// Declares no members, so the interfaces it implements must declare none for this to compile.
    /// </summary>
    class APITaobaoMaService : IAPITaobaoMaService, IServiceBase
    {
    }
}
