/*
 * Connects the tool to its host's lifecycle. OnInitialTool must run first. It sets the tool code
 * and connection string in CommonData, builds and stores a local .sdf path when the host supplies
 * no connection string, then creates and upgrades the database and starts background work.
 * OnOpenTool starts the item list presenter and shows its view, and OnCloseTool stops the common
 * presenter's thread.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.IDao;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.IService;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 工具启动：工具编码和数据库连接、建库和升级、后台维护，然后打开商品列表
    /// </summary>
    public class ToolPresenter : IToolPresenter, IPresenterBase
    {
        /// <summary>
        /// 工具编码（工具目录 TOOL\XPSPGGMK）
        /// </summary>
        public const string ToolCode = "XPSPGGMK";

        private IToolService _toolService;

        public ToolPresenter(IToolService toolService)
        {
            _toolService = toolService;
        }

        public void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList)
        {
            // No base data types are reported as needing an update.
            needUpdateBaseDataTypeList = null;
            CommonData.ToolCode = ToolCode;
            string connString = ToolServer.GetDbConnString(ToolCode);
            if (string.IsNullOrEmpty(connString))
            {
                // 宿主没有给出时，工具库放在程序的数据目录
                string dataDir = AppConfig.CurrentDomainDirectory + AppConfig.GetConfig("Sys.Config", "data_Dir", null);
                if (!Directory.Exists(dataDir))
                {
                    Directory.CreateDirectory(dataDir);
                }
                // With data_Dir set to Data\ this gives Data Source=<app dir>Data\XPSPGGMK.sdf;
                // the config value needs a trailing separator for the file name to land inside the
                // folder. The string is stored back with the host so later runs get it directly.
                connString = "Data Source=" + dataDir + ToolCode + ".sdf";
                ToolServer.SetDdConnString(ToolCode, connString);
            }
            CommonData.ConnString = connString;
            // The database is created before the upgrade runs its SQL against it; the upgrade is
            // skipped when the host supplies no upgrader.
            _toolService.CreateToolDb();
            if (ToolServer.UpgradeToolDb != null)
            {
                ToolServer.UpgradeToolDb.UpgardeToolDb(ToolCode, connString, ObjectGetter.GetDao<IToolDao>().GetUpdateSql());
            }
            _toolService.CreateSpFailLocalPic();
            _toolService.StartUpdateBaseData();
        }

        public void OnOpenTool(ToolViewBase toolView)
        {
            IOrderListPresenter orderListPresenter = ObjectGetter.GetPresenter<IOrderListPresenter>();
            orderListPresenter.Start();
            toolView.DisplayView((UserControl)orderListPresenter.View);
        }

        public void OnCloseTool(out bool cancelClose)
        {
            // Closing is never cancelled; only the background thread is stopped.
            cancelClose = false;
            ObjectGetter.GetPresenter<ICommonPresenter>().StopThread();
        }
    }
}
