/*
 * Sets up Windows-only prerequisites for the embedded browser at startup. The emulation entry is
 * written under HKEY_CURRENT_USER, keyed by this program's file name, and its value is derived
 * from the installed IE version. NeedChangeIEInfo reports whether that entry is missing or differs
 * from the derived value, and ChangeIEInfo writes it. RegisterCom runs regsvr32 silently on each
 * listed DLL found in the program directory. Failures are logged or reported as false rather than
 * thrown, except where a registry or process call fails outside a try block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 程序启动时的系统设置：让内嵌浏览器按本机 IE 的版本显示网页，注册内嵌浏览器所需的 COM 组件。
    /// 只在 Windows 上有这些设置，其它系统上无事可做。
    /// </summary>
    class ProgramService : IProgramService, IServiceBase
    {
        /// <summary>
        /// 内嵌浏览器的 IE 版本设置（按程序文件名）
        /// </summary>
        private const string BROWSER_EMULATION = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";

        /// <summary>
        /// 需要注册的 COM 组件（程序目录下）
        /// </summary>
        private static readonly string[] COM_FILES = new string[] { "csExWBDLMan.dll" };

        /// <summary>
        /// Win32NT covers every NT-based Windows; on any other platform the registry and regsvr32
        /// steps are skipped.
        /// </summary>
        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        private static string ExeName
        {
            // Only the file name without a directory is used, because the emulation entries are
            // named by executable name alone.
            get { return Path.GetFileName(Application.ExecutablePath); }
        }

        /// <summary>
        /// 本机 IE 对应的浏览器模式值，如 IE11 为 11001；没有 IE 时为 0
        /// </summary>
        private static int EmulationValue
        {
            get
            {
                int ieVer = HtmlUtil.GetIEVersion();
                // For example, a reported version of 9 gives 9001. Any version of zero or below
                // gives 0, which NeedChangeIEInfo treats as nothing to set.
                return ieVer <= 0 ? 0 : ieVer * 1000 + 1;
            }
        }

        #region IProgramService 成员

        public bool NeedChangeIEInfo()
        {
            // This is the only check for Windows and IE presence; ChangeIEInfo does not repeat it
            // and would write 0 if called when EmulationValue is 0.
            if (!IsWindows || EmulationValue == 0)
            {
                return false;
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(BROWSER_EMULATION))
            {
                // The key is opened read-only. A missing key counts as needing a change, and so
                // does any stored value that differs from the derived one.
                return key == null || DataConvert.ToInt(key.GetValue(ExeName)) != EmulationValue;
            }
        }

        public bool ChangeIEInfo()
        {
            try
            {
                // CreateSubKey opens the key for writing and creates it if it is absent, so a
                // first run needs no separate create step.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(BROWSER_EMULATION))
                {
                    key.SetValue(ExeName, EmulationValue, RegistryValueKind.DWord);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog("修改IE版本设置失败", ex);
                return false;
            }
        }

        public bool RegisterCom()
        {
            if (!IsWindows)
            {
                return true;
            }
            foreach (string comFile in COM_FILES)
            {
                // The path is built by plain concatenation, so CurrentDomainDirectory must end
                // with a directory separator.
                string file = AppConfig.CurrentDomainDirectory + comFile;
                if (!File.Exists(file))
                {
                    continue;
                }
                try
                {
                    // The /s switch suppresses regsvr32's message boxes. The path is quoted so a
                    // directory containing spaces stays a single argument.
                    ProcessStartInfo info = new ProcessStartInfo("regsvr32.exe", "/s \"" + file + "\"");
                    info.UseShellExecute = false;
                    info.CreateNoWindow = true;
                    using (Process p = Process.Start(info))
                    {
                        p.WaitForExit();
                        // A non-zero exit code stops the loop at once, so any later files in the
                        // list are not attempted.
                        if (p.ExitCode != 0)
                        {
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog("注册COM组件" + comFile + "失败", ex);
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
