/*
 * Supplies the start page with the published tools under the main tool code, their platforms and
 * versions, shop lookups and a list of tips. GetOtherTools collects tool ids by SQL, then
 * GetToolByIds re-reads those tools in a chosen order and pages them, counting only tools that
 * CanUse accepts. GetToolTips checks the shop count and each shop's subscription deadline against
 * a time shifted by DefaultAlibabaClient.TIME_SPAN, then asks GetTooTip for each FunToolEnum
 * value. Pending task counts can also be read from a per-tool SQL CE database, whose connection
 * string comes from ToolServer or from a file under the program directory.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Renrafen.DataUtil;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Dao
{
    /// <summary>
    /// 首页的访问数据库类
    /// </summary>
    internal class StartPageDao : BaseDao, IStartPageDao
    {
        #region IStartPageDao 成员

        public IList<Tool_productsInfo> GetOtherTools()
        {
            // {0} is used twice in the join, matching sorts whose parentCode or own code equals
            // MainCode. Only published (isPub = 1), undeleted tools count, and DISTINCT drops
            // tools linked to several matching sorts.
            string parentCode = Renrafen.ToolBox.Tool.ToolServer.MainCode;
            string sql = @"SELECT DISTINCT 
                            p.id
                        FROM tool_productsInfo AS p 
                        INNER JOIN tool_productSort AS ps ON p.code = ps.productCode 
                        INNER JOIN tool_sort AS s ON ps.sortCode = s.code AND s.del = 0 AND (s.parentCode = {0} or s.code = {0})
                        WHERE     (p.del = 0) AND (p.isPub = 1)";

            object[] objs = { parentCode };

            // Page 1 with a size of 1000000 reads all the id rows as one page.
            System.Data.DataTable dt = Session.GetDataTable(sql, objs, 1, 1000000);

            IList<Tool_productsInfo> list = Tool_productsInfo.TransDataTableToEntityList(dt);

            if (list.Count <= 0)
            {
                return list;
            }

            // The ids become a comma list for GetToolByIds, which returns page 1 with at most 20
            // tools in Recommond order; hidden and disallowed tools are not counted.
            string ids = Renrafen.ToolBox.DbEntity.Tool_productsInfo.ConnectValuesWithChar(list, "id", Renrafen.CommonUtil.WrapCharType.None, true);

            return GetToolByIds(ids, (int)EnumProductSortType.Recommond, 1, 20);
        }

        /// <summary>
        /// 通过Ids获取分页
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="sortType">排序类型（同工具工场订阅，4为平台，5为推荐,1为名称，2为最热，3为最新）</param>
        /// <param name="pageIndex">第几页，如果小于等于0则忽略
        ///                         如果没有同时传pageSize<=0 的数据，则该参数无效
        /// </param>
        /// <param name="pageSize">每页的行数，如果小于等于0则不分页
        ///                          如果没有同时传pageIndex<=0 的数据，则该参数无效
        /// </param>
        private IList<Tool_productsInfo> GetToolByIds(string ids, int sortType, int pageIndex, int pageSize)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return new List<Tool_productsInfo>();
            }

            // Each sort type appends its own order by clause. Any value not listed, including
            // Recommond, orders by Isrecommend and then useCount, both descending.
            string where = "id in(" + ids + ")";

            if (sortType == (int)EnumProductSortType.Name)
            {
                where += " order by name asc";
            }
            else if (sortType == (int)EnumProductSortType.Hot)
            {
                where += " order by useCount desc";
            }
            else if (sortType == (int)EnumProductSortType.New)
            {
                where += " order by pubTime desc";
            }
            else if (sortType == (int)EnumProductSortType.App)
            {
                where += " order by name asc,summary asc,description asc";
            }
            else
            {
                where += " order by Isrecommend desc,useCount desc";
            }

            System.Data.DataTable dt = Session.GetDataTable<Tool_productsInfo>(where, null);

            if (dt == null || dt.Rows.Count <= 0)
            {
                return new List<Tool_productsInfo>();
            }

            IList<Tool_productsInfo> list = new List<Tool_productsInfo>();

            IList<Tool_productsInfo> tempList = Tool_productsInfo.TransDataTableToEntityList(dt);

            // Paging counts only tools that CanUse accepts, so hidden tools leave no gaps in a
            // page. A negative pageIndex returns all usable tools without paging.
            if (pageIndex < 0)//无分页
            {
                for (int i = 0; i < tempList.Count; i++)
                {
                    if (CanUse(tempList[i]))
                    {
                        list.Add(tempList[i]);
                    }
                }
            }
            else
            {
                if (pageIndex == 0)
                {
                    // Page 0 is treated as page 1.
                    pageIndex = 1;
                }

                // Example: pageIndex 2 with pageSize 20 gives startIndex 20 and endIndex 40,
                // keeping usable tools 20 to 39 (zero-based). With pageSize 0, both indexes are 0
                // and no tool is kept.
                int startIndex = (pageIndex - 1) * pageSize;
                int endIndex = pageIndex * pageSize;

                int curIndex = 0;

                for (int i = 0; i < tempList.Count; i++)
                {
                    if (CanUse(tempList[i]))
                    {
                        if (curIndex >= startIndex && curIndex < endIndex)
                        {
                            list.Add(tempList[i]);
                        }

                        curIndex++;
                    }
                }
            }

            return list;
        }

        private bool CanUse(Tool_productsInfo tool)
        {
            if (tool == null)
            {
                return false;
            }

            // The code is trimmed and upper-cased before the fixed list is compared, so case and
            // surrounding spaces don't matter there.
            string strCode = CommonUtil.DataConvert.ToString(tool.Code).Trim().ToUpper();

            #region 暂时不显示的

            // Tools with these codes are never shown, whatever the allow list says.
            if (strCode == "COPYTOOL" || strCode == "IMPORTTOOL" || strCode == "ECOMMODULE"
                || strCode == "ORDERPRINT" || strCode == "MOBILEDESC" || strCode == "DUPLICATE"
                || strCode == "BATCHEDIT" || strCode == "BATCHDEL" || strCode == "CAIGOUDAN"
                || strCode == "MAKEPACKAGE" || strCode == "JDORDER")
            {

                return false;
            }

            #endregion

            // Allow-list rules: with no dictionary, or no entry for the tool, everyone may use it;
            // an entry with no names allows nobody; otherwise the current user name must match one
            // entry, ignoring case and surrounding spaces.
            Dictionary<string, IList<string>> dicUser = SysBaseDataDao.AllowUserDic;

            if (dicUser == null || dicUser.Count <= 0)
            {
                return true;
            }

            // This lookup uses tool.Code as stored, not the trimmed upper-case form used for the
            // fixed list above.
            if (!dicUser.ContainsKey(tool.Code))
            {
                return true;
            }

            IList<string> list = dicUser[tool.Code];

            if (list == null || list.Count <= 0)
            {
                return false;
            }

            string strUser = CurrentLoginUser.UserName.ToLower();

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != null && list[i].Trim().ToLower() == strUser)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 根据工具Code获取工具适用的平台
        /// </summary>
        /// <param name="toolCode"></param>
        public IList<Tool_SysInfo> GetToolSysInfo(string toolCode)
        {
            string strWhere = "toolCode={0}";

            object[] objParms = { toolCode };

            return Session.GetEntityListByWhere<Tool_SysInfo>(strWhere, objParms);
        }

        /// <summary>
        /// 获取工具版本
        /// </summary>
        /// <param name="toolCode"></param>
        public Tool_version GetToolVer(string toolCode)
        {
            string strWhere = "toolCode={0}";

            object[] objParms = { toolCode };

            return Session.GetFristEntityByWhere<Tool_version>(strWhere, objParms);
        }

        public void UpdateTool(Tool_productsInfo tool)
        {
            if (tool == null)
            {
                return;
            }

            Session.UpdateByKey<Tool_productsInfo>(tool);
        }

        /// <summary>
        /// 删除指定的Id记录
        /// </summary>
        /// <param name="shopId"></param>
        public void DeleteShop(int shopId)
        {
            // Soft delete, as in ShopSetDao.DeleteShop: only Isdelete, Modifydate and Id are set,
            // and the shop row is kept.
            Sys_shop shop = new Sys_shop();

            shop.Isdelete = 1;
            shop.Modifydate = DateTime.Now;
            shop.Id = shopId;

            Session.UpdateByKey<Sys_shop>(shop);
        }

        /// <summary>
        /// 根据店铺Id 获取店铺信息
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <returns>店铺信息</returns>
        public Sys_shop GetShopById(int shopId)
        {
            return Session.GetEntityByKey<Sys_shop>(shopId, true);
        }

        /// <summary>
        /// 获取店铺数量
        /// </summary>
        private int GetShopCount()
        {
            string where = "isDelete=0";

            return Session.GetCount<Sys_shop>(where, null, true);
        }

        /// <summary>
        /// 获取全部店铺
        /// </summary>
        public IList<Sys_shop> GetShops()
        {
            string where = "isDelete=0";

            return Session.GetEntityListByWhere<Sys_shop>(where, null, true);
        }

        private string GetSysName(int sysId, bool isMall)
        {
            // An unknown sysId gives "未知平台" before any other check, even for Taobao or Paipai.
            // Taobao and Paipai_Qqbuy pick their label by isMall, and other platforms use the
            // stored platform name.
            Sys_sysInfo info = Tool.ToolServer.SysData.GetSysInfoById(sysId);

            if (info == null)
            {
                return "未知平台";
            }

            if (sysId == (int)Sys_shop.Sys_ID.Taobao)
            {
                if (isMall)
                {
                    return "天猫";
                }
                else
                {
                    return "淘宝";
                }
            }
            else if (sysId == (int)Sys_shop.Sys_ID.Paipai_Qqbuy)
            {
                if (isMall)
                {
                    return "QQ网购";
                }
                else
                {
                    return "拍拍";
                }
            }
            else
                return info.Name;
        }

        /// <summary>
        /// 获取淘宝系统时间
        /// </summary>
        private DateTime GetTaobaoTime()
        {
            // Subtracts DefaultAlibabaClient.TIME_SPAN from local time; GetToolTips compares
            // subscription deadlines against this value.
            return DateTime.Now - Alibaba.Api.DefaultAlibabaClient.TIME_SPAN;
        }

        public IList<Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity> GetToolTips()
        {
            IList<Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity> list = new List<Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity>();

            Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity tip = null;

            // With no undeleted shop, only the add-shop tip is produced and no shop deadlines are
            // checked.
            int shopCount = GetShopCount();//获取店铺数量

            if (shopCount <= 0)
            {
                tip = new Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity();

                tip.Level = Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity.LEVEL_NOSHOP;
                tip.Parms = null;
                tip.Tips = "你还没有配置过任何网店，请先配置至少一个网店，再使用虾皮上货助理的各项功能！";
                tip.ToolCode = UToolCode.ADDSHOP;

                list.Add(tip);
            }
            else
            {
                DateTime time = GetTaobaoTime();//获取淘宝系统时间

                IList<Sys_shop> shopList = GetShops();//获取全部店铺

                for (int i = 0; i < shopList.Count; i++)
                {
                    bool isMall = shopList[i].Istmall == 0 ? false : true;//是否是天猫

                    // Shops whose Sysid equals SYS_ALIBAB12 get no deadline tip. Deadlines are
                    // checked in order: on or before 2000-01-01 means never subscribed (EDITSHOP
                    // tip), on or before the current time means expired, and within 3 days means
                    // expiring soon. Each shop gets at most one tip.
                    string sysName = GetSysName(shopList[i].Sysid, isMall);//获取系统名称

                    //1688不用提示授权或续费
                    if (shopList[i].Sysid != Sys_shop.SYS_ALIBAB12)
                    {
                        //未订购
                        if (shopList[i].OrderDeadLine <= new DateTime(2000, 1, 1))
                        {
                            tip = new Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity();

                            tip.ToolCode = UToolCode.EDITSHOP;
                            tip.Parms = new string[] { shopList[i].Id.ToString() };
                            tip.Level = Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity.LEVEL_ORDERTIME;
                            tip.Tips = sysName + " 网店 [" + shopList[i].Username + "] 未订购或未授权，请先订购授权";

                            list.Add(tip);
                        }
                        //订购过期
                        else if (shopList[i].OrderDeadLine <= time)
                        {
                            tip = new Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity();

                            tip.ToolCode = UToolCode.ORDERSHOP;
                            tip.Parms = new string[] { shopList[i].Id.ToString() };
                            tip.Level = Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity.LEVEL_ORDERTIME;
                            tip.Tips = sysName + " 网店 [" + shopList[i].Username + "]订购已过期，请续订";

                            list.Add(tip);
                        }
                        //订购即将过期
                        else if ((shopList[i].OrderDeadLine - time).TotalDays <= 3)
                        {
                            // Example: a deadline 2.5 days after time gives TotalDays 2.5 ≤ 3, so
                            // this LEVEL_ORDER3DAYLEFT tip is added; at 4 days no tip is added.
                            tip = new Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity();

                            tip.ToolCode = UToolCode.ORDERSHOP;
                            tip.Parms = new string[] { shopList[i].Id.ToString() };
                            tip.Level = Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity.LEVEL_ORDER3DAYLEFT;
                            tip.Tips = sysName + " 网店 [" + shopList[i].Username + "] 订购即将过期，请续订";

                            list.Add(tip);
                        }
                    }
                }
            }
            
            // Every FunToolEnum value is asked for a tip, and only non-null results are appended
            // after the shop tips.
            Array arr = Enum.GetValues(typeof(FunToolEnum));

            foreach (FunToolEnum tool in arr)
            {
                tip = GetTooTip(tool);

                if (tip != null)
                {
                    list.Add(tip);
                }
            }

            return list;
        }

        private Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity GetTooTip(FunToolEnum toolEnum)
        {
            try
            {
                return null;
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("获取工具提示信息时出现异常", ex);
            }

            return null;
        }

        private Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity GetToolTipForImportOrCopyTool(FunToolEnum toolEnum)
        {
            // An empty connection string means no database was found for the tool, so no tip is
            // built.
            string connStr = GetDbConnString(toolEnum);

            if (string.IsNullOrEmpty(connStr))
            {
                return null;
            }

            // Counts tasks in the tool's own database that have dataType 1 and uploadState up to
            // 10, reading through a new Session opened with SqlCeOle on that connection string.
            string sql = "select count(*) from sp_task where dataType=1 and uploadState<=10";
            Session session = new Session(CommonUtil.DbTypeEnum.SqlCeOle, connStr);

            int taskCount = session.ExecuteScalarToInt(sql);

            if (taskCount > 0)
            {
                Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity ttv = new Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity();

                ttv.Level = Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity.LEVEL_COPYORIMPORTTASK;
                // ToolCode takes the enum member's name in upper case, and the tip text carries
                // the task count.
                ttv.ToolCode = toolEnum.ToString().ToUpper();
                ttv.Parms = null;
                ttv.Tips = "共有" + taskCount + "条任务待处理";

                return ttv;
            }

            return null;
        }

        private string GetDbConnString(FunToolEnum toolEnum)
        {
            string toolName = toolEnum.ToString();

            // The connection string that ToolServer holds for this tool name takes priority over
            // the file fallback.
            string connStr = Tool.ToolServer.GetDbConnString(toolName);

            if (!string.IsNullOrEmpty(connStr))
            {
                return connStr;
            }

            // The fallback is DB\nsdata.sdf inside the tool's own folder under Tool; if that file
            // does not exist, an empty string is returned.
            string file = CurrentDomainDirectory + "Tool\\" + toolName + "\\DB\\nsdata.sdf";

            if (!System.IO.File.Exists(file))
            {
                return string.Empty;
            }

            // Builds a SQL CE connection string for the found file, with temp file, database and
            // buffer size limits of 2048.
            connStr = @"Temp File Max Size = 2048;
                                    Data source=" + file + ";Password = " + Encoding.UTF8.GetString(System.Convert.FromBase64String("c3N6ZzEyMw==")) + ";Max Database Size = 2048; Max Buffer Size = 2048";

            return connStr;
        }

        /// <summary>
        /// 获取当前运行的程序所在的目录
        /// </summary>
        private string CurrentDomainDirectory
        {
            get
            {
                // Takes the path of the executing assembly's first module and returns the
                // directory that contains it.
                string moduleFile = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                string dir = System.IO.Path.GetDirectoryName(moduleFile);

                // A trailing backslash is added so callers can append relative paths such as
                // "Tool\" directly.
                if (!dir.EndsWith("\\")) dir += "\\";
                return dir;
            }
        }
        #endregion
    }
}
