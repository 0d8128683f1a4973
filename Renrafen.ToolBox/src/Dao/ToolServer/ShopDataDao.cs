/*
 * Reads and writes shop-related rows through the inherited Session, passing where strings whose
 * {n} placeholders are filled from the trailing arguments. The list-saving methods that take a
 * shopId load the shop's stored rows, open a transaction, and match each incoming item to an old
 * row with a per-type helper. They update matches by key, insert the rest, and delete the stored
 * rows left unmatched before committing. User and shop categories get a second pass, in the same
 * transaction, that links parents and rebuilds paths. A separate routine merges user categories
 * into the system category table and hides system rows it did not touch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao.ToolServer;

namespace Renrafen.ToolBox.Dao.ToolServer
{
    /// <summary>
    ///平台店铺属性设置CRUD
    /// </summary>
    internal class ShopDataDao : BaseDao, IShopDataDao, IDaoBase
    {
        /// <summary>
        /// Makes the shop's stored sales catalogs equal newList. Rows matched by SalesCatalogCode
        /// are updated, new codes are inserted, and stored rows missing from newList are deleted.
        /// An empty list deletes every stored row for the shop; a null list changes nothing.
        /// </summary>
        public void SaveBookSalescatalog(IList<Sn_bookSalescatalog> newList, int shopId)
        {
            if (newList == null )
                return;
            string strWhere = "shopid={0}";
            // The old rows are read before the transaction opens. Matches are removed from this
            // list as the loop runs, so whatever remains at the end is the delete set.
            IList<Sn_bookSalescatalog> oldList = Session.GetEntityListByWhere<Sn_bookSalescatalog>(strWhere, shopId);
            Sn_bookSalescatalog oldData = null;
            try
            {
                Session.BeginTransaction();

                if (newList.Count > 0)
                {
                    for (int i = 0; i < newList.Count; i++)
                    {
                        // The matcher also compares ShopId, and ShopId is assigned only after this
                        // call. An item must already carry shopId to match; otherwise it is
                        // inserted, and the stored row with the same code ends up deleted.
                        oldData = GetOldSalescatalog(oldList, newList[i]);

                        if (oldData == null)
                        {
                            newList[i].ShopId = shopId;
                            // Insert's return value replaces the list entry, so the caller's list
                            // holds the stored entity afterwards.
                            newList[i] = Session.Insert(newList[i]);
                        }
                        else
                        {

                            // Taking the old Id makes the update overwrite the existing row by its
                            // key instead of adding a row.
                            newList[i].Id = oldData.Id;
                            newList[i].ShopId = shopId;
                            newList[i] = Session.UpdateByKey(newList[i]);
                            // Removing the match stops a second incoming item with the same code
                            // from matching it again. Example: two incoming items with code A and
                            // one stored A give one update and one insert.
                            oldList.Remove(oldData);
                        }
                    }
                }

                // Joins the id values of the unmatched old rows for an id in (...) clause. An
                // empty string means every stored row was matched, and the delete is skipped.
                string delIds = Sn_bookSalescatalog.ConnectValuesWithChar(oldList, "id", WrapCharType.None, true);
                if (!string.IsNullOrEmpty(delIds))
                {
                    strWhere = "id in (" + delIds + ")";
                    Session.DeleteByWhere<Sn_bookSalescatalog>(strWhere);
                }

                // Inserts, updates and deletes become visible together at this commit.
                Session.Commit();
            }
            catch (Exception ex)
            {
                // Any failure undoes the whole sync, is logged, and is thrown on to the caller.
                Session.Rollback();
                Log.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 更新店铺信息
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public void UpdateShopInfo(Sys_shop shop)
        {
            if (shop == null)
                return;

            Session.UpdateByKey(shop);
        }

        /// <summary>
        /// 获得品牌列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Cp_Brand> GetBrandList(int shopId)
        {
            string strWhere = "shopId={0}";
            // Every brand row stored for the shop; no deletion filter is applied here.
            return Session.GetEntityListByWhere<Cp_Brand>(strWhere, shopId);
        }
        /// <summary>
        /// 获得派送方式列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId)
        {
            string strWhere = "shopId={0}";
            return Session.GetEntityListByWhere<Sys_ShopAfterSaleShip>(strWhere, shopId);
        }

        /// <summary>
        /// 根据系统ID获得店铺列表（含已删除）
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <returns></returns>
        public IList<Sys_shop> GetShopsBySysIdContainsDel(int sysId)
        {
            // string.Format with no arguments turns the doubled braces into a literal {0}, which
            // GetEntityListByWhere then fills with sysId. Deleted shops are included because no
            // isDelete condition is added.
            string strWhere = string.Format("sysId={{0}} order by id asc");
            return Session.GetEntityListByWhere<Sys_shop>(strWhere, sysId);
        }

        /// <summary>
        /// 获得全部店铺列表（含已删除）
        /// </summary>
        /// <returns></returns>
        public IList<Sys_shop> GetShopsContainsDel()
        {
            // 1=1 is always true, so the where string can carry only the ordering and every shop
            // is returned.
            string strWhere = "1=1 order by id asc";
            return Session.GetEntityListByWhere<Sys_shop>(strWhere);
        }

        /// <summary>
        /// 根据系统ID获得店铺列表
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <returns></returns>
        public IList<Sys_shop> GetShopsBySysId(int sysId)
        {
            // Same brace escaping as above. isDelete=0 keeps only shops not marked deleted,
            // ordered by ascending id.
            string strWhere = string.Format("isDelete=0 and sysId={{0}} order by id asc");
            return Session.GetEntityListByWhere<Sys_shop>(strWhere, sysId);
        }

        /// <summary>
        /// 获得店铺列表
        /// </summary>
        /// <returns></returns>
        public IList<Sys_shop> GetShops()
        {
            string strWhere = "isDelete=0 order by id asc";
            return Session.GetEntityListByWhere<Sys_shop>(strWhere);
        }

        /// <summary>
        /// 通过唯一主键获得店铺
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Sys_shop GetShopById(int shopId)
        {
            return Session.GetEntityByKey<Sys_shop>(shopId);
        }

        /// <summary>
        /// 获得当前系统激活的店铺
        /// </summary>
        /// <returns></returns>
        public Sys_shop GetCurrentShop()
        {
            string strWhere = "isDelete={0} and sysid = 25";
            // The 0 argument fills the isDelete placeholder. With no order by, which matching shop
            // comes first when several match is left to the database.
            return Session.GetFristEntityByWhere<Sys_shop>(strWhere, 0);
        }

        /// <summary>
        /// 根据ShopId获得店铺的类目列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Sys_shopSort> GetShopSortsByShopId(int shopId)
        {

            string strWhere = "isDelete={0} and shopId={1}";
            // Only categories with isDelete 0 are returned. SaveShopSort sets Isdelete back to 0
            // on every row it matches, so matched rows reappear here.
            return Session.GetEntityListByWhere<Sys_shopSort>(strWhere, 0, shopId);
        }

        /// <summary>
        /// 根据参数得到类目字典
        /// </summary>
        /// <param name="sortList"></param>
        /// <returns></returns>
        private Dictionary<string, Sys_sysSort> GetSysSortDic(IList<Sys_sysSort> sortList)
        {
            // Always returns a dictionary, empty for null or empty input, so callers can test keys
            // without a null check.
            var dic = new Dictionary<string, Sys_sysSort>();
            if (sortList == null || sortList.Count <= 0)
            {
                return dic;
            }
            for (int i = 0; i < sortList.Count; i++)
            {
                // The indexer overwrites, so when Keys repeats, the later row wins. Lookups use
                // the default comparer and are case-sensitive.
                dic[sortList[i].Keys] = sortList[i];
            }
            return dic;
        }

        /// <summary>
        /// Merges user categories into Sys_sysSort for one system. Unknown keys become new level-1
        /// rows, and known live rows only get a fresh modify time. Known deleted rows are restored
        /// from the user data. Afterwards, live rows this run did not touch are marked deleted. No
        /// transaction is opened here.
        /// </summary>
        public void SaveUserSortToSysSort(IList<User_sort> userSortList)
        {
            if (userSortList == null || userSortList.Count <= 0) return;
            var session = Session;
            Sys_sysSort obj = null;
            // Highest id in the table. New rows get ids above both this value and 100000000.
            // Example: a max of 500 gives a first new id of 100000001, and a max of 100000005
            // gives 100000006.
            int maxId = session.ExecuteScalarToInt("select top (1) id from Sys_sysSort with(nolock) order by id desc");
            int maxSysId = 100000000;
            if (maxId > maxSysId)
            {
                maxSysId = maxId;
            }
            // Cut-off for the hiding step, captured before any row in this run is touched.
            var now = DateTime.Now;
            int sysId = 0;
            // The one-second pause places every Modifytime this run sets at least a second after
            // now. Touched rows therefore never fall before the second-precision cut-off written
            // into the final update.
            System.Threading.Thread.Sleep(1000);
            //批量插入
            var addList = new List<Sys_sysSort>();
            IList<Sys_sysSort> sortList = null;
            // Filled lazily on the first pass only, from the first item's SysId, and reused to
            // match every later item.
            var dic = (Dictionary<string, Sys_sysSort>)null;
            for (int i = 0; i < userSortList.Count; i++)
            {
                sysId = userSortList[i].SysId;
                // The counter advances for every item, including items whose key already exists,
                // so the ids of inserted rows can have gaps.
                maxSysId++;
                if (dic == null)
                {
                    sortList = session.GetEntityListByWhere<Sys_sysSort>("sysId={0}", new object[] { sysId }, true);
                    dic = GetSysSortDic(sortList);
                }

                //新增
                if (!dic.ContainsKey(userSortList[i].SortKey))
                {
                    // New rows are not added to dic, so a key repeated in userSortList yields two
                    // new rows. Each is stored live, confirmed and at level 1, with the reserved
                    // id.
                    obj = new Sys_sysSort();
                    obj.Id = maxSysId;
                    obj.Del = 0;
                    obj.Hassellinfo = 0;
                    obj.Isconfirm = true;
                    obj.IsNewSellPro = false;
                    obj.Keys = userSortList[i].SortKey;
                    obj.Levels = 1;
                    obj.Modifytime = DateTime.Now;
                    obj.Name = userSortList[i].SortName;
                    obj.Parentid = 0;
                    obj.Parentkey = string.Empty;
                    obj.Path = userSortList[i].SortPath;
                    obj.Sysid = sysId;
                    addList.Add(obj);
                }
                else
                {
                    // Existing system row for this key, live or deleted. It keeps its own id in
                    // both branches.
                    obj = dic[userSortList[i].SortKey];
                    // A key that exists and is not deleted keeps its data. Only its modify time is
                    // renewed, so it stays visible.
                    if (obj.Del==0)
                    {//如果未删除
                        obj.Modifytime = DateTime.Now;
                        session.UpdateByKey(obj);
                        continue;
                    }
                    //标记恢复
                    obj.Del = 0;
                    obj.Hassellinfo = 0;
                    obj.Isconfirm = true;
                    obj.IsNewSellPro = false;
                    obj.Keys = userSortList[i].SortKey;
                    obj.Levels = 1;
                    obj.Modifytime = DateTime.Now;
                    obj.Name = userSortList[i].SortName;
                    obj.Parentid = 0;
                    obj.Parentkey = string.Empty;
                    obj.Path = userSortList[i].SortPath;
                    obj.Sysid = sysId;
                    // Kept and restored rows are written immediately; only new rows wait for the
                    // batch insert after the loop.
                    session.UpdateByKey(obj);
                }
            }
            if (addList.Count>0)
            {//批量插入系统类目
                // Batch insert of every new row. Ids were assigned above from the counter, not by
                // the database.
                session.InsertList(addList);
            }
            // The hide step uses the SysId of the last item processed and runs only when that
            // value is above 10.
            if (sysId> 10)
            {//隐藏
                // This sets del=1 on every still-visible category of the system whose modifyTime
                // is before the cut-off, which means every one this run did not insert, restore or keep.
                string sql = "update Sys_sysSort set del=1,modifyTime=getdate() where sysid=" + sysId 
                    + " and del=0 and modifyTime<'"+now.ToString("yyyy-MM-dd HH:mm:ss")+"'";
                session.ExecuteNonQuery(sql);
            }
        }

        /// <summary>
        /// 获得店铺类目列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Sys_shopSort> GetShopSortsByParentId(int shopId, int parentSortId)
        {

            string strWhere = "isDelete={0} and shopId={1} and parentId={2}";
            return Session.GetEntityListByWhere<Sys_shopSort>(strWhere, 0, shopId, parentSortId);
        }

        /// <summary>
        /// 通过ID获得店铺类目
        /// </summary>
        /// <param name="shopSortId"></param>
        /// <returns></returns>
        public Sys_shopSort GetShopSortById(int shopSortId)
        {
            return Session.GetEntityByKey<Sys_shopSort>(shopSortId);
        }
        /// <summary>
        /// 根据店铺ID获得店铺派送方式列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Sys_shopShip> GetShopShipsByShopId(int shopId)
        {
            string strWhere = "shopId={0}";
            return Session.GetEntityListByWhere<Sys_shopShip>(strWhere, shopId);
        }
        /// <summary>
        /// 通过ID获得店铺派送方式
        /// </summary>
        /// <param name="shopShipId"></param>
        /// <returns></returns>
        public Sys_shopShip GetShopShipById(int shopShipId)
        {
            return Session.GetEntityByKey<Sys_shopShip>(shopShipId);
        }

        /// <summary>
        /// 根据店铺Id获得店铺尺寸转换模板列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopId)
        {
            string strWhere = "shopid={0}";
            // Same shop filter that SaveSizeMappingTemplate uses to load the rows it syncs.
            return Session.GetEntityListByWhere<Sys_sizeMappingTemplate>(strWhere, shopId);
        }


        public Sys_sizeMappingTemplate GetSizeMappingTemplateById(int id)
        {
            return Session.GetEntityByKey<Sys_sizeMappingTemplate>(id);
        }


        public Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId)
        {
            string strWhere = "shopid={0} and template_id={1}";
            // First row for the shop and template id pair; GetOldSizeMappingTemplate matches on
            // the same pair.
            return Session.GetFristEntityByWhere<Sys_sizeMappingTemplate>(strWhere, shopId, templateId);
        }



        /// <summary>
        /// 获得多多类目
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Pdd_sort> GetPddSortsByShopId(int shopId)
        {
            string strWhere = "shopid={0}";
            return Session.GetEntityListByWhere<Pdd_sort>(strWhere, shopId);
        }


        /// <summary>
        /// 根据级别获得对应的类目
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId, int level)
        {
            string strWhere = "shopid={0} and level={1}";
            return Session.GetEntityListByWhere<Pdd_sort>(strWhere, shopId, level);
        }


        /// <summary>
        /// 根据父类目Id找子类目列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="parentSortId"></param>
        /// <returns></returns>
        public IList<Pdd_sort> GetPddSortsByParentKey(int shopId, int parentSortId)
        {
            string strWhere = "shopid={0} and parentkey={1}";
            // parentkey is compared with the numeric parent id given, together with the shop.
            return Session.GetEntityListByWhere<Pdd_sort>(strWhere, shopId, parentSortId);
        }

        /// <summary>
        /// 保存多多类目集合
        /// </summary>
        /// <param name="pddSortList"></param>
        /// <returns></returns>
        public IList<Pdd_sort> SavePddSorts(IList<Pdd_sort> pddSortList)
        {
            // Inserts the list as given and returns what the session returns. No matching against
            // stored rows and no deletes happen here, unlike the shop sync methods.
            return Session.InsertList<Pdd_sort>(pddSortList);
        }

        /// <summary>
        /// 保存多多类目
        /// </summary>
        /// <param name="pddSort"></param>
        /// <returns></returns>
        public Pdd_sort SavePddSorts(Pdd_sort pddSort)
        {
            return Session.Insert<Pdd_sort>(pddSort);
        }


        /// <summary>
        /// 根据Id获得多多类目
        /// </summary>
        /// <param name="shopSortId"></param>
        /// <returns></returns>
        public Pdd_sort GetPddSortById(int shopSortId)
        {
            string strWhere = "id={0}";
            return Session.GetFristEntityByWhere<Pdd_sort>(strWhere, shopSortId);
        }

        /// <summary>
        /// 根据店铺ID删除多多类目
        /// </summary>
        /// <param name="shopid"></param>
        public bool DelPddSortByShopId(int shopid)
        {
            try
            {
                string strWhere = "shopid={0}";
                // Removes every Pdd_sort row of the shop in one statement.
                Session.DeleteByWhere<Pdd_sort>(strWhere, shopid);
                return true;
            }
            catch
            {
                // Any exception from the delete is swallowed and reported only as false, with no
                // logging. The Save methods, by contrast, log and rethrow.
                return false;
            }
        }

        /// <summary>
        /// 获得图片空间实体
        /// </summary>
        /// <param name="pictureCategoryId"></param>
        /// <returns></returns>
        public Sys_pictureCategory GetPictureCategory(int pictureCategoryId)
        {
            return Session.GetEntityByKey<Sys_pictureCategory>(pictureCategoryId);
        }

        /// <summary>
        /// 获得图片空间列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Sys_pictureCategory> GetPictureCategoryList(int shopId)
        {
            string strWhere = "shopId={0}";
            return Session.GetEntityListByWhere<Sys_pictureCategory>(strWhere, shopId);
        }

        /// <summary>
        /// 添加或修改店铺
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public void InsertOrUpdateShop(Sys_shop shop)
        {
            if (shop == null)
                return;

            // The session decides between insert and update from the entity's key.
            Session.InsertOrUpdateByKey(shop);
        }

        /// <summary>
        /// Same sync as SaveBookSalescatalog, for picture categories matched on Categoryid ignoring
        /// case plus Shopid. Modifytime is stamped on both inserts and updates, and the inserted
        /// entity is not written back into the list.
        /// </summary>
        public void SavePictureCategory(IList<Sys_pictureCategory> listPicDirectory, int shopId)
        {
            if (listPicDirectory == null)
                return;

            string strWhere = "Shopid={0}";
            IList<Sys_pictureCategory> oldListDirectory = Session.GetEntityListByWhere<Sys_pictureCategory>(strWhere, shopId);
            Sys_pictureCategory oldData = null;
            try
            {
                Session.BeginTransaction();

                if (listPicDirectory.Count > 0)
                {
                    for (int i = 0; i < listPicDirectory.Count; i++)
                    {
                        // As in the other syncs, an incoming item must already carry shopId to
                        // match, because Shopid is set only after matching.
                        oldData = GetOldPictureCategory(oldListDirectory, listPicDirectory[i]);

                        if (oldData == null)
                        {
                            listPicDirectory[i].Modifytime = DateTime.Now;
                            listPicDirectory[i].Shopid = shopId;
                            Session.Insert(listPicDirectory[i]);
                        }
                        else
                        {
                            listPicDirectory[i].Id = oldData.Id;
                            listPicDirectory[i].Shopid = shopId;
                            listPicDirectory[i].Modifytime = DateTime.Now;
                            Session.UpdateByKey(listPicDirectory[i]);
                            oldListDirectory.Remove(oldData);
                        }
                    }
                }

                string delIds = Sys_pictureCategory.ConnectValuesWithChar(oldListDirectory, "id", WrapCharType.None, true);
                if (!string.IsNullOrEmpty(delIds))
                {
                    strWhere = "id in (" + delIds + ")";
                    Session.DeleteByWhere<Sys_pictureCategory>(strWhere);
                }

                Session.Commit();
            }
            catch (Exception ex)
            {
                Session.Rollback();
                Log.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Sync of shipping methods matched by Keys ignoring case plus Shopid. Inserts stamp both
        /// Crtdate and Modifydate; updates stamp only Modifydate.
        /// </summary>
        public void SaveShopShip(IList<Sys_shopShip> listShopShip, int shopId)
        {
            if (listShopShip == null)
                return;

            string strWhere = "Shopid={0}";
            IList<Sys_shopShip> oldListShip = Session.GetEntityListByWhere<Sys_shopShip>(strWhere, shopId);
            Sys_shopShip oldData = null;
            try
            {
                Session.BeginTransaction();

                if (listShopShip.Count > 0)
                {
                    for (int i = 0; i < listShopShip.Count; i++)
                    {
                        oldData = GetOldShopShip(oldListShip, listShopShip[i]);

                        if (oldData == null)
                        {
                            listShopShip[i].Crtdate = DateTime.Now;
                            listShopShip[i].Modifydate = DateTime.Now;
                            listShopShip[i].Shopid = shopId;
                            Session.Insert(listShopShip[i]);
                        }
                        else
                        {
                            listShopShip[i].Id = oldData.Id;
                            listShopShip[i].Shopid = shopId;
                            listShopShip[i].Modifydate = DateTime.Now;
                            Session.UpdateByKey(listShopShip[i]);
                            oldListShip.Remove(oldData);
                        }
                    }
                }

                string delIds = Sys_shopShip.ConnectValuesWithChar(oldListShip, "id", WrapCharType.None, true);
                if (!string.IsNullOrEmpty(delIds))
                {
                    strWhere = "id in (" + delIds + ")";
                    Session.DeleteByWhere<Sys_shopShip>(strWhere);
                }

                Session.Commit();
            }
            catch (Exception ex)
            {
                Session.Rollback();
                Log.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Syncs the shop's user categories by SortKey. It then rewrites parent links and paths for
        /// the whole incoming list before deleting leftover stored rows.
        /// </summary>
        public void SaveUserSort(IList<User_sort> listUserShop, int shopId)
        {
            if (listUserShop == null)
                return;

            string strWhere = "shopid={0}";
            IList<User_sort> oldUserSortList = Session.GetEntityListByWhere<User_sort>(strWhere, shopId);
            User_sort oldData = null;
            try
            {
                Session.BeginTransaction();

                if (listUserShop.Count > 0)
                {
                    for (int i = 0; i < listUserShop.Count; i++)
                    {
                        oldData = GetOldUserSort(oldUserSortList, listUserShop[i]);
                        if (oldData == null)
                        {
                            listUserShop[i].ShopId = shopId;
                            // The returned entity is written back because ReSetParentUserSort
                            // later reads parentSort.Id from these list entries.
                            listUserShop[i] = Session.Insert(listUserShop[i]);
                        }
                        else
                        {
                            listUserShop[i].Id = oldData.Id;
                            listUserShop[i].ShopId = shopId;
                            listUserShop[i] = Session.UpdateByKey(listUserShop[i]);
                            oldUserSortList.Remove(oldData);
                        }
                    }
                }

                // Runs after every item is stored, so each one has an Id to link to. It runs
                // inside the transaction, so a failure here also rolls back the upserts.
                ReSetParentUserSort(listUserShop, Session);

                string delIds = User_sort.ConnectValuesWithChar(oldUserSortList, "id", WrapCharType.None, true);
                if (!string.IsNullOrEmpty(delIds))
                {
                    strWhere = "id in (" + delIds + ")";
                    Session.DeleteByWhere<User_sort>(strWhere);
                }

                Session.Commit();
            }
            catch (Exception ex)
            {
                Session.Rollback();
                Log.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Syncs shop categories matched by Apikey ignoring case plus Shopid. ReSetParentShopSort
        /// then rebuilds the parent links before leftovers are deleted.
        /// </summary>
        public void SaveShopSort(IList<Sys_shopSort> listShopSort, int shopId)
        {
            if (listShopSort == null)
                return;

            string strWhere = "Shopid={0}";
            IList<Sys_shopSort> oldListSort = Session.GetEntityListByWhere<Sys_shopSort>(strWhere, shopId);
            Sys_shopSort oldData = null;
            try
            {
                Session.BeginTransaction();

                if (listShopSort.Count > 0)
                {
                    for (int i = 0; i < listShopSort.Count; i++)
                    {
                        oldData = GetOldShopSort(oldListSort, listShopSort[i]);

                        if (oldData == null)
                        {
                            listShopSort[i].Crtdate = DateTime.Now;
                            listShopSort[i].Modifydate = DateTime.Now;
                            listShopSort[i].Shopid = shopId;
                            listShopSort[i] = Session.Insert(listShopSort[i]);
                        }
                        else
                        {
                            listShopSort[i].Id = oldData.Id;
                            listShopSort[i].Shopid = shopId;
                            listShopSort[i].Modifydate = DateTime.Now;
                            // Revives a row that was soft-deleted, so it shows again in
                            // GetShopSortsByShopId and GetShopSortsByParentId.
                            listShopSort[i].Isdelete = 0;
                            listShopSort[i] = Session.UpdateByKey(listShopSort[i]);
                            oldListSort.Remove(oldData);
                        }
                    }
                }

                // Needs the stored entities written back above for parent Ids, and stays inside
                // the transaction so the whole save succeeds or fails together.
                ReSetParentShopSort(listShopSort, Session);

                string delIds = Sys_shopSort.ConnectValuesWithChar(oldListSort, "id", WrapCharType.None, true);
                if (!string.IsNullOrEmpty(delIds))
                {
                    strWhere = "id in (" + delIds + ")";
                    Session.DeleteByWhere<Sys_shopSort>(strWhere);
                }

                Session.Commit();
            }
            catch (Exception ex)
            {
                Session.Rollback();
                Log.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Brand sync: a match needs Vid, Pid, Shopid, BrandCode and CategoryCode all equal. A
        /// change in any one of them deletes the old row and inserts a new one.
        /// </summary>
        public void SaveBrand(IList<Cp_Brand> listBrand, int shopId)
        {
            if (listBrand == null)
                return;

            string strWhere = "Shopid={0}";
            IList<Cp_Brand> oldListBrand = Session.GetEntityListByWhere<Cp_Brand>(strWhere, shopId);
            Cp_Brand oldData = null;
            try
            {
                Session.BeginTransaction();

                if (listBrand.Count > 0)
                {
                    for (int i = 0; i < listBrand.Count; i++)
                    {
                        oldData = GetOldBrand(oldListBrand, listBrand[i]);

                        if (oldData == null)
                        {
                            listBrand[i].Modifydate = DateTime.Now;
                            listBrand[i].Shopid = shopId;
                            listBrand[i] = Session.Insert(listBrand[i]);
                        }
                        else
                        {
                            listBrand[i].Id = oldData.Id;
                            listBrand[i].Shopid = shopId;
                            listBrand[i].Modifydate = DateTime.Now;
                            listBrand[i] = Session.UpdateByKey(listBrand[i]);
                            oldListBrand.Remove(oldData);
                        }
                    }
                }

                string delIds = Cp_Brand.ConnectValuesWithChar(oldListBrand, "id", WrapCharType.None, true);
                if (!string.IsNullOrEmpty(delIds))
                {
                    strWhere = "id in (" + delIds + ")";
                    Session.DeleteByWhere<Cp_Brand>(strWhere);
                }

                Session.Commit();
            }
            catch (Exception ex)
            {
                Session.Rollback();
                Log.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Size mapping template sync keyed on Template_id and Shopid, stamping ModifyTime on both
        /// inserts and updates.
        /// </summary>
        public void SaveSizeMappingTemplate(IList<Sys_sizeMappingTemplate> listSizeMappingTemplate, int shopId)
        {
            if (listSizeMappingTemplate == null)
                return;

            string strWhere = "Shopid={0}";
            IList<Sys_sizeMappingTemplate> oldSizeMappingTemplateList = Session.GetEntityListByWhere<Sys_sizeMappingTemplate>(strWhere, shopId);
            Sys_sizeMappingTemplate oldData = null;
            try
            {
                Session.BeginTransaction();

                if (listSizeMappingTemplate.Count > 0)
                {
                    for (int i = 0; i < listSizeMappingTemplate.Count; i++)
                    {
                        oldData = GetOldSizeMappingTemplate(oldSizeMappingTemplateList, listSizeMappingTemplate[i]);

                        if (oldData == null)
                        {
                            listSizeMappingTemplate[i].ModifyTime = DateTime.Now;
                            listSizeMappingTemplate[i].Shopid = shopId;
                            listSizeMappingTemplate[i] = Session.Insert(listSizeMappingTemplate[i]);
                        }
                        else
                        {
                            listSizeMappingTemplate[i].Id = oldData.Id;
                            listSizeMappingTemplate[i].Shopid = shopId;
                            listSizeMappingTemplate[i].ModifyTime = DateTime.Now;
                            listSizeMappingTemplate[i] = Session.UpdateByKey(listSizeMappingTemplate[i]);
                            oldSizeMappingTemplateList.Remove(oldData);
                        }
                    }
                }

                string delIds = Sys_sizeMappingTemplate.ConnectValuesWithChar(oldSizeMappingTemplateList, "id", WrapCharType.None, true);
                if (!string.IsNullOrEmpty(delIds))
                {
                    strWhere = "id in (" + delIds + ")";
                    Session.DeleteByWhere<Sys_sizeMappingTemplate>(strWhere);
                }

                Session.Commit();
            }
            catch (Exception ex)
            {
                Session.Rollback();
                Log.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Sync of after-sale shipping rows keyed on Keys ignoring case plus Shopid, stamping
        /// Modifydate on both paths.
        /// </summary>
        public void SaveShopAfterSaleShip(IList<Sys_ShopAfterSaleShip> listShopAfterSaleShip, int shopId)
        {
            if (listShopAfterSaleShip == null)
                return;

            string strWhere = "Shopid={0}";
            IList<Sys_ShopAfterSaleShip> oldListAfterSaleShip = Session.GetEntityListByWhere<Sys_ShopAfterSaleShip>(strWhere, shopId);
            Sys_ShopAfterSaleShip oldData = null;
            try
            {
                Session.BeginTransaction();

                if (listShopAfterSaleShip.Count > 0)
                {
                    for (int i = 0; i < listShopAfterSaleShip.Count; i++)
                    {
                        oldData = GetOldAfterSaleShip(oldListAfterSaleShip, listShopAfterSaleShip[i]);

                        if (oldData == null)
                        {
                            listShopAfterSaleShip[i].Modifydate = DateTime.Now;
                            listShopAfterSaleShip[i].Shopid = shopId;
                            listShopAfterSaleShip[i] = Session.Insert(listShopAfterSaleShip[i]);
                        }
                        else
                        {
                            listShopAfterSaleShip[i].Id = oldData.Id;
                            listShopAfterSaleShip[i].Shopid = shopId;
                            listShopAfterSaleShip[i].Modifydate = DateTime.Now;
                            listShopAfterSaleShip[i] = Session.UpdateByKey(listShopAfterSaleShip[i]);
                            oldListAfterSaleShip.Remove(oldData);
                        }
                    }
                }

                string delIds = Sys_ShopAfterSaleShip.ConnectValuesWithChar(oldListAfterSaleShip, "id", WrapCharType.None, true);
                if (!string.IsNullOrEmpty(delIds))
                {
                    strWhere = "id in (" + delIds + ")";
                    Session.DeleteByWhere<Sys_ShopAfterSaleShip>(strWhere);
                }

                Session.Commit();
            }
            catch (Exception ex)
            {
                Session.Rollback();
                Log.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 获取旧尺码转换模板
        /// </summary>
        /// <param name="oldSizeMappingTemplateList"></param>
        /// <param name="newSizeMappingTemplate"></param>
        /// <returns></returns>
        private Sys_sizeMappingTemplate GetOldSizeMappingTemplate(IList<Sys_sizeMappingTemplate> oldSizeMappingTemplateList, Sys_sizeMappingTemplate newSizeMappingTemplate)
        {
            // Linear scan that returns the first match. A null item or an empty old list returns
            // null at once, which sends the caller to the insert path.
            if (oldSizeMappingTemplateList == null || oldSizeMappingTemplateList.Count <= 0 || newSizeMappingTemplate == null)
                return null;

            for (int i = 0; i < oldSizeMappingTemplateList.Count; i++)
            {
                if ((oldSizeMappingTemplateList[i].Template_id == newSizeMappingTemplate.Template_id && oldSizeMappingTemplateList[i].Shopid == newSizeMappingTemplate.Shopid))
                    return oldSizeMappingTemplateList[i];
            }

            return null;
        }

        /// <summary>
        /// 获得最后一次登录的用户
        /// </summary>
        /// <returns></returns>
        public Sys_user GetLastLoginUser()
        {
            // Sorting by latestLoginTime descending makes the first row the user with the most
            // recent login.
            string strWhere = "1=1 order by latestLoginTime desc";
            return Session.GetFristEntityByWhere<Sys_user>(strWhere);
        }


        private Sys_ShopAfterSaleShip GetOldAfterSaleShip(IList<Sys_ShopAfterSaleShip> oldAfterSaleShipList, Sys_ShopAfterSaleShip newAfterSaleShip)
        {
            if (oldAfterSaleShipList == null || oldAfterSaleShipList.Count <= 0 || newAfterSaleShip == null)
                return null;

            for (int i = 0; i < oldAfterSaleShipList.Count; i++)
            {
                // Compare with ignoreCase true, so EMS and ems are treated as the same key.
                if (String.Compare(oldAfterSaleShipList[i].Keys, newAfterSaleShip.Keys, true) == 0 && oldAfterSaleShipList[i].Shopid == newAfterSaleShip.Shopid)
                    return oldAfterSaleShipList[i];
            }

            return null;
        }

        private Cp_Brand GetOldBrand(IList<Cp_Brand> oldBrandList, Cp_Brand newBrand)
        {
            if (oldBrandList == null || oldBrandList.Count <= 0 || newBrand == null)
                return null;

            for (int i = 0; i < oldBrandList.Count; i++)
            {
                // All five fields must be equal for the stored brand to count as the same row.
                if (oldBrandList[i].Vid == newBrand.Vid && oldBrandList[i].Pid == newBrand.Pid && oldBrandList[i].Shopid == newBrand.Shopid
                    && oldBrandList[i].BrandCode == newBrand.BrandCode && oldBrandList[i].CategoryCode == newBrand.CategoryCode)
                    return oldBrandList[i];
            }

            return null;
        }



        private Sys_pictureCategory GetOldPictureCategory(IList<Sys_pictureCategory> oldDirectoryList, Sys_pictureCategory newDirectory)
        {
            if (oldDirectoryList == null || oldDirectoryList.Count <= 0 || newDirectory == null)
                return null;

            for (int i = 0; i < oldDirectoryList.Count; i++)
            {
                // Categoryid is compared ignoring case, together with Shopid.
                if (String.Compare(oldDirectoryList[i].Categoryid, newDirectory.Categoryid, true) == 0 && oldDirectoryList[i].Shopid == newDirectory.Shopid)
                    return oldDirectoryList[i];
            }
            return null;
        }

        private Sys_shopShip GetOldShopShip(IList<Sys_shopShip> oldShipList, Sys_shopShip newShip)
        {
            if (oldShipList == null || oldShipList.Count <= 0 || newShip == null)
                return null;

            for (int i = 0; i < oldShipList.Count; i++)
            { 
                if (String.Compare(oldShipList[i].Keys, newShip.Keys, true) == 0 && oldShipList[i].Shopid == newShip.Shopid)
                    return oldShipList[i];
            }

            return null;
        }

        private Sn_bookSalescatalog GetOldSalescatalog(IList<Sn_bookSalescatalog> oldList, Sn_bookSalescatalog newCatalog)
        {
            if (oldList == null || oldList.Count <= 0 || newCatalog == null)
                return null;

            for (int i = 0; i < oldList.Count; i++)
            {
                // SalesCatalogCode is compared ignoring case, together with ShopId.
                if (String.Compare(oldList[i].SalesCatalogCode, newCatalog.SalesCatalogCode, true) == 0 && oldList[i].ShopId == newCatalog.ShopId)
                    return oldList[i];
            }

            return null;
        }

        private User_sort GetOldUserSort(IList<User_sort> oldUserSortList, User_sort newSort)
        {
            if (oldUserSortList == null || oldUserSortList.Count <= 0 || newSort == null)
                return null;

            for (int i = 0; i < oldUserSortList.Count; i++)
            {
                // SortKey is compared ignoring case, together with ShopId.
                if (String.Compare(oldUserSortList[i].SortKey, newSort.SortKey, true) == 0 && oldUserSortList[i].ShopId == newSort.ShopId)
                    return oldUserSortList[i];
            }
            return null;
        }

        private User_sort GetParentUserSort(IList<User_sort> userSortList, int parentIdInShop)
        {
            // A ParentId of zero or below means a root item and returns null without scanning.
            if (userSortList == null || userSortList.Count <= 0 || parentIdInShop <= 0)
                return null;

            for (int i = 0; i < userSortList.Count; i++)
            {
                // The parent is the item whose SortKey equals the decimal text of ParentId; for
                // example, ParentId 57 finds SortKey 57. ParentId is read here before
                // ReSetParentUserSort overwrites it with the parent's row Id.
                if (String.Compare(userSortList[i].SortKey, parentIdInShop.ToString(), true) == 0)
                    return userSortList[i];
            }

            return null;
        }

        /// <summary>
        /// Fills SortId from Sys_sysSort and replaces each item's ParentId, read as the parent's
        /// SortKey, with the parent's row Id. It also builds a path from the parent and saves each
        /// item again.
        /// </summary>
        private void ReSetParentUserSort(IList<User_sort> userSortList, Session session)
        {
            if (userSortList == null || userSortList.Count <= 0)
                return;
            string allKey = string.Empty;
            int sysId = 0;
            // Builds a quoted, comma-separated key list for an in clause, with each key passed
            // through DbUtil.OerateSpecialChar. The first positive SysId is used as the system for
            // the whole list.
            for (int i = 0; i < userSortList.Count; i++)
            {
                if (string.IsNullOrEmpty(allKey))
                {
                    allKey = "'" + DbUtil.OerateSpecialChar(userSortList[i].SortKey) + "'";
                }
                else
                {
                    allKey += ",'" + DbUtil.OerateSpecialChar(userSortList[i].SortKey) + "'";
                }
                if (sysId<= 0)
                {
                    sysId = userSortList[i].SysId;
                }
            }
            //对应关系
            Dictionary<string, int> dicSortKey = new Dictionary<string, int>();
            if (!string.IsNullOrEmpty(allKey))
            {
                // A single query fetches the system rows of that system whose Keys appear in the
                // list.
                DataTable dtSort= session.GetDataTable<Sys_sysSort>("sysId=" + sysId + " and Keys in (" + allKey + ")", null, true);
                if (dtSort != null)
                {
                    for (int i = 0; i < dtSort.Rows.Count; i++)
                    {
                        // Maps each system key to its id; a key read twice keeps the last id.
                        dicSortKey[DataConvert.ToString(dtSort.Rows[i]["keys"])] = DataConvert.ToInt(dtSort.Rows[i]["id"]);
                    }
                }
            }
            User_sort parentSort = null;
            for (int i = 0; i < userSortList.Count; i++)
            {
                // Items whose key has no system row keep their current SortId.
                if (dicSortKey.ContainsKey(userSortList[i].SortKey))
                {
                    userSortList[i].SortId = dicSortKey[userSortList[i].SortKey];
                }
                parentSort = GetParentUserSort(userSortList, userSortList[i].ParentId);

                //找不到,重置父级别数据
                if (parentSort == null)
                {
                    // With no parent in the list, the item becomes a root. Its SortPath is cleared
                    // unless the system id is 12, in which case the stored path stays.
                    if (sysId != 12)
                    {
                        userSortList[i].SortPath = "";
                    }
                    userSortList[i].ParentId = 0;
                }
                else
                {
                    // Path example: a parent named Shoes with an empty path gives Shoes, and a
                    // parent path Men gives Men>>Shoes. The parent's SortPath already reflects
                    // this pass only if the parent came earlier in the list.
                    if (string.IsNullOrEmpty(parentSort.SortPath))
                    {
                        userSortList[i].SortPath = parentSort.SortName;
                    }
                    else
                    {
                        userSortList[i].SortPath = parentSort.SortPath + ">>" + parentSort.SortName;
                    }
                    // ParentId switches from the parent's key value to the parent's row Id.
                    userSortList[i].ParentId = parentSort.Id;
                }
                // Saved item by item, inside the transaction opened by SaveUserSort.
                session.UpdateByKey(userSortList[i]);
            }
        }

        private Sys_shopSort GetOldShopSort(IList<Sys_shopSort> oldShopSortList, Sys_shopSort newSort)
        {
            if (oldShopSortList == null || oldShopSortList.Count <= 0 || newSort == null)
                return null;

            for (int i = 0; i < oldShopSortList.Count; i++)
            {
                // Apikey is compared ignoring case, together with Shopid.
                if (String.Compare(oldShopSortList[i].Apikey, newSort.Apikey, true) == 0 && oldShopSortList[i].Shopid == newSort.Shopid)
                    return oldShopSortList[i];
            }
            return null;
        }

        private Sys_shopSort GetParentShopSort(IList<Sys_shopSort> shopSortList, int parentIdInShop)
        {
            if (shopSortList == null || shopSortList.Count <= 0 || parentIdInShop <= 0)
                return null;

            for (int i = 0; i < shopSortList.Count; i++)
            {
                // Same rule as GetParentUserSort: the parent is the item whose Apikey equals the
                // text of Parentid, and zero or below means none.
                if (String.Compare(shopSortList[i].Apikey, parentIdInShop.ToString(), true) == 0)
                    return shopSortList[i];
            }

            return null;
        }

        /// <summary>
        /// Limits the tree to two levels. An item whose parent is in the list gets level 2, with
        /// Path and Parent both set to the parent's name. Any other item becomes level 1 with blank
        /// Path and Parent. Example: for A, B and C, where B's parent is A and C's parent is B, C
        /// gets level 2 and path B.
        /// </summary>
        private void ReSetParentShopSort(IList<Sys_shopSort> shopSortList, Session session)
        {
            if (shopSortList == null || shopSortList.Count <= 0)
                return;
            Sys_shopSort parentSort = null;
            for (int i = 0; i < shopSortList.Count; i++)
            {
                parentSort = GetParentShopSort(shopSortList, shopSortList[i].Parentid);

                //找不到,重置父级别数据
                if (parentSort == null)
                {
                    shopSortList[i].Path = "";
                    shopSortList[i].Parent = "";
                    shopSortList[i].Parentid = 0;
                    shopSortList[i].Sortlevels = 1;
                }
                else
                {
                    shopSortList[i].Path = parentSort.Sortname;
                    shopSortList[i].Parent = parentSort.Sortname;
                    // Parentid now holds the parent's row Id instead of its Apikey.
                    shopSortList[i].Parentid = parentSort.Id;
                    shopSortList[i].Sortlevels = 2;
                }
                session.UpdateByKey(shopSortList[i]);
            }
        }

        /// <summary>
        /// Inserts a log row after shortening long text fields; a null entry is ignored.
        /// </summary>
        public void AddNewLog(Sys_sysLog sysSysLog)
        {
            if (sysSysLog != null)
            {
                // A Url longer than 3490 characters keeps only its first 3490; Tradeids is capped
                // at 2490 in the same way.
                if (sysSysLog.Url.Length > 3490)
                {
                    sysSysLog.Url = sysSysLog.Url.Substring(0, 3490);
                }
                if (sysSysLog.Tradeids.Length > 2490)
                {
                    sysSysLog.Tradeids = sysSysLog.Tradeids.Substring(0, 2490);
                }
                if (sysSysLog.Userid.Length > 500)
                {
                    sysSysLog.Userid = sysSysLog.Userid.Substring(0, 490);
                }
                this.Session.Insert(sysSysLog);
            }
        }
    }
}
