using System;
using Microsoft.Win32;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 网页相关
    /// </summary>
    public static class HtmlUtil
    {
        /// <summary>
        /// IE 主版本号，读不到时为 0
        /// </summary>
        public static int GetIEVersion()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer"))
                {
                    if (key == null) return 0;
                    string ver = Convert.ToString(key.GetValue("svcVersion") ?? key.GetValue("Version"));
                    return DataConvert.ToInt(ver.Split('.')[0]);
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
