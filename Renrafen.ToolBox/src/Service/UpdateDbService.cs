/*
 * Upgrades and repairs database schemas from XML scripts whose root holds version elements, each
 * listing sql statements, and runs a one-time background refresh of shop sort data. The upgrade
 * paths parse a script and keep only versions newer than the stored version, as judged by
 * NeedExcute. They trim each statement, note which ones carry allowFail="true", and hand the
 * ordered list and the flags to the injected DAO. The repair paths ignore versions, replay every
 * schema statement while skipping data statements, and use the DAO's allow-all-fail calls.
 * Script-level exceptions are logged rather than thrown, and the upgrade paths report them by
 * returning false.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Tool;
using Renrafen.CommonUtil;
using System.Xml;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;


namespace Renrafen.ToolBox.Service
{
    class UpdateDbService : IUpdateDbService, IServiceBase
    {
        /// <summary>
        /// Set once in the constructor and used for every script this class runs: the tool database
        /// is reached by a connection string, the main database without one.
        /// </summary>
        private IUpdateDbDao _updateDbDao = null;
        public UpdateDbService(IUpdateDbDao updateDbDao)
        {
            _updateDbDao = updateDbDao;
        }

        /// <summary>
        /// Replays all schema statements from the given XML, whatever their version, against the
        /// tool database. Statements reach the DAO untrimmed and in document order. A parse error
        /// or DAO exception is logged and swallowed, so the caller gets no failure signal.
        /// </summary>
        public void RepaireToolDbSchema(string toolConnString, string toolSqlXml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(toolSqlXml);
                XmlNodeList versionNodes = doc.SelectNodes("root/version");
                if (versionNodes == null)
                {
                    return;
                }

                IList<string> allSqls = new List<string>();
                XmlNodeList childNodes = null;
                XmlNode sqlNode = null;
                string sql = "";
                //循环升级
                for (int i = 0; i < versionNodes.Count; i++)
                {
                    childNodes = versionNodes[i].ChildNodes;
                    for (int j = 0; j < childNodes.Count; j++)
                    {
                        sqlNode = childNodes[j];
                        // Only elements named sql, compared case-insensitively, are taken; comment
                        // nodes and other children are skipped.
                        if (sqlNode.Name.ToLower() != "sql") continue;

                        sql = sqlNode.InnerText;
                        // The text is trimmed before this prefix test, so leading whitespace or a
                        // line break does not stop data statements from being skipped.
                        if (!string.IsNullOrEmpty(sql) &&
                            (sql.Trim().StartsWith("DELETE FROM", StringComparison.OrdinalIgnoreCase) ||
                             sql.Trim().StartsWith("Insert", StringComparison.OrdinalIgnoreCase) ||
                             sql.Trim().StartsWith("Update", StringComparison.OrdinalIgnoreCase))) continue;

                        allSqls.Add(sql);
                    }
                }
                _updateDbDao.UpdateToolDbAllowAllSqlFail(toolConnString, allSqls);
            }
            catch (Exception ex)
            {
                Log.WriteLog("修复数据库结构时出现错误", ex);
            }
        }
        /// <summary>
        /// An empty or null lastVersion becomes "0.00.00", so any script version above zero runs.
        /// For example, "1.02.12" wins at the first part (1 &gt; 0) and is applied.
        /// </summary>
        public bool UpdateToolDb(string toolConnString, string toolSqlXml, string curVersion, string lastVersion)
        {
            string lastVer = "0.00.00";
            if (!string.IsNullOrEmpty(lastVersion))
            {
                lastVer = lastVersion;
            }

            return UpdateToolDbInternal(toolConnString, toolSqlXml, lastVer);
        }
        /// <summary>
        /// Uses the same defaulting as UpdateToolDb, but the script comes from
        /// UpdateDbSql.GetUpdateSql and goes to the main database.
        /// </summary>
        public bool UpdateDb(string curVersion, string lastVersion)
        {
            string lastVer = "0.00.00";
            if (!string.IsNullOrEmpty(lastVersion))
            {
                lastVer = lastVersion;
            }

            return UpdateDbInternal(lastVer);
        }
        /// <summary>
        /// The block runs only while the PDDzhuli/PDDSort/oldShop user setting does not read true.
        /// </summary>
        public void UpdateData(string curVersion, string lastVersion)
        {
            #region 更新拼多多排序
            bool oldShop = DataConvert.ToBoolean(Tool.ToolServer.ConfigData.GetUserConfig("PDDzhuli", "PDDSort", "oldShop", ""));
            if (!oldShop)
            {
                IList<ShopViewEntity> shopViews = GetShopsInternal();
                // Walks backward so that removing an entry does not shift the indices still to be
                // visited.
                for (int i = shopViews.Count - 1; i > -1; i--)
                {
                    if (shopViews[i].AuthCode == "RENRAFEN" || shopViews[i].SysId == 100) //正式授权码
                    {
                        shopViews.Remove(shopViews[i]);
                    }
                }

                // The refresh runs on a background thread, so it neither blocks the caller nor
                // keeps the process alive at exit. The filtered list is handed over as the
                // thread's start argument.
                Thread thread = new Thread(RefreshPddSort);
                thread.IsBackground = true;
                thread.Start(shopViews);
                // The flag is written right after the thread starts, not when it finishes, so
                // later calls skip this block whether or not the refresh reached every shop.
                Tool.ToolServer.ConfigData.SetUserConfig("PDDzhuli", "PDDSort", "oldShop", "true");
            }
            #endregion
        }

        /// <summary>
        /// Thread entry point for UpdateData. The object passed in must be the
        /// IList&lt;ShopViewEntity&gt; given to Thread.Start; anything else fails the null check
        /// and no shop is touched.
        /// </summary>
        private void RefreshPddSort(object obj)
        {
            IList<ShopViewEntity> shops = obj as IList<ShopViewEntity>;

            if (shops != null)
            {
                int intShopId;
                bool blResult;
                foreach (ShopViewEntity itemView in shops)
                {
                    intShopId = itemView.ShopId;
                    // A shop id of 0 is neither refreshed nor marked.
                    if (intShopId == 0) continue;

                    blResult = Tool.ToolServer.ShopData.RefreshPddSort(intShopId);

                    if (blResult)
                    {
                        // Writes a per-shop completion marker keyed by the shop id as text. Shops
                        // whose refresh returns false get no marker.
                        Tool.ToolServer.ConfigData.SetUserConfig("PDDZhuli", "DownloadSort", DataConvert.ToString(intShopId), "finish");
                    }
                }
            }
            System.Threading.Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Builds a view entity for every stored shop, decrypting stored secrets into plain text.
        /// UpdateData uses the result to choose which shops to refresh.
        /// </summary>
        private IList<ShopViewEntity> GetShopsInternal()
        {
            IList<ShopViewEntity> viewEntities = new List<ShopViewEntity>();
            ShopViewEntity viewEntity = null;

            IList<Sys_shop> shopEntities = Tool.ToolServer.ShopData.GetShops();
            for (int i = 0; i < shopEntities.Count; i++)
            {
                viewEntity = new ShopViewEntity();

                viewEntity.Acount = shopEntities[i].Username;
                viewEntity.AppKey = shopEntities[i].Appkey;
                viewEntity.AppSecret = shopEntities[i].Appsecret;
                viewEntity.AwsSecret = shopEntities[i].Awssecret;

                // Only shops with this system id have their app and AWS secrets decrypted; for all
                // other shops those two values are copied as stored.
                if (shopEntities[i].Sysid == (int)Renrafen.ToolBox.Common.SysIdEnum.Besttone)//贝斯，特殊处理
                {
                    if (!string.IsNullOrEmpty(viewEntity.AppSecret))
                    {
                        viewEntity.AppSecret = RijndaelCrypt.DecryptTo(viewEntity.AppSecret);
                    }
                    if (!string.IsNullOrEmpty(viewEntity.AwsSecret))
                    {
                        viewEntity.AwsSecret = RijndaelCrypt.DecryptTo(viewEntity.AwsSecret);
                    }
                }
                viewEntity.AuthCode = shopEntities[i].Authcode;
                if (!string.IsNullOrEmpty(viewEntity.AuthCode))
                {
                    // The decrypted auth code is what UpdateData compares against "RENRAFEN".
                    viewEntity.AuthCode = RijndaelCrypt.DecryptTo(viewEntity.AuthCode);
                }
                viewEntity.Remark = shopEntities[i].Remark;
                viewEntity.SysId = shopEntities[i].Sysid;
                viewEntity.ShopId = shopEntities[i].Id;
                viewEntity.ShopName = shopEntities[i].Name;
                viewEntity.SsUserName = shopEntities[i].Sszgusername;
                viewEntity.SsPwd = shopEntities[i].Password;
                // Empty or null stored values stay as they are instead of being passed to
                // decryption.
                if (!string.IsNullOrEmpty(viewEntity.SsPwd))
                {
                    viewEntity.SsPwd = RijndaelCrypt.DecryptTo(viewEntity.SsPwd);
                }
                // Any nonzero Istmall counts as Tmall when the system image is chosen.
                bool isTmall = shopEntities[i].Istmall == 0 ? false : true;
                viewEntity.SysImg = Tool.ToolServer.GetSysImg(shopEntities[i].Sysid, isTmall);
                viewEntity.StateInfo = "";
                viewEntities.Add(viewEntity);
            }
            return viewEntities;
        }

        /// <summary>
        /// Repair counterpart for the main database, with the same statement selection as
        /// RepaireToolDbSchema. It reads the fixed UpdateDbSql.UPDATE_SQL script rather than
        /// GetUpdateSql and passes no connection string.
        /// </summary>
        public void RepaireDbSchema()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(UpdateDbSql.UPDATE_SQL);
                XmlNodeList versionNodes = doc.SelectNodes("root/version");
                if (versionNodes == null)
                {
                    return;
                }

                IList<string> allSqls = new List<string>();
                XmlNodeList childNodes = null;
                XmlNode sqlNode = null;
                string sql = "";
                //循环升级
                for (int i = 0; i < versionNodes.Count; i++)
                {
                    childNodes = versionNodes[i].ChildNodes;
                    for (int j = 0; j < childNodes.Count; j++)
                    {
                        sqlNode = childNodes[j];
                        if (sqlNode.Name.ToLower() != "sql") continue;

                        sql = sqlNode.InnerText;
                        if (!string.IsNullOrEmpty(sql) &&
                            (sql.Trim().StartsWith("DELETE FROM", StringComparison.OrdinalIgnoreCase) ||
                             sql.Trim().StartsWith("Insert", StringComparison.OrdinalIgnoreCase) ||
                             sql.Trim().StartsWith("Update", StringComparison.OrdinalIgnoreCase))) continue;

                        allSqls.Add(sql);
                    }
                }
                _updateDbDao.UpdateDbAllowAllSqlFail(allSqls);
            }
            catch (Exception ex)
            {
                Log.WriteLog("修复数据库结构时出现错误", ex);
            }
        }
        /// <summary>
        /// Returns true when the DAO call returns without throwing or when no version list is
        /// found. Returns false only when parsing, the version lookup or the DAO throws.
        /// </summary>
        private bool UpdateToolDbInternal(string toolConnString, string updateSqlXml, string lastVer)
        {
            bool doScessed = true;//操作成功
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(updateSqlXml);
                XmlNodeList verNodes = doc.SelectNodes("root/version");
                if (verNodes == null)
                {
                    return true;
                }

                IList<string> allSqls = new List<string>();
                Dictionary<string, bool> dictAllowFail = new Dictionary<string, bool>();
                XmlNodeList childNodes = null;
                XmlNode sqlNode = null;
                string sql = "";
                //循环升级
                for (int i = 0; i < verNodes.Count; i++)
                {
                    // A version element without a value attribute throws here, and the catch ends
                    // the whole run with false. A block tagged "5.02.12" is skipped when the
                    // stored version is also "5.02.12".
                    if (!NeedExcute(verNodes[i].Attributes["value"].Value, lastVer))
                    {
                        continue;
                    }

                    childNodes = verNodes[i].ChildNodes;
                    for (int j = 0; j < childNodes.Count; j++)
                    {
                        sqlNode = childNodes[j];
                        if (sqlNode.Name.ToLower() != "sql") continue;

                        sql = sqlNode.InnerText;
                        if (string.IsNullOrEmpty(sql)) continue;

                        // The trimmed text is both what runs and the dictionary key, so each key
                        // matches its list entry exactly.
                        sql = sql.Trim();
                        allSqls.Add(sql);
                        XmlAttribute attrAllowFail = sqlNode.Attributes["allowFail"];
                        if (attrAllowFail != null && attrAllowFail.Value.ToLower() == "true")
                        {
                            // Only true is recorded, so statements without the attribute are
                            // absent from the dictionary. Identical statement texts share one
                            // entry.
                            dictAllowFail[sql] = true;
                        }
                    }
                }
                // Statements from all qualifying versions go to the DAO in one call, in document
                // order.
                _updateDbDao.UpdateToolDb(toolConnString, allSqls, dictAllowFail);
            }
            catch (Exception ex)
            {
                Log.WriteLog("执行数据库升级脚本时出现意外错误", ex);
                doScessed = false;
            }
            return doScessed;
        }
        /// <summary>
        /// Same as UpdateToolDbInternal, except that the script comes from UpdateDbSql.GetUpdateSql
        /// and goes to the main database through UpdateDb.
        /// </summary>
        private bool UpdateDbInternal(string lastVer)
        {
            bool doScessed = true;//操作成功
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(UpdateDbSql.GetUpdateSql());
                XmlNodeList verNodes = doc.SelectNodes("root/version");
                if (verNodes == null)
                {
                    return true;
                }

                IList<string> allSqls = new List<string>();
                Dictionary<string, bool> dictAllowFail = new Dictionary<string, bool>();
                XmlNodeList childNodes = null;
                XmlNode sqlNode = null;
                string sql = "";
                //循环升级
                for (int i = 0; i < verNodes.Count; i++)
                {
                    if (!NeedExcute(verNodes[i].Attributes["value"].Value, lastVer))
                    {
                        continue;
                    }

                    childNodes = verNodes[i].ChildNodes;
                    for (int j = 0; j < childNodes.Count; j++)
                    {
                        sqlNode = childNodes[j];
                        if (sqlNode.Name.ToLower() != "sql") continue;

                        sql = sqlNode.InnerText;
                        if (string.IsNullOrEmpty(sql)) continue;

                        sql = sql.Trim();
                        allSqls.Add(sql);
                        XmlAttribute attrAllowFail = sqlNode.Attributes["allowFail"];
                        if (attrAllowFail != null && attrAllowFail.Value.ToLower() == "true")
                        {
                            dictAllowFail[sql] = true;
                        }
                    }
                }
                _updateDbDao.UpdateDb(allSqls, dictAllowFail);
            }
            catch (Exception ex)
            {
                Log.WriteLog("执行数据库升级脚本时出现意外错误", ex);
                doScessed = false;
            }
            return doScessed;
        }

        /// <summary>
        /// 判断是否需要更新
        /// </summary>
        /// <param name="curVer">更新脚本版本</param>
        /// <param name="lastVer">数据库版本</param>
        /// <returns></returns>
        private bool NeedExcute(string curVer, string lastVer)
        {
            // Blank versions count as "0". A blank script version then never runs against
            // "0.00.00": padding turns it into 0.-1.-1, which falls below 0.00.00 at the second
            // part.
            if (lastVer == null || lastVer.Trim().Length <= 0) lastVer = "0";
            if (curVer == null || curVer.Trim().Length <= 0) curVer = "0";

            string[] nArrCurVer = curVer.Split('.');
            string[] nArrLastVer = lastVer.Split('.');
            int nCurLength = nArrCurVer.Length;
            int nLastLength = nArrLastVer.Length;
            // The shorter array is padded to the longer length with "-1", so a missing part ranks
            // below any explicit non-negative part. For example, "1.2" against "1.2.0" compares -1
            // with 0 and returns false.
            if (nCurLength > nLastLength) nArrLastVer = CopySize(nArrLastVer, nCurLength);
            else if (nCurLength < nLastLength) nArrCurVer = CopySize(nArrCurVer, nLastLength);
            for (int i = 0; i < nArrCurVer.Length; i++)
            {
                // Parts compare as numbers, not text, so "5.02.12" equals "5.2.12" and "5.10"
                // ranks above "5.9".
                int nCurTemp = DataConvert.ToInt(nArrCurVer[i]);
                int nLastTemp = DataConvert.ToInt(nArrLastVer[i]);
                if (nCurTemp > nLastTemp) return true;
                else if (nCurTemp < nLastTemp) return false;
            }
            // Equal versions return false, so a script tagged with the stored version counts as
            // already applied.
            return false;
        }
        /// <summary>
        /// Returns a new array of the given size holding arr's parts followed by "-1" fillers. Size
        /// is never below arr.Length here, because both callers pass the longer length.
        /// </summary>
        private string[] CopySize(string[] arr, int size)
        {
            string[] newArr = new string[size];
            for (int i = 0; i < newArr.Length; i++)
            {
                if (i < arr.Length) newArr[i] = arr[i];
                else newArr[i] = "-1";
            }
            return newArr;
        }
    }
}
