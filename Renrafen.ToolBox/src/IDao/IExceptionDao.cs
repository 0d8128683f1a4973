/*
 * Data calls for the exception flow: upload error text, fetch the latest-used tool, list all
 * client tools.
 */
using System.Collections.Generic;

namespace Renrafen.ToolBox.IDao
{
    using Renrafen.ToolBox.DbEntity;

    internal interface IExceptionDao : Renrafen.ToolBox.Common.IDaoBase
    {
        void UploadErrInfo(string error);
        Tool_latestUse GetLatestUseTool();
        IList<Tool_productsInfo> GetAllClientTool();
    }
}
