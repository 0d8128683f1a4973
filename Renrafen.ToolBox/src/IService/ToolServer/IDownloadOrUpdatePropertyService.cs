/*
 * Its one method is keyed by sort id, the same key that IDownloadOrUpdatePropertyDao uses.
 */
namespace Renrafen.ToolBox.IService.ToolServer
{
    /// <summary>
    /// 下载或更新类目属性
    /// </summary>
    internal interface IDownloadOrUpdatePropertyService : Renrafen.ToolBox.Common.IServiceBase
    {
        void DownloadOrUpdatePropertyDefaultValue(int sortId);
    }
}
