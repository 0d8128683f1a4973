/*
 * Loads an assembly from a file path. Deriving from MarshalByRefObject lets callers in another
 * application domain use it through a proxy.
 */
using System;
using System.IO;
using System.Reflection;


namespace Renrafen.ToolBox.Common
{
    public class AssemblyLoaderFromFile : MarshalByRefObject
    {
        public AssemblyLoaderFromFile()
        {
        }


        public Assembly LoadAssembly(string fullName)
        {
            // A missing file returns null instead of throwing.
            if (!File.Exists(fullName))
            {
                return null;
            }

            Assembly assembly = Assembly.LoadFile(fullName);
            return assembly;
        }
    }
}
