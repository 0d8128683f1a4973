/*
 * StartUpdate begins the work and InExc reports whether it is running. Progress reports overall
 * and current-task values with text, and finish reports a success flag with error text.
 */
namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Implemented by SysBaseDataService.
    /// </summary>
    internal interface ISysBaseDataService : Renrafen.ToolBox.Common.IServiceBase
    {
        void StartUpdate();
        bool InExc { get; }
        void Stop();
        event SysBaseDataProgressChangedEventHanlder SysBaseDataProgressChanged;
        event SysBaseDataProgressFinishEventHanlder SysBaseDataProgressFinish;
    }
}
