/*
 * Loads a client tool's assemblies from its folder under the application directory, loading the
 * tools it depends on first. Any IRegisterBase classes found in those assemblies are added to the
 * running container. Results are cached per tool code for the life of this service, so a repeat
 * request returns the cached list without touching disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Autofac;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 客户端工具的程序集：从工具目录 Tool\工具编码\ 加载（先加载它依赖的工具），
    /// 并把工具自己的 Register 注册进容器。每个工具只加载一次。
    /// </summary>
    class AssemblyLoaderService : IAssemblyLoaderService, IServiceBase
    {
        private IAssemblyLoaderDao _assemblyLoaderDao = null;

        /// <summary>
        /// Keyed by tool code ignoring case, so "ABC" and "abc" share one entry. A tool's value is
        /// an empty list while that tool is still being loaded.
        /// </summary>
        private Dictionary<string, IList<Assembly>> _loaded = new Dictionary<string, IList<Assembly>>(StringComparer.OrdinalIgnoreCase);

        public AssemblyLoaderService(IAssemblyLoaderDao assemblyLoaderDao)
        {
            _assemblyLoaderDao = assemblyLoaderDao;
        }

        #region IAssemblyLoaderService 成员

        public bool IsLoaded(string toolCode)
        {
            return _loaded.ContainsKey(toolCode);
        }

        /// <summary>
        /// Example where tool A depends on B and B depends on A: A gets a placeholder and loads B.
        /// B gets a placeholder, finds A already present, skips it and loads its own files, then A
        /// loads its files. A dependency's registers therefore reach the container before the
        /// dependent's.
        /// </summary>
        public IList<Assembly> GetToolAsemblys(string toolCode)
        {
            IList<Assembly> assemblys;
            if (_loaded.TryGetValue(toolCode, out assemblys))
            {
                return assemblys;
            }
            string toolPath = AppConfig.CurrentDomainDirectory + "Tool" + Path.DirectorySeparatorChar + toolCode + Path.DirectorySeparatorChar;
            // A missing folder returns an empty list and caches nothing, so IsLoaded stays false
            // and a later call checks the disk again.
            if (!Directory.Exists(toolPath))
            {
                return new List<Assembly>();
            }
            // 先占位，相关工具互相依赖时不再重复加载
            _loaded[toolCode] = new List<Assembly>();
            IList<Tool_rel> relTools = _assemblyLoaderDao.GetRelTools(toolCode);
            if (relTools != null)
            {
                foreach (Tool_rel rel in relTools)
                {
                    // Relations with an empty code are skipped. The recursive call's return value
                    // is ignored; only its caching and registration matter.
                    if (!string.IsNullOrEmpty(rel.Reltoolcode) && !IsLoaded(rel.Reltoolcode))
                    {
                        GetToolAsemblys(rel.Reltoolcode);
                    }
                }
            }
            assemblys = AssemblyLoader.Singleton.LoadAssembliesOnlyInPath(toolPath, true, false);
            AddToolRegisters(assemblys);
            _loaded[toolCode] = assemblys;
            return assemblys;
        }

        #endregion

        /// <summary>
        /// 工具程序集中的 IRegisterBase 实现把工具的 dao、service、presenter 注册进已建好的容器
        /// </summary>
        private void AddToolRegisters(IList<Assembly> assemblys)
        {
            // A separate builder collects the registrations from every assembly of this tool and
            // applies them to the existing container in one Update call.
            ContainerBuilder builder = new ContainerBuilder();
            bool hasRegister = false;
            foreach (Assembly assembly in assemblys)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // An assembly whose types cannot all be loaded is logged and skipped as a
                    // whole, including any register classes it does contain.
                    Log.WriteLog(ex);
                    continue;
                }
                foreach (Type type in types)
                {
                    // Only concrete classes qualify. Activator.CreateInstance(type) needs a public
                    // parameterless constructor, and any exception it throws propagates out of
                    // GetToolAsemblys.
                    if (typeof(IRegisterBase).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract)
                    {
                        ((IRegisterBase)Activator.CreateInstance(type)).AddRegister(builder);
                        hasRegister = true;
                    }
                }
            }
            // Update is called only when at least one register was found, leaving the container
            // untouched otherwise.
            if (hasRegister)
            {
                builder.Update(ObjectGetter.Container);
            }
        }
    }
}
