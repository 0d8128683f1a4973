namespace Renrafen.ToolBox.IService.ToolServer.Taobao
{
    /// <summary>
    /// Implemented by APITaobaoProductService.
    /// </summary>
    internal interface IAPITaobaoProductService : Renrafen.ToolBox.Common.IServiceBase
    {
    }
}
