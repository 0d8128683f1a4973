/*
 * Declares APITaobaoProductService as an empty class that adds no members.
 */
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IDao.ToolServer;
using Top.Api;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    class APITaobaoProductService : IAPITaobaoProductService, IServiceBase
    {
    }
}
