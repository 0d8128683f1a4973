/*
 * Updates take a current and last version pair. They target either the main database or a tool
 * database given by connection string and SQL XML. Only the two update methods return bool.
 */
namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Implemented by UpdateDbService.
    /// </summary>
    internal interface IUpdateDbService : Renrafen.ToolBox.Common.IServiceBase
    {
        void RepaireToolDbSchema(string toolConnString, string toolSqlXml);
        bool UpdateToolDb(string toolConnString, string toolSqlXml, string curVersion, string lastVersion);
        bool UpdateDb(string curVersion, string lastVersion);
        void UpdateData(string curVersion, string lastVersion);
        void RepaireDbSchema();
    }
}
