/*
 * Runs lists of SQL statements against the main database or a tool database given its connection
 * string. One pair takes a per-statement map of which statements may fail; the other lets any
 * statement fail.
 */
using System.Collections.Generic;

namespace Renrafen.ToolBox.IDao
{
    /// <summary>
    /// Implemented by UpdateDbDao.
    /// </summary>
    internal interface IUpdateDbDao : Renrafen.ToolBox.Common.IDaoBase
    {
        void UpdateDb(IList<string> sqlList, Dictionary<string, bool> dicSqlAllowError);
        void UpdateToolDb(string toolConnString, IList<string> sqlList, Dictionary<string, bool> dicSqlAllowError);
        void UpdateDbAllowAllSqlFail(IList<string> sqlList);
        void UpdateToolDbAllowAllSqlFail(string toolConnString, IList<string> sqlList);
    }
}
