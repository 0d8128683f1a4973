/*
 * Computes where a tool's upgrade file is installed and where its downloaded copy is stored, under
 * a per-tool folder 'Tool<sep><toolCode><sep>' in the application directory. An install path is
 * either the system directory, when the file's Path is '@system', or the tool folder plus an
 * optional subfolder, which is created if absent. Each computed path passes through
 * EnsureWithinFolder, which throws InvalidOperationException when the resolved path leaves its
 * base folder, so a Name or Path holding '..' cannot escape it.
 */
using System;
using Renrafen.CommonUtil;
using Renrafen.ApiClient.Upgrade;

namespace Renrafen.ToolBox.Service
{
    class BaseServiceForDownOrUpgrade
    {
        /// <summary>
        /// 获取tool的启动目录
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        protected string GetToolStartPath(string toolCode)
        {
            return Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Tool" + System.IO.Path.DirectorySeparatorChar + toolCode + System.IO.Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 获取安装文件的完全路径
        /// </summary>
        /// <param name="updateFile"></param>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        protected string GetInstallFullName(FileBean updateFile, string toolCode)
        {
            string installPathFull = null;
            // The '@system' match ignores case; the file then goes straight into the system
            // directory under its Name.
            if (updateFile.Path != null && updateFile.Path.ToLower() == "@system")
            {
                installPathFull = System.Environment.SystemDirectory + "\\" + updateFile.Name;
                EnsureWithinFolder(System.Environment.SystemDirectory, installPathFull);
            }
            else
            {
                if (!string.IsNullOrEmpty(updateFile.Path))
                {
                    installPathFull = GetToolStartPath(toolCode) + updateFile.Path;
                    // The subfolder needs a trailing backslash so Name is appended as a file
                    // inside it rather than joined onto the folder name.
                    if (!installPathFull.EndsWith(@"\"))
                    {
                        installPathFull += @"\";
                    }
                    // The folder is checked before it is created, and the full path is checked
                    // again once Name is appended.
                    EnsureWithinFolder(GetToolStartPath(toolCode), installPathFull);
                    //不存在时创建
                    if (!System.IO.Directory.Exists(installPathFull))
                    {
                        System.IO.Directory.CreateDirectory(installPathFull);
                    }
                    installPathFull += updateFile.Name;
                    EnsureWithinFolder(GetToolStartPath(toolCode), installPathFull);
                }
                else
                {
                    installPathFull = GetToolStartPath(toolCode) + updateFile.Name;
                    EnsureWithinFolder(GetToolStartPath(toolCode), installPathFull);
                }
            }

            return installPathFull;
        }

        /// <summary>
        /// 确认路径位于指定目录之内
        /// </summary>
        /// <param name="baseDir"></param>
        /// <param name="fullName"></param>
        private static void EnsureWithinFolder(string baseDir, string fullName)
        {
            string basePath = System.IO.Path.GetFullPath(baseDir);
            if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                basePath += System.IO.Path.DirectorySeparatorChar;
            }
            string targetPath = System.IO.Path.GetFullPath(fullName);
            // GetFullPath resolves '..' segments first. The base gets a trailing separator so a
            // sibling folder such as 'abc2' does not pass as inside 'abc', and the second test
            // accepts the base folder itself. Example: base '<tool>\temp\' with UuidName '..\..\x'
            // resolves outside and throws.
            if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) &&
                !string.Equals(targetPath + System.IO.Path.DirectorySeparatorChar, basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("File path is outside of the target folder: " + fullName);
            }
        }

        /// <summary>
        /// 获取Api存储文件的完全路径
        /// </summary>
        /// <param name="updateFile"></param>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        protected string GetStoredFileFullName(FileBean updateFile, string toolCode)
        {
            string storeFileFullPath = null;
            if (updateFile != null)
            {
                // Downloads are kept in the tool's temp subfolder under UuidName; a null
                // updateFile gives null.
                string tempFolder = GetToolStartPath(toolCode) + "temp" + System.IO.Path.DirectorySeparatorChar;
                storeFileFullPath = tempFolder + updateFile.UuidName;
                EnsureWithinFolder(tempFolder, storeFileFullPath);
            }

            return storeFileFullPath;
        }
    }
}
