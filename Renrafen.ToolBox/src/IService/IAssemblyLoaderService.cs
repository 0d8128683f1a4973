/*
 * Assemblies are looked up by tool code. GetToolAsemblys returns a list, so one tool may span
 * several assemblies.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 客户端工具程序集的加载
    /// </summary>
    internal interface IAssemblyLoaderService : Renrafen.ToolBox.Common.IServiceBase
    {
        bool IsLoaded(string toolCode);
        IList<Assembly> GetToolAsemblys(string toolCode);
    }
}
