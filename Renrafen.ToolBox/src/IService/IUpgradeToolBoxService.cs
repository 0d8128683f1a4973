/*
 * NeedUpgrade also returns mustUpgrade. GetToolBoxCode returns the code with the current and last
 * versions as out values.
 */
namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Implemented by UpgradeToolBoxService.
    /// </summary>
    internal interface IUpgradeToolBoxService : Renrafen.ToolBox.Common.IServiceBase
    {
        bool NeedUpgrade(out bool mustUpgrade);
        void Repare();
        void Upgrade();
        string GetToolBoxCode(out string curVersion, out string lastVersion);
    }
}
