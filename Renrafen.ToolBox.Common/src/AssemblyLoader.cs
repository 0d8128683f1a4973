/*
 * Loads every .dll in a directory, and the .exe files too when asked, into the current process and
 * returns the assemblies that loaded. Files that cannot be loaded as managed assemblies are
 * skipped. One shared instance is exposed through Singleton, and the class keeps no state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Renrafen.ToolBox.Common
{
    /// <summary>
    /// 加载某目录下的程序集
    /// </summary>
    public class AssemblyLoader
    {
        private static readonly AssemblyLoader _singleton = new AssemblyLoader();

        public static AssemblyLoader Singleton
        {
            get { return _singleton; }
        }

        /// <summary>
        /// 加载目录中的 dll 与 exe，不能加载的文件跳过
        /// </summary>
        /// <param name="path">目录</param>
        /// <param name="includeSubDirectory">是否包括子目录</param>
        /// <param name="includeExe">是否包括 exe</param>
        public IList<Assembly> LoadAssembliesOnlyInPath(string path, bool includeSubDirectory, bool includeExe)
        {
            IList<Assembly> list = new List<Assembly>();
            SearchOption option = includeSubDirectory ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            // Directory.GetFiles throws if path is missing or invalid. The .dll matches come first
            // and any .exe matches are appended after them, so the returned list keeps that order.
            List<string> files = new List<string>(Directory.GetFiles(path, "*.dll", option));
            if (includeExe)
            {
                files.AddRange(Directory.GetFiles(path, "*.exe", option));
            }
            foreach (string file in files)
            {
                // Only these two load failures are swallowed, such as a native DLL giving
                // BadImageFormatException; any other exception leaves the method and discards the
                // partial list.
                try
                {
                    list.Add(Assembly.LoadFrom(file));
                }
                catch (BadImageFormatException)
                {
                }
                catch (FileLoadException)
                {
                }
            }
            return list;
        }
    }
}
