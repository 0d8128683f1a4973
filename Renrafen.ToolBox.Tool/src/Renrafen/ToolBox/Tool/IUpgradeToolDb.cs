/*
 * Upgrades or repairs a tool database through its connection string, using SQL XML text.
 * GetToolSqlXmlDic supplies such texts keyed by string.
 */
using System.Collections.Generic;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 工具数据库的升级与修复
    /// </summary>
    public interface IUpgradeToolDb
    {
        void UpgardeToolDb(string toolCode, string toolConnString, string toolUpgradeSqlXml);
        void RepaireToolDbSchema(string toolConnString, string toolSqlXml);
        Dictionary<string, string> GetToolSqlXmlDic();
    }
}
