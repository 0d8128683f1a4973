namespace Renrafen.ToolBox.IService.ToolServer.Taobao
{
    /// <summary>
    /// Implemented by APITaobaoMaService.
    /// </summary>
    internal interface IAPITaobaoMaService : Renrafen.ToolBox.Common.IServiceBase
    {
    }
}
