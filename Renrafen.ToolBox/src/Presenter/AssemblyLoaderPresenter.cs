/*
 * Finds and creates a tool's view from its tool code. The service supplies the tool's assemblies,
 * and each is scanned by reflection. The first type whose direct base is ToolViewBase is
 * instantiated. Failures while reading types are logged and count as no view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IPresenter;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Presenter
{
    internal class AssemblyLoaderPresenter : IAssemblyLoaderPresenter
    {
        private IAssemblyLoaderService service = null;

        public AssemblyLoaderPresenter(IAssemblyLoaderService service)
        {
            this.service = service;
        }

        #region IAssemblyLoaderPresenter 成员

        public bool IsLoaded(string toolCode)
        {
            return service.IsLoaded(toolCode);
        }

        public ToolViewBase GetToolView(string toolCode)
        {
            ToolViewBase view = null;
            IList<Assembly> assemblys = service.GetToolAsemblys(toolCode);
            if (assemblys == null || assemblys.Count <= 0)
            {
                return view;
            }
            // Assemblies are tried in the order the service returns them, and the first one
            // yielding a view wins. Null means no assembly had a matching type.
            for (int i = 0; i < assemblys.Count; i++)
            {
                view = GetToolView(assemblys[i]);
                if (view != null)
                {
                    break;
                }
            }
            return view;
        }

        #endregion

        private ToolViewBase GetToolView(Assembly assembly)
        {
            ToolViewBase toolView = null;
            try
            {
                Type[] types = assembly.GetTypes();
                for (int i = 0; i < types.Length; i++)
                {
                    Type baseType = types[i].BaseType;
                    // Only the direct base type is compared, so a class derived from a subclass of
                    // ToolViewBase is skipped. Activator.CreateInstance needs a public
                    // parameterless constructor.
                    if (baseType == typeof(ToolViewBase))
                    {
                        toolView = Activator.CreateInstance(types[i]) as ToolViewBase;
                        break;
                    }
                }
            }
            catch (ReflectionTypeLoadException ex)
            {
                if (ex.LoaderExceptions != null)
                {
                    for (int i = 0; i < ex.LoaderExceptions.Length; i++)
                    {
                        Log.WriteLog(ex.LoaderExceptions[i]);
                    }
                }
                else
                {
                    Log.WriteLog(ex);
                }
            }
            return toolView;
        }
    }
}
