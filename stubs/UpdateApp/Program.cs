// Stand-in for the tool box's updater, Update/UpdateApp.exe: another program, not in this code set
// (UpdateUtil holds helpers of it). UpgradeToolBoxService.Upgrade starts it with
// "/c <the program's path, spaces as commas>". Once the program has ended, it asks the upgrade
// service (NeedUpdate, at AppConfig/Domain/Upgrade of the program's AppConfig.xml) for the newest
// version of updateConfig.xml's proCode, records it there (lastVer = the old curVer, curVer = the
// new one) and starts the program again. It replaces no files: the service holds no package of the
// tool box. Its errors go to the log (Log/ beside it) through UpdateUtil.UpdateLog.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using Renrafen.ApiClient.Request.Upgrade;
using Renrafen.ApiClient.Response.Upgrade;
using Renrafen.CommonUtil;
using UpdateUtil;

namespace UpdateApp
{
    static class Program
    {
        static void Main(string[] args)
        {
            try
            {
                string programFile = args[1].Replace(",", " ");
                // the program ends after starting this one (under Mono, a program started as "mono <exe>" bears the exe's name)
                while (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(programFile)).Length > 0)
                {
                    Thread.Sleep(500);
                }
                XElement settings = XDocument.Load(Path.Combine(Path.GetDirectoryName(programFile), AppConfig.ConfigFileName)).Root;
                string domain = settings.Element("AppConfig").Element("Domain").Element("Upgrade").Value.Trim();
                XmlConfigUtil record = new XmlConfigUtil(AppConfig.CurrentDomainDirectory + "updateConfig.xml");
                string curVer = record.GetXmlConfig("curVer");
                NeedUpdateResponse res = new NeedUpdateRequest(domain) { ToolCode = record.GetXmlConfig("proCode"), CurVersion = curVer }.GetResponse();
                if (res.IsError)
                {
                    throw new Exception("检查版本失败，" + res.ErrorMessage);
                }
                if (res.NeedUpdate)
                {
                    record.SaveXmlConfig("lastVer", curVer);
                    record.SaveXmlConfig("curVer", res.Version);
                }
                // under Mono started as the README starts it, so that its process bears its own name
                if (Type.GetType("Mono.Runtime") != null)
                {
                    Process.Start("mono", "\"" + programFile + "\"");
                }
                else
                {
                    Process.Start(programFile);
                }
            }
            catch (Exception ex)
            {
                UpdateLog.ErrorHandler("升级失败", ex);
            }
        }
    }
}
