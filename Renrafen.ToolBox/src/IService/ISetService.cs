/*
 * Settings are exposed two ways: as a whole SetViewEntity to get and save, and as separate
 * properties. SelectOpeWhenExit and AlertBackWhenExitInterval are ints, and the other six
 * properties are bools.
 */
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Implemented by SetService.
    /// </summary>
    internal interface ISetService : Renrafen.ToolBox.Common.IServiceBase
    {
        SetViewEntity GetSetViewEntity();
        void SaveSetViewEntity(SetViewEntity setViewEntity);
        bool AutoLogin { get; set; }
        bool KeepHighQuality { get; set; }
        bool DownloadSeepUp { get; set; }
        bool SaveInOneDirectory { get; set; }
        int SelectOpeWhenExit { get; set; }
        bool NoRemindNextTimeWhenExit { get; set; }
        bool AlertBackWhenExit { get; set; }
        int AlertBackWhenExitInterval { get; set; }
    }
}
