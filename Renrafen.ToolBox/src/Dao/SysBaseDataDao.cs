/*
 * Keeps local tables in step with lists supplied by the caller: shops, picture directories, and
 * tool sort, relation and platform rows. It also stores per-table last-update times in
 * Sys_dataUpdateInfo, purges rows flagged with 1 together with their dependent rows, and caches
 * the users allowed for each tool in a static dictionary. Each sync method opens a transaction and
 * loads the stored rows. It pairs each incoming entity with a stored one through a private GetOld
 * helper, then updates the matched row or inserts a new one, and removes the match from the loaded
 * list. Whatever remains in that list is flagged deleted or removed outright, and then the
 * transaction commits. On any exception the method rolls back, logs and rethrows.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;

#endregion

namespace Renrafen.ToolBox.Dao
{
    internal class SysBaseDataDao : BaseDao, ISysBaseDataDao
    {
        #region ISysBaseDataDao 成员

        /// <summary>
        /// 获取上次更新时间
        /// </summary>
        /// <param name="baseDataTypeEnum"></param>
        /// <returns></returns>
        public DateTime GetLastUpdateTime(SysBaseDataTypeEnum baseDataTypeEnum)
        {
            // Appending "order by id desc" makes the first row returned the newest one for this
            // table name. Parameter {0} receives 1 and {1} the enum name, which are the same
            // values UpdateLastUpdateTime writes.
            string whereStr = "dataType={0} and tableName={1} order by id desc";

            var lastTime = Session.GetFristEntityByWhere<Sys_dataUpdateInfo>(whereStr, 1, baseDataTypeEnum.ToString());

            DateTime resultTime = DateTime.Now;

            // With no stored record the method returns the fixed date 1 Jan 2000. The DateTime.Now
            // initial value is overwritten on both branches.
            if (lastTime == null)
            {
                resultTime = new DateTime(2000, 1, 1);
            }
            else
            {
                resultTime = lastTime.Updatetime;
            }

            return resultTime;
        }

        public string GetLoginDomainName()
        {
            return LoginDomainName;
        }

        /// <summary>
        /// 根据实体的ID（Key）更新实体
        /// </summary>
        /// <param name="entity"></param>
        public void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity
        {
            if (entity == null)
            {
                // 如果提供的实体为空，则不作任何事情
                return;
            }
            Session.InsertOrUpdateByKey(entity);
        }

        /// <summary>
        /// 删除带删除标识的数据
        /// </summary>
        /// <param name="delFieldName"></param>
        public void DeleteDataWhichHasDel<T>(string delFieldName) where T : BaseEntity
        {
            if (string.IsNullOrEmpty(delFieldName))
            {
                return;
            }
            // Builds a filter such as "Del=1" from the column name, so every row of T whose flag
            // column equals 1 is removed.
            string whereStr = delFieldName + "=1";
            Session.DeleteByWhere<T>(whereStr);
        }

        /// <summary>
        /// 更新用户的网店资料
        /// </summary>
        /// <param name="shopList"></param>
        public void UpdateUserShop(IList<Sys_shop> shopList)
        {
            // The Session property is read once into a local, so the transaction, reads, writes,
            // commit and rollback all go through the same object.
            Session session = Session;

            try
            {
                session.BeginTransaction();

                string whereStr = "1=1";
                // The filter "1=1" loads every stored shop. Matched shops are removed from this
                // list as the loop runs.
                IList<Sys_shop> oldShopList = session.GetEntityListByWhere<Sys_shop>(whereStr);
                Sys_shop oldShop = null;


                if (shopList != null)
                {
                    for (int i = 0; i < shopList.Count; i++)
                    {
                        // Shops are paired by user name and Sysid, not by Id, so the incoming Id
                        // plays no part in matching.
                        oldShop = GetOldShop(oldShopList, shopList[i]);
                        if (oldShop == null)
                        {
                            // A new shop is stored as active. Its owner name falls back to the
                            // logged-in user when empty, and Modifydate is set to now.
                            shopList[i].Isdelete = 0;

                            if (string.IsNullOrEmpty(shopList[i].Sszgusername))
                            {
                                shopList[i].Sszgusername = CurrentLoginUser.UserName;
                            }

                            shopList[i].Modifydate = DateTime.Now;
                            session.Insert(shopList[i]);
                        }
                        else
                        {
                            // Copying the stored Id makes UpdateByKey target the existing row.
                            // Copying Crtdate keeps the stored creation date instead of the
                            // incoming value.
                            shopList[i].Id = oldShop.Id;
                            shopList[i].Isdelete = 0;

                            // The owner name is chosen in this order: incoming value, then stored
                            // value, then the current login user. For example, an empty incoming
                            // name with stored "x" keeps "x".
                            if (string.IsNullOrEmpty(shopList[i].Sszgusername))
                            {
                                if (string.IsNullOrEmpty(oldShop.Sszgusername))
                                {
                                    shopList[i].Sszgusername = CurrentLoginUser.UserName;
                                }
                                else
                                {
                                    shopList[i].Sszgusername = oldShop.Sszgusername;
                                }
                            }

                            shopList[i].Crtdate = oldShop.Crtdate;

                            shopList[i].Modifydate = DateTime.Now;
                            session.UpdateByKey(shopList[i]);
                            // Removing the matched row leaves oldShopList holding only shops
                            // absent from the incoming list.
                            oldShopList.Remove(oldShop);
                        }
                    }
                }

                // Leftover shops are flagged with Isdelete = 1 and a fresh Modifydate. Rows
                // already flagged (Isdelete > 0) are skipped, so they are not written again.
                if (oldShopList != null && oldShopList.Count > 0)
                {
                    for (int i = 0; i < oldShopList.Count; i++)
                    {
                        if (oldShopList[i].Isdelete <= 0)
                        {
                            oldShopList[i].Isdelete = 1;
                            oldShopList[i].Modifydate = DateTime.Now;

                            session.UpdateByKey(oldShopList[i]);
                        }
                    }
                }

                session.Commit();
            }
            catch (Exception ex)
            {
                // Any exception undoes every change made since BeginTransaction, and is then
                // logged with a message and rethrown to the caller.
                session.Rollback();
                Log.WriteLog("保存网店更新数据出现异常", ex);
                throw ex;
            }
        }


        /// <summary>
        /// 更新当前用户的图片分类数据
        /// </summary>
        /// <param name="directoryList"></param>
        public void UpdateUserPicDirectory(IList<Pic_directory> directoryList)
        {
            Session session = Session;

            try
            {
                session.BeginTransaction();

                string whereStr = "1=1";
                // The filter "1=1" loads every stored directory. The flow matches UpdateUserShop,
                // except that the pairing here is by Id.
                IList<Pic_directory> directoryListEnv = session.GetEntityListByWhere<Pic_directory>(whereStr);
                Pic_directory directoryOld = null;

                // 插入最新数据
                if (directoryList != null)
                {
                    for (int i = 0; i < directoryList.Count; i++)
                    {
                        directoryOld = GetOldDirectory(directoryListEnv, directoryList[i]);
                        if (directoryOld == null)
                        {
                            directoryList[i].Del = 0;
                            // The owner is set to the current login user on both insert and
                            // update, overwriting any incoming value.
                            directoryList[i].Sszgusername = CurrentLoginUser.UserName;
                            session.Insert(directoryList[i]);
                        }
                        else
                        {
                            directoryList[i].Id = directoryOld.Id;
                            directoryList[i].Del = 0;
                            directoryList[i].Sszgusername = CurrentLoginUser.UserName;
                            session.UpdateByKey(directoryList[i]);
                            directoryListEnv.Remove(directoryOld);
                        }
                    }
                }
                // Leftover directories are flagged with Del = 1, with no timestamp change.
                // Directories already flagged are skipped.
                if (directoryListEnv != null && directoryListEnv.Count > 0)
                {
                    for (int i = 0; i < directoryListEnv.Count; i++)
                    {
                        if (directoryListEnv[i].Del <= 0)
                        {
                            directoryListEnv[i].Del = 1;
                            session.UpdateByKey(directoryListEnv[i]);
                        }
                    }
                }

                session.Commit();
            }
            catch (Exception ex)
            {
                session.Rollback();
                Log.WriteLog("保存图片分类更新数据出现异常", ex);
                throw ex;
            }
        }

        /// <summary>
        /// 更新最近更新时间
        /// </summary>
        /// <param name="baseDataTypeEnum"></param>
        /// <param name="lastUpdateTime"></param>
        public void UpdateLastUpdateTime(SysBaseDataTypeEnum baseDataTypeEnum, DateTime lastUpdateTime)
        {
            string whereStr = "dataType={0} and tableName={1} order by id desc";

            // Uses the same filter as GetLastUpdateTime, so it updates exactly the record that
            // method reads. This method opens no transaction of its own.
            var entity = Session.GetFristEntityByWhere<Sys_dataUpdateInfo>(whereStr, 1, baseDataTypeEnum.ToString());

            if (entity == null)
            {
                // A missing record is created with Datatype 1 and the enum name, so the filter
                // finds it on later calls.
                entity = new Sys_dataUpdateInfo();
                entity.Datatype = 1;
                entity.Tablename = baseDataTypeEnum.ToString();
                entity.Updatetime = lastUpdateTime;
                Session.Insert(entity);
            }
            else
            {
                entity.Updatetime = lastUpdateTime;
                Session.UpdateByKey(entity);
            }
        }
        #endregion

        #region private

        /// <summary>
        /// 根据当前服务图片分类得到环境图片分类
        /// </summary>
        /// <param name="directoryListOld"></param>
        /// <param name="newDirectory"></param>
        /// <returns></returns>
        private Pic_directory GetOldDirectory(IList<Pic_directory> directoryListOld, Pic_directory newDirectory)
        {
            // Linear search by Id that returns the first stored directory with the same Id. It
            // returns null when the stored list is null or empty, or when nothing matches.
            if (directoryListOld == null || directoryListOld.Count <= 0)
            {
                return null;
            }

            for (int i = 0; i < directoryListOld.Count; i++)
            {
                if (directoryListOld[i].Id == newDirectory.Id)
                {
                    return directoryListOld[i];
                }
            }

            return null;
        }


        /// <summary>
        /// 根据当前服务网店得到环境网店
        /// 用username+sysid匹配
        /// </summary>
        /// <param name="shopListOld"></param>
        /// <param name="newShop"></param>
        /// <returns></returns>
        private Sys_shop GetOldShop(IList<Sys_shop> shopListOld, Sys_shop newShop)
        {
            if (shopListOld == null || shopListOld.Count <= 0 || newShop == null)
            {
                return null;
            }

            for (int i = 0; i < shopListOld.Count; i++)
            {
                // string.Compare with ignoreCase true makes "Shop" and "shop" with the same Sysid
                // a match. The first match wins.
                if (string.Compare(shopListOld[i].Username, newShop.Username, true) == 0 && shopListOld[i].Sysid == newShop.Sysid)
                {
                    return shopListOld[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Linear search by Id over stored product-sort rows. It returns null for an empty list, a
        /// null incoming entity or no match.
        /// </summary>
        private Tool_productSort GetOldProductSort(IList<Tool_productSort> prdSortListOld, Tool_productSort newPrdSort)
        {
            if (prdSortListOld == null || prdSortListOld.Count <= 0 || newPrdSort == null)
            {
                return null;
            }

            for (int i = 0; i < prdSortListOld.Count; i++)
            {
                if (prdSortListOld[i].Id == newPrdSort.Id)
                {
                    return prdSortListOld[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Same Id lookup as GetOldProductSort, applied to tool relation rows.
        /// </summary>
        private Tool_rel GetOldRel(IList<Tool_rel> relListOld, Tool_rel newRel)
        {
            if (relListOld == null || relListOld.Count <= 0 || newRel == null)
            {
                return null;
            }

            for (int i = 0; i < relListOld.Count; i++)
            {
                if (relListOld[i].Id == newRel.Id)
                {
                    return relListOld[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Same Id lookup, applied to tool platform rows.
        /// </summary>
        private Tool_SysInfo GetOldSysInfo(IList<Tool_SysInfo> sysListOld, Tool_SysInfo newSys)
        {
            if (sysListOld == null || sysListOld.Count <= 0 || newSys == null)
            {
                return null;
            }

            for (int i = 0; i < sysListOld.Count; i++)
            {
                if (sysListOld[i].Id == newSys.Id)
                {
                    return sysListOld[i];
                }
            }

            return null;
        }



        /// <summary>
        /// 更新用户的工具所属分类数据
        /// </summary>
        /// <param name="dbPrdSortList"></param>
        /// <param name="codeList"></param>
        public void UpdateToolProductSort(IList<Tool_productSort> dbPrdSortList, IList<string> codeList)
        {

            // The code list sets the scope: only stored rows whose productCode is in it are loaded
            // and can be removed. An empty list stops the method before any transaction starts.
            if (codeList == null || codeList.Count <= 0)
            {
                // 如果提供的编码列表为空，则不作任何事情
                return;
            }
            // Joins the codes into a comma-separated list with each value wrapped in single
            // quotes, for the IN filter below. An empty result also ends the method early.
            string strSysCodeList = ValuesConnectUtil.ConnectValuesWithComma(codeList, WrapCharType.SingleQuot, true);
            if (string.IsNullOrEmpty(strSysCodeList))
            {
                return;
            }
            Session session = Session;

            try
            {
                session.BeginTransaction();

                string whereStr = "productCode in (" + strSysCodeList + ")";
                IList<Tool_productSort> oldPrdSortList = session.GetEntityListByWhere<Tool_productSort>(whereStr);
                Tool_productSort oldPrdSort = null;


                if (dbPrdSortList != null)
                {
                    for (int i = 0; i < dbPrdSortList.Count; i++)
                    {
                        oldPrdSort = GetOldProductSort(oldPrdSortList, dbPrdSortList[i]);
                        if (oldPrdSort == null)
                        {
                            // Unmatched rows are marked active, timestamped and written with
                            // InsertOrUpdateByKey.
                            dbPrdSortList[i].Del = 0;
                            dbPrdSortList[i].Modifytime = DateTime.Now;
                            session.InsertOrUpdateByKey(dbPrdSortList[i]);
                        }
                        else
                        {
                            // A matched row takes the stored Id so that UpdateByKey overwrites the
                            // existing row.
                            dbPrdSortList[i].Id = oldPrdSort.Id;
                            dbPrdSortList[i].Del = 0;
                            dbPrdSortList[i].Modifytime = DateTime.Now;

                            session.UpdateByKey(dbPrdSortList[i]);
                            oldPrdSortList.Remove(oldPrdSort);
                        }
                    }
                }

                // Leftover stored rows within the code scope are deleted by key, not flagged as
                // the shops and directories are.
                if (oldPrdSortList != null && oldPrdSortList.Count > 0)
                {
                    for (int i = 0; i < oldPrdSortList.Count; i++)
                    {
                        session.DeleteByKey(oldPrdSortList[i]);
                    }
                }

                session.Commit();
            }
            catch (Exception ex)
            {
                session.Rollback();
                Log.WriteLog("保存工具所属分类数据出现异常", ex);
                throw ex;
            }
        }


        /// <summary>
        /// Follows the same flow as UpdateToolProductSort, but scoped by toolCode and with no Del
        /// flag. Stored relations missing from dbRelList are deleted.
        /// </summary>
        public void UpdateToolRel(IList<Tool_rel> dbRelList, IList<string> codeList)
        {
            if (codeList == null || codeList.Count <= 0)
            {
                // 如果提供的编码列表为空，则不作任何事情
                return;
            }
            string strSysCodeList = ValuesConnectUtil.ConnectValuesWithComma(codeList, WrapCharType.SingleQuot, true);
            if (string.IsNullOrEmpty(strSysCodeList))
            {
                return;
            }
            Session session = Session;

            try
            {
                session.BeginTransaction();

                string whereStr = "toolCode in (" + strSysCodeList + ")";
                IList<Tool_rel> oldRelList = session.GetEntityListByWhere<Tool_rel>(whereStr, strSysCodeList);
                Tool_rel oldRel = null;


                if (dbRelList != null)
                {
                    for (int i = 0; i < dbRelList.Count; i++)
                    {
                        oldRel = GetOldRel(oldRelList, dbRelList[i]);
                        if (oldRel == null)
                        {
                            dbRelList[i].Modifytime = DateTime.Now;
                            session.InsertOrUpdateByKey(dbRelList[i]);
                        }
                        else
                        {
                            dbRelList[i].Id = oldRel.Id;
                            dbRelList[i].Modifytime = DateTime.Now;

                            session.UpdateByKey(dbRelList[i]);
                            oldRelList.Remove(oldRel);
                        }
                    }
                }

                if (oldRelList != null && oldRelList.Count > 0)
                {
                    for (int i = 0; i < oldRelList.Count; i++)
                    {
                        session.DeleteByKey(oldRelList[i]);
                    }
                }

                session.Commit();
            }
            catch (Exception ex)
            {
                session.Rollback();
                Log.WriteLog("保存工具依赖数据出现异常", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same flow as UpdateToolRel for tool platform rows. Stored rows for the given
        /// tool codes that are absent from sysList are deleted.
        /// </summary>
        public void UpdateToolSys(IList<Tool_SysInfo> sysList, IList<string> codeList)
        {
            if (codeList == null || codeList.Count <= 0)
            {
                // 如果提供的编码列表为空，则不作任何事情
                return;
            }
            string strSysCodeList = ValuesConnectUtil.ConnectValuesWithComma(codeList, WrapCharType.SingleQuot, true);
            if (string.IsNullOrEmpty(strSysCodeList))
            {
                return;
            }
            Session session = Session;

            try
            {
                session.BeginTransaction();

                string whereStr = "toolCode in (" + strSysCodeList + ")";
                IList<Tool_SysInfo> oldSysList = session.GetEntityListByWhere<Tool_SysInfo>(whereStr, strSysCodeList);
                Tool_SysInfo oldSys = null;


                if (sysList != null)
                {
                    for (int i = 0; i < sysList.Count; i++)
                    {
                        oldSys = GetOldSysInfo(oldSysList, sysList[i]);
                        if (oldSys == null)
                        {
                            sysList[i].Modifytime = DateTime.Now;
                            session.InsertOrUpdateByKey(sysList[i]);
                        }
                        else
                        {
                            sysList[i].Id = oldSys.Id;
                            sysList[i].Modifytime = DateTime.Now;

                            session.UpdateByKey(sysList[i]);
                            oldSysList.Remove(oldSys);
                        }
                    }
                }

                if (oldSysList != null && oldSysList.Count > 0)
                {
                    for (int i = 0; i < oldSysList.Count; i++)
                    {
                        session.DeleteByKey(oldSysList[i]);
                    }
                }

                session.Commit();
            }
            catch (Exception ex)
            {
                session.Rollback();
                Log.WriteLog("保存工具所属平台数据出现异常", ex);
                throw ex;
            }
        }


        public void DeleteToolProductWhichHasDel()
        {
            Session session = Session;
            // Reads only the id and code columns of the products flagged del=1. This read happens
            // before the transaction, and the method returns when no such products exist.
            IList<Tool_productsInfo> indeedDelList = session.GetEntityListByWhere<Tool_productsInfo>("del=1", new object[0], new string[] { "id", "code" });
            if (indeedDelList == null || indeedDelList.Count <= 0)
            {
                return;
            }

            // Joins the collected codes into a single-quoted, comma-separated list for the IN
            // filters below.
            string delCodes = Tool_productsInfo.ConnectValuesWithChar(indeedDelList, "code", WrapCharType.SingleQuot, true);
            if (string.IsNullOrEmpty(delCodes))
            {
                return;
            }
            try
            {
                // Dependent rows are deleted first: sort links, platforms, relations in both
                // directions, history, versions, files, recent use and frequent use. The flagged
                // products themselves go last, and all of it runs in one transaction.
                session.BeginTransaction();

                session.DeleteByWhere<Tool_productSort>("productCode in(" + delCodes + ")");//工具对应的分类
                session.DeleteByWhere<Tool_SysInfo>("toolCode in(" + delCodes + ")");//工具对应的平台
                session.DeleteByWhere<Tool_rel>("toolCode in(" + delCodes + ")");//本工具的配套工具数据
                session.DeleteByWhere<Tool_rel>("relToolCode in(" + delCodes + ")");//其他工具配套含有该工具的数据
                session.DeleteByWhere<Tool_useHistory>("toolCode in(" + delCodes + ")");//工具历史记录
                session.DeleteByWhere<Tool_version>("toolCode in(" + delCodes + ")");//工具的所有版本信息
                session.DeleteByWhere<Tool_files>("toolCode in(" + delCodes + ")");//工具的所有版本文件下载信息
                session.DeleteByWhere<Tool_latestUse>("toolCode in(" + delCodes + ")");//最近使用数据
                session.DeleteByWhere<Tool_Often>("toolCode in(" + delCodes + ")");//常用数据

                session.DeleteByWhere<Tool_productsInfo>("del=1");//无用工具

                session.Commit();
            }
            catch (Exception ex)
            {
                session.Rollback();
                Log.WriteLog("删除无用工具时出现异常", ex);
                throw ex;
            }
        }

        public void DeleteToolSortWhichHasDel()
        {
            Session session = Session;
            // Collects the codes of sorts flagged del=1, and exits when there are none.
            IList<Tool_sort> indeedDelList = session.GetEntityListByWhere<Tool_sort>("del=1", new object[0], new string[] { "id", "code" });
            if (indeedDelList == null || indeedDelList.Count <= 0)
            {
                return;
            }

            string delCodes = Tool_sort.ConnectValuesWithChar(indeedDelList, "code", WrapCharType.SingleQuot, true);
            if (string.IsNullOrEmpty(delCodes))
            {
                return;
            }
            try
            {
                session.BeginTransaction();
                // Product-sort links that point to those sorts are removed before the sorts
                // themselves, in one transaction.
                session.DeleteByWhere<Tool_productSort>("sortCode in(" + delCodes + ")");//分类对应的工具产品
                session.DeleteByWhere<Tool_sort>("del=1");//无用分类

                session.Commit();
            }
            catch (Exception ex)
            {
                session.Rollback();
                Log.WriteLog("删除无用分类时出现异常", ex);
                throw ex;
            }
        }

        /// <summary>
        /// 保存工具允许使用的账户信息
        /// </summary>
        /// <param name="pubScopUsers">工具允许使用的账户数组</param>
        public void SaveTool_pubScopUser(ApiClient.Upgrade.Tool_pubScopUser[] pubScopUsers)
        {
            // Every call replaces the static dictionary, so earlier entries are discarded. Null or
            // empty input therefore leaves an empty dictionary.
            _allowUserDic = new Dictionary<string, IList<string>>();
            if (pubScopUsers == null || pubScopUsers.Length == 0)
            {
                return;
            }

            string toolCode = string.Empty, userName = string.Empty;

            // Groups allowed user names by tool code, keeping duplicates. For example, (T1,u1),
            // (T1,u2), (T2,u3) become T1:[u1,u2] and T2:[u3].
            for (int i = 0; i < pubScopUsers.Length; i++)
            {
                toolCode = pubScopUsers[i].Toolcode;
                IList<string> allowUserNames = null;
                if (_allowUserDic.ContainsKey(toolCode))
                {
                    allowUserNames = _allowUserDic[toolCode];
                }
                else
                {
                    allowUserNames = new List<string>();
                    _allowUserDic[toolCode] = allowUserNames;
                }

                allowUserNames.Add(pubScopUsers[i].AllowUserName);
            }
        }

        /// <summary>
        /// Static, so it is shared across instances and holds whatever the latest
        /// SaveTool_pubScopUser call built.
        /// </summary>
        public static Dictionary<string, IList<string>> AllowUserDic
        {
            get { return _allowUserDic; }
        }

        private static Dictionary<string, IList<string>> _allowUserDic = new Dictionary<string, IList<string>>();
        #endregion
    }
}
