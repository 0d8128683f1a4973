/*
 * Runs upgrade and schema-repair SQL against a tool's database and remembers, per tool code, the
 * upgrade XML last used. UpgardeToolDb looks up the tool's current and latest versions, records
 * the XML, and then asks the update service to move the database between those versions.
 */
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;
using System.Collections.Generic;

namespace Renrafen.ToolBox.Presenter.ToolServer
{
    class UpgradeToolDb : IUpgradeToolDb
    {
        private IUpdateDbService _updateDbService = null;
        private IDownOrUpgradeToolService _downOrUpgradeToolService = null;
        /// <summary>
        /// Keyed by tool code, so upgrading ("A", conn, x1) and then ("A", conn, x2) leaves x2
        /// under "A".
        /// </summary>
        private Dictionary<string, string> _updateToolSqlDic = null;

        public UpgradeToolDb(IUpdateDbService updateDbService, IDownOrUpgradeToolService downOrUpgradeToolService)
        {
            _updateDbService = updateDbService;
            _downOrUpgradeToolService = downOrUpgradeToolService;

            _updateToolSqlDic = new Dictionary<string, string>();
        }

        public void UpgardeToolDb(string toolCode, string toolConnString, string toolUpgradeSqlXml)
        {
            if (string.IsNullOrEmpty(toolCode) || string.IsNullOrEmpty(toolConnString) || string.IsNullOrEmpty(toolUpgradeSqlXml))
            {
                return;
            }

            var toolVerDb = _downOrUpgradeToolService.GetToolVer(toolCode);
            if (toolVerDb == null)
            {
                return;
            }

            // Recorded before the update runs, so the entry stays even if UpdateToolDb throws.
            _updateToolSqlDic[toolCode] = toolUpgradeSqlXml;

            _updateDbService.UpdateToolDb(toolConnString, toolUpgradeSqlXml, toolVerDb.Curver, toolVerDb.Lastver);
        }

        public void RepaireToolDbSchema(string toolConnString, string toolSqlXml)
        {
            if (string.IsNullOrEmpty(toolConnString) || string.IsNullOrEmpty(toolSqlXml))
            {
                return;
            }

            _updateDbService.RepaireToolDbSchema(toolConnString, toolSqlXml);
        }

        /// <summary>
        /// Hands out the live dictionary, not a copy, so callers see later upgrades and their own
        /// changes alter this instance.
        /// </summary>
        public Dictionary<string, string> GetToolSqlXmlDic()
        {
            return _updateToolSqlDic;
        }
    }
}
