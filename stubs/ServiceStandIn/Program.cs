// Stand-in for the vendor's remote services (sign-in, user service, upgrade, base data, messages,
// white list, error log) and the Shopee open platform (Shopee.cs): a small HTTP server on 127.0.0.1 only. The port is the one of the
// AppConfig/Domain/Login address in the host's settings file (AppConfig.xml). At its start it reads
// the built goods tool (Tool/XPSP beside that file, or ServiceStandIn/ToolFolder there) into the
// upgrade service's XPSP package.
// Usage: ServiceStandIn.exe <AppConfig.xml> [data folder]
using System;
using System.IO;
using System.Threading;
using System.Xml.Linq;

namespace ServiceStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string settings = args.Length > 0 ? args[0] : "AppConfig.xml";
            string dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            int port = PortFromSettings(settings);
            StandInServer server = new StandInServer(port, dataDir);
            server.ReadToolPackage("XPSP", ToolFolderFromSettings(settings));
            server.Start();
            Console.WriteLine("ServiceStandIn listening on http://127.0.0.1:" + port + "/ (data " + dataDir + ")");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 商品工具 XPSP 的安装包所取的目录：配置文件的 ServiceStandIn/ToolFolder（相对配置文件所在目录），
        /// 没有时为配置文件旁的 Tool/XPSP
        /// </summary>
        public static string ToolFolderFromSettings(string settingsFile)
        {
            XElement setting = XDocument.Load(settingsFile).Root.Element("ServiceStandIn");
            string folder = setting != null && setting.Element("ToolFolder") != null ? setting.Element("ToolFolder").Value.Trim() : Path.Combine("Tool", "XPSP");
            return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(settingsFile)), folder);
        }

        /// <summary>
        /// 取配置文件中登录服务地址（AppConfig/Domain/Login）的端口
        /// </summary>
        public static int PortFromSettings(string settingsFile)
        {
            XElement domain = XDocument.Load(settingsFile).Root.Element("AppConfig").Element("Domain");
            return new Uri(domain.Element("Login").Value.Trim()).Port;
        }
    }
}
