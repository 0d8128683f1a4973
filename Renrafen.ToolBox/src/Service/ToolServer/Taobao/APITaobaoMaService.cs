/*
 * Declares APITaobaoMaService with an empty body, adding no members of its own.
 */
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IDao.ToolServer;
using Top.Api;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    class APITaobaoMaService : IAPITaobaoMaService, IServiceBase
    {
    }
}
