/*
 * Upgrades the toolbox's own database behind a progress bar. The callback gets the connection
 * string and SQL XML from the upgrade service, then runs the schema update followed by the data
 * update.
 */
using Renrafen.ToolBox.Common;
using CatchUtil.subView;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Presenter
{
    class UpdateDbPresenter : IUpdateDbPresenter
    {
        private IUpdateDbService _updateDbService = null;
        private IUpgradeToolBoxService _upgradeToolBoxService = null;

        public UpdateDbPresenter(IUpdateDbService updateDbService,IUpgradeToolBoxService upgradeToolBoxService)
        {
            _updateDbService = updateDbService;
            _upgradeToolBoxService = upgradeToolBoxService;
        }

        public void UpdateDb()
        {
             // The argument binds to the private UpdateDb overload with the params object[]
             // signature, not to this parameterless method.
             ExcuteUseProgessBar.Excute("升级数据库",UpdateDb);
        }

        public void RepaireDbSchema()
        {
            _updateDbService.RepaireDbSchema();
        }

        private object UpdateDb(params object[] parms)
        {
            string toolBoxConnString = null;
            string toolBoxSqlXml = null;
            string toolBoxCode = _upgradeToolBoxService.GetToolBoxCode(out toolBoxConnString, out toolBoxSqlXml);

            _updateDbService.UpdateDb(toolBoxConnString, toolBoxSqlXml);
            // Runs only after UpdateDb returns, with the same connection string and XML; an
            // exception from UpdateDb skips it.
            _updateDbService.UpdateData(toolBoxConnString, toolBoxSqlXml);

            return null;
        }
    }
}
