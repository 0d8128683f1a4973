/*
 * SendErrorInfo takes the exception together with the user's feedback text. GetAllClientTool
 * returns a string-to-string map, and GetLatestUseTool returns a single string.
 */
using System.Collections.Generic;
using System;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Implemented by ExceptionService.
    /// </summary>
    internal interface IExceptionService : Renrafen.ToolBox.Common.IServiceBase
    {
        Dictionary<string, string> GetAllClientTool();
        void SendErrorInfo(Exception ex, string userFeedBack);
        string GetLatestUseTool();
    }
}
