/*
 * Reads and maps base reference data (enum items, districts, addresses and shipping companies) for
 * several source systems identified by sysId, and records per-table last-update times. Enum items
 * and addresses are loaded once into DataTables cached on the instance. These tables hold only
 * non-deleted rows of the systems returned by GetSysIdsWhichInUse, and later lookups filter them
 * in memory with DataTable.Select. District, ship company and Convert* lookups query the session
 * on every call. The Convert* methods join system-specific rows through relation tables that link
 * them to a shared record, so a value from one system can be translated to another. The caches are
 * never cleared, so cache-based lookups of one instance do not see rows changed after the first
 * load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Renrafen.DataUtil;
using Renrafen.CommonUtil;

using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao.ToolServer;

namespace Renrafen.ToolBox.Dao.ToolServer
{
    /// <summary>
    /// 基础资料类的Dao
    /// </summary>
    class BaseDataDao : BaseDao, IBaseDataDao
    {

        /// <summary>
        /// Ids of the systems read by GetSysIdsWhichInUse, joined into one string and kept for the
        /// life of the instance; an empty value means not yet loaded.
        /// </summary>
        private string _sysIds = String.Empty;
        
        /// <summary>
        /// 获取使用的系统id
        /// </summary>
        /// <returns></returns>
        private string GetSysIdsWhichInUse()
        {
            // An empty string counts as not loaded, so if the joined result is itself empty the
            // query runs again on every call.
            if (String.IsNullOrEmpty(_sysIds))
            {
                // Only the id column of non-deleted system rows is fetched.
                IList<Sys_sysInfo> sysList = Session.GetEntityListByWhere<
                    Sys_sysInfo>("del=0", new object[] { 0 }, new string[] { "id" });

                // The ids are joined with no wrapping characters because AddressDt and EnumDt
                // paste this string directly inside an "in (...)" list.
                _sysIds = Sys_sysInfo.ConnectValuesWithChar(
                    sysList, "id", WrapCharType.None, false);
            }

            return _sysIds;
        }
        

        /// <summary>
        /// Cache of non-deleted Sys_sysAddress rows for the in-use systems, filled on the first
        /// read of AddressDt and used by the name and parent lookups for addresses.
        /// </summary>
        private DataTable _addressDt = null;

        private DataTable AddressDt
        {
            get
            {
                if (_addressDt == null)
                {
                    string sysIds = GetSysIdsWhichInUse();
                    string where = "del=0";
                    // With no in-use system ids the sysid filter is dropped, so every non-deleted
                    // address row is loaded.
                    if (!String.IsNullOrEmpty(sysIds))
                    {
                        where += " and sysid in (" + sysIds + ")";
                    }
                    _addressDt = Session.GetDataTable<Sys_sysAddress>(where);
                }
                return _addressDt;
            }
        }

        /// <summary>
        /// Same lazy cache as _addressDt, but for Sys_sysEnumItem rows; read by GetEnumItemByCode
        /// and GetEnumItemName.
        /// </summary>
        private DataTable _enumDt = null;
        private DataTable EnumDt
        {
            get
            {
                if (_enumDt == null)
                {
                    string sysIds = GetSysIdsWhichInUse();
                    string where = "del=0";
                    // As in AddressDt, an empty id list means no sysid filter and all non-deleted
                    // enum items.
                    if (!String.IsNullOrEmpty(sysIds))
                    {
                        where += " and sysid in (" + sysIds + ")";
                    }
                    _enumDt = Session.GetDataTable<Sys_sysEnumItem>(where);
                }
                return _enumDt;
            }
        }

        /// <summary>
        /// 根据枚举类编码获取枚举值
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="enumCode">枚举类类名</param>
        /// <returns></returns>
        public IList<Sys_sysEnumItem> GetEnumItemByCode(int sysId, string enumCode)
        {
            // Filters the cached enum table in memory, so after the first load no database call is
            // made; the code is wrapped in single quotes as a string literal of the Select
            // expression.
            DataTable dt = EnumDt;
            DataRow[] rows = dt.Select("sysid=" + sysId
                + " and enumTypeCode='" + DbUtil.OerateSpecialChar(enumCode) + "'");
            // The matched rows are passed with their source table to GetNewDt, and that table is
            // converted to entities.
            DataTable newDt = GetNewDt(dt, rows);

            return Sys_sysEnumItem.TransDataTableToEntityList(newDt);
        }

        /// <summary>
        /// 将枚举值转换到目标系统
        /// </summary>
        /// <param name="enumCode">枚举类类名</param>
        /// <param name="sysId">来源系统Id</param>
        /// <param name="enumItemValue">来源系统枚举值</param>
        /// <param name="otherSysId">目标系统Id</param>
        public IList<Sys_sysEnumItem> ConvertEnumItemToOtherSys(
            string enumCode, int sysId, string enumItemValue, int otherSysId)
        {
            // Translation path: e1 is the source item found by sysId, enum type code and value; r2
            // links it to a shared enumItemId; r1 finds every item linked to the same shared id; e
            // keeps those in otherSysId. The relation rows and e1 must be non-deleted, but the del
            // flag of e is not checked.
            string sql = @"select e.* from sys_sysEnumItem e
                    inner join sys_enumitemRel r1 on r1.sysEnumItemId=e.id and r1.del=0
                    inner join sys_enumitemRel r2 on r1.enumItemId=r2.enumItemId and r2.del=0
                    inner join sys_sysEnumItem e1 on r2.sysEnumItemId=e1.id and e1.del=0
                    where e.sysid={0} and e1.enumTypeCode={1} and e1.[value]={2} and e1.sysId={3}";
            // Arguments follow placeholder order, not parameter order: otherSysId fills {0} and
            // sysId fills {3}.
            DataTable dt = Session.GetDataTable(sql,
                otherSysId, enumCode, enumItemValue, sysId);
            return Sys_sysEnumItem.TransDataTableToEntityList(dt);
        }

        /// <summary>
        /// 根据地区编码取地区
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="districtCode">地区编码</param>
        /// <returns></returns>
        public Sys_sysDistrict GetDistrictByCode(int sysId, string districtCode)
        {
            String where = String.Empty;
            Object[] param = null;

            where = "sysid={0} and districtcode={1} and del=0";
            param = new Object[] { sysId, districtCode };

            // Exact match on system and code among non-deleted districts; only the first matching
            // row is returned.
            return Session.GetFristEntityByWhere<Sys_sysDistrict>(where, param);
        }

        /// <summary>
        /// 根据父地区名称取地区
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="parentDistrictName">父地区名称</param>
        /// <returns></returns>
        public IList<Sys_sysDistrict> GetDistrictByParentName(int sysId, string parentDistrictName)
        {
            String where = String.Empty;
            Object[] param = null;

            // A null or empty parent name selects the top-level districts (parentId=0) instead of
            // matching by name.
            if (String.IsNullOrEmpty(parentDistrictName))
            {
                where = "sysid={0} and del=0 and parentId=0";
                param = new Object[] { sysId };
            }
            else
            {
                where = @"sysid={0} and parent like '%" + DbUtil.OerateSpecialChar(parentDistrictName) + "%' and del=0";
                // Otherwise the parent column is matched as a substring, so a short name can match
                // children of several parents; only sysId is a parameter because the name is built
                // into the text.
                param = new Object[] { sysId };
            }

            return Session.GetEntityListByWhere<Sys_sysDistrict>(where, param);
        }

        /// <summary>
        /// 根据父地区名称取地区
        /// </summary>
        /// <param name="ezgParentDistrictName">父地区名称</param>
        /// <returns></returns>
        public IList<Sys_district> GetDistrictByParentEzgName(string ezgParentDistrictName)
        {
            String where = String.Empty;
            Object[] param = null;

            // Same rule as GetDistrictByParentName but on Sys_district with no system filter, so
            // no parameters are passed.
            if (String.IsNullOrEmpty(ezgParentDistrictName))
            {
                where = "del=0 and parentId=0";
                param = null;
            }
            else
            {
                where = "parent like '%" + DbUtil.OerateSpecialChar(ezgParentDistrictName) + "%' and del=0";
                param = null;
            }

            return Session.GetEntityListByWhere<Sys_district>(where, param);
        }


        /// <summary>
        /// 根据地区名称获取第一条记录
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="districtName">地区名称</param>
        /// <returns></returns>
        public Sys_sysDistrict GetDistrictByName(int sysId, string districtName)
        {
            String where = String.Empty;
            Object[] param = null;

            where = "sysid={0} and district like '%" + DbUtil.OerateSpecialChar(districtName ?? String.Empty) + "%' and del=0";
            // A null name becomes empty, making the pattern '%%', which matches any non-deleted
            // district of the system; the first row the session returns is used.
            param = new Object[] { sysId };

            return Session.GetFristEntityByWhere<Sys_sysDistrict>(where, param);
        }

        /// <summary>
        /// 根据地区名称获取记录列表
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="districtName">地区名称</param>
        /// <returns></returns>
        public IList<Sys_sysDistrict> GetDistrictListByName(int sysId, string districtName)
        {
            String where = String.Empty;
            Object[] param = null;

            where = "sysid={0} and district like '%" + DbUtil.OerateSpecialChar(districtName ?? String.Empty) + "%' and del=0";
            // Same substring match as GetDistrictByName, but every matching district is returned.
            param = new Object[] { sysId };

            return Session.GetEntityListByWhere<Sys_sysDistrict>(where, param);
        }

        /// <summary>
        /// 根据父节点获取子节点
        /// </summary>
        /// <param name="sysId">系统Id</param>
        ///  <param name="parentId">父Id</param>
        /// <returns></returns>
        public IList<Sys_sysDistrict> GetDistrictByParentId(int sysId, int parentId)
        {
            String where = String.Empty;
            Object[] param = null;

            where = "sysid={0} and parentId={1} and del=0";
            param = new Object[] { sysId, parentId};

            return Session.GetEntityListByWhere<Sys_sysDistrict>(where, param);
        }

        /// <summary>
        /// 根据Id获取地区信息
        /// </summary>
        /// <param name="districtId">地区id</param>
        /// <returns></returns>
        public Sys_sysDistrict GetDistrictById(int districtId)
        {
            String where = String.Empty;
            Object[] param = null;

            where = "id={0}";
            param = new Object[] { districtId};

            // Looks up by id alone with no del filter, so a district marked deleted is still
            // returned.
            return Session.GetFristEntityByWhere<Sys_sysDistrict>(where, param);
        }

        /// <summary>
        /// Finds a shared district by exact code without checking the del flag; the first match is
        /// returned.
        /// </summary>
        public Sys_district GetDistrictByEzgCode(string ezgDistrictCode)
        {
            String where = String.Empty;
            Object[] param = null;

            where = "districtCode={0}";
            param = new Object[] { ezgDistrictCode };

            return Session.GetFristEntityByWhere<Sys_district>(where, param);
        }

        /// <summary>
        /// Maps a shared district code to the districts of one system through sys_districtRel; all
        /// three joined rows must be non-deleted, and several results come back when several system
        /// districts link to the same shared one.
        /// </summary>
        public IList<Sys_sysDistrict> ConvertDistrictToSysId(string ezgDistrictCode, int sysId)
        {
            string sql = @"select s.* from sys_sysdistrict s
                inner join sys_districtRel r1 on r1.sys_sysDistrict_id=s.id and r1.del=0
                inner join sys_district d on r1.sys_district_id=d.id and d.del=0
                where s.del=0 and d.districtCode={0} and s.sysid={1}";
            DataTable dt = Session.GetDataTable(sql, ezgDistrictCode, sysId);
            return Sys_sysDistrict.TransDataTableToEntityList(dt);
        }

        /// <summary>
        /// 获取系统配送信息
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public IList<Sys_sysShipCompany> GetSysShipCompanyInfo(int sysId)
        {
            String where = "sysid={0} and del=0";

            // Returns every non-deleted ship company entry defined for the system.
            return Session.GetEntityListByWhere<Sys_sysShipCompany>
                (where, new Object[] { sysId });
        }

        /// <summary>
        /// 根据sysid和addrcode获取（省市区地址）
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="addressCode">省市区代码</param>
        /// <returns></returns>
        public Sys_sysAddress GetAddressBySysIdAndCode(int sysId, string addressCode)
        {
            string where = "sysid={0} and addrCode={1} and del=0";

            // Queries the database directly rather than the cached AddressDt, so rows of systems
            // outside the in-use list are found as well.
            return Session.GetFristEntityByWhere<Sys_sysAddress>
                (where, new Object[] { sysId, addressCode });
        }

        /// <summary>
        /// 根据sysId和名称获取（省市区地址）
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="addressName">省市区名称</param>
        /// <returns></returns>
        public Sys_sysAddress GetAddressBySysIdAndName(int sysId, string addressName)
        {
            // A null or empty name returns null before the cache is touched.
            if (string.IsNullOrEmpty(addressName))
                return null;

            DataTable dt = AddressDt;

            // Exact whole-value match on the address column of the cached table; systems missing
            // from the cache give null.
            DataRow[] rows = dt.Select("sysid=" + sysId
                + " and address='" + DbUtil.OerateSpecialChar(addressName) + "'");
            
            if (rows.Length > 0)
            {
                // Only the first matching row is converted, so duplicate names resolve to
                // whichever row comes first in the table.
                DataTable newDt = GetNewDt(dt, rows[0]);
                IList<Sys_sysAddress> list = Sys_sysAddress.TransDataTableToEntityList(newDt);
                if (list.Count > 0)
                {
                    return list[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据sysId和上级编码获取地址信息
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="parentCode">上级编码</param>
        /// <returns></returns>
        public IList<Sys_sysAddress> GetAddressBySysIdAndParentCode(int sysId, string parentCode)
        {
            // 0 is the top-level parent id, so an empty code or a code missing from the cache
            // yields the top-level addresses of the system.
            int parentId = 0;
            if (!String.IsNullOrEmpty(parentCode))
            {
                DataTable dt = AddressDt;

                DataRow[] rows = dt.Select("sysid=" + sysId
                    + " and addrCode='" + DbUtil.OerateSpecialChar(parentCode) + "'");
                if (rows.Length > 0)
                {
                    // Example: if parentCode matches the row with id 7, the addresses with
                    // parentId=7 are returned.
                    parentId = DataConvert.ToInt(rows[0]["id"]);
                }
            }

            return GetAddressBySysIdAndParentId(sysId, parentId);
        }

        /// <summary>
        /// 根据上级Id获取地址信息
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="parentId">上级Id</param>
        /// <returns></returns>
        public IList<Sys_sysAddress> GetAddressBySysIdAndParentId(int sysId, int parentId)
        {
            DataTable dt = AddressDt;

            // Both values are integers, so they go into the Select expression without quotes.
            DataRow[] rows = dt.Select("sysid=" + sysId + " and parentId=" + parentId);
            DataTable newDt = GetNewDt(dt, rows);

            return Sys_sysAddress.TransDataTableToEntityList(newDt);
        }

        /// <summary>
        /// 根据sysId和和字典编号获取枚举条目名称
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="enumCode">枚举编号</param>
        /// <param name="enumValue">枚举值</param>
        /// <returns></returns>
        public string GetEnumItemName(int sysId,string enumCode,string enumValue)
        {
            DataTable dt = EnumDt;

            // Matches system, enum type code and value exactly in the cached enum table.
            DataRow[] rows = dt.Select("sysid=" + sysId
                + " and enumTypeCode='" + DbUtil.OerateSpecialChar(enumCode)
                + "' and value='" + DbUtil.OerateSpecialChar(enumValue) + "'");

            if (rows.Length > 0)
            {
                // The enumItemName of the first match is returned; with no match the result is an
                // empty string, not null.
                return DataConvert.ToString(rows[0]["enumItemName"]);
            }
            else
            {
                return String.Empty;
            }

        }

        /// <summary>
        /// 将地址转到目标系统
        /// </summary>
        /// <param name="sysId">来源系统Id</param>
        /// <param name="addressCode">地址编码</param>
        /// <param name="isProvince">是否省级地址</param>
        /// <param name="otherSysId">目标系统Id</param>
        /// <returns></returns>
        public Sys_sysAddress ConvertAddressToOtherSys(int sysId, string addressCode,
            bool isProvince, int otherSysId)
        {
            // Level 3 is used when isProvince is true and level 4 otherwise. The same level is
            // required of both the source and the target address.
            int levels = 4;
            if (isProvince)
            {
                levels = 3;
            }

            // Same translation pattern as ConvertEnumItemToOtherSys: a1 is the source address, r2
            // and r1 join through the shared addrId, and a is its counterpart in otherSysId; the
            // del flag of a is not checked.
            string sql = @"select a.* from sys_sysAddress a
                        inner join sys_addressRel r1 on r1.sysAddrId=a.id and r1.del=0
                        inner join sys_addressRel r2 on r1.addrId=r2.addrId and r2.del=0
                        inner join sys_sysAddress a1 on a1.id=r2.sysAddrId and a1.del=0
                        where a1.sysid={0} and a1.addrCode={1} and a.sysid={2} and a1.levels={3} and a.levels={4}";
            // levels is passed twice, once for {3} and once for {4}.
            DataTable dt = Session.GetDataTable(sql, sysId, addressCode, otherSysId, levels, levels);
            IList<Sys_sysAddress> list = Sys_sysAddress.TransDataTableToEntityList(dt);
            if (list.Count > 0)
            {
                // If there are several counterparts, only the first is returned.
                return list[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取配送公司列表
        /// </summary>
        /// <returns></returns>
        public IList<Sys_shipCompany> GetShipCompanyList()
        {
            string where = "del=0";

            // Lists every non-deleted shared ship company; null means the where text has no
            // parameters.
            return Session.GetEntityListByWhere<Sys_shipCompany>(where, null);
        }

        /// <summary>
        /// 根据id获取配送公司
        /// </summary>
        /// <param name="shipCompanyId">配送公司Id</param>
        /// <returns></returns>
        public Sys_shipCompany GetShipCompanyById(int shipCompanyId)
        {
            return Session.GetEntityByKey<Sys_shipCompany>(shipCompanyId);
        }

        /// <summary>
        /// 通过sysId和配送公司名称获取物流公司信息
        /// </summary>
        /// <returns></returns>
        public Sys_shipCompany ConvertShipCompanyBySysIdAndName(int sysId, string shipCompanyName)
        {
            // First attempt: shared companies linked to a non-deleted system-specific company of
            // sysId whose name contains the given name.
            string sql = @"select c.* from sys_shipCompany c
                            inner join sys_shipCompanyRel r on c.id=r.shipCompanyId and r.del=0
                            inner join sys_sysShipCompany s on s.id=r.sysShipCompanyId and s.del=0
                            where s.sysid={0} and s.name like '%" + DbUtil.OerateSpecialChar(shipCompanyName) + "%' and c.del=0";
            DataTable dt = Session.GetDataTable(sql, sysId);
            IList<Sys_shipCompany> list = Sys_shipCompany.TransDataTableToEntityList(dt);
            // Fallback when no mapping matched: a substring search on the shared company names,
            // not limited to any system.
            if (list.Count <= 0)
            {
                sql = "select * from sys_shipCompany where del=0 and name like '%" + DbUtil.OerateSpecialChar(shipCompanyName) + "%'";
                dt = Session.GetDataTable(sql);
                list = Sys_shipCompany.TransDataTableToEntityList(dt);
                if (list.Count <= 0)
                {
                    return null;
                }
                else
                {
                    return list[0];
                }
            }
            else
            {
                // With several mapped candidates, the first whose own shared name contains the
                // input (ignoring case) wins. For example, input "Express" with candidates "Air"
                // and "Express Co" picks "Express Co". If none contains it, the first row is
                // returned.
                if (list.Count > 1)
                {
                    // 当返回的结果多于1条时，需要判断以哪个记录的公司名称为准
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(list[i].Name)
                            && list[i].Name.IndexOf(shipCompanyName, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return list[i];
                        }
                    }
                }

                return list[0];
            }
        }
        /// <summary>
        /// 通过sysId,配送公司Id获取物流公司信息
        /// </summary>
        /// <returns></returns>
        public Sys_sysShipCompany ConvertShipCompanyBySysId(int shipCompanyId, int sysId)
        {
            // Finds the system-specific entry for a shared ship company; unlike the name and value
            // lookups, neither the relation nor the system row is filtered on del.
            string sql = @"select s.* from sys_sysShipCompany s
                            inner join sys_shipCompanyRel r on s.id=r.sysShipCompanyId
                            where r.shipCompanyId={0} and s.sysId={1}";
            DataTable dt = Session.GetDataTable(sql, shipCompanyId, sysId);
            IList<Sys_sysShipCompany> list = Sys_sysShipCompany.TransDataTableToEntityList(dt);
            if (list.Count <= 0)
            {
                return null;
            }
            else
            {
                return list[0];
            }
        }

        /// <summary>
        /// 获取表的最后更新时间
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public DateTime GetLastUpdateTime(string tableName)
        {
            // dataType is fixed at 1, and the order clause is appended to the where text so the
            // first entity is the record with the highest id.
            string where = "dataType={0} and tableName={1} order by id desc";
            Sys_dataUpdateInfo info = Session.GetFristEntityByWhere<Sys_dataUpdateInfo>
                (where, new object[] { 1, tableName });
            // The initial value is always overwritten. A table with no record gets a fixed early
            // date, so every later change counts as newer.
            DateTime time = DateTime.Now;
            if (info == null)
            {
                time = new DateTime(2000, 1, 1);
            }
            else
            {
                time = info.Updatetime;
            }
            return time;
        }

        /// <summary>
        /// 更新表最后更新时间
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="lastUpdateTime">最后更新时间</param>
        public void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime)
        {
            // Same lookup as GetLastUpdateTime, so the record written here is the one read there.
            string where = "dataType={0} and tableName={1} order by id desc";
            Sys_dataUpdateInfo info = Session.GetFristEntityByWhere<Sys_dataUpdateInfo>
                (where, new object[] { 1, tableName });
            // With no record yet, a new one with dataType 1 is inserted. Otherwise only Updatetime
            // of the newest record changes, and older records for the table are left as they are.
            if (info == null)
            {
                info = new Sys_dataUpdateInfo();
                info.Datatype = 1;
                info.Tablename = tableName;
                info.Updatetime = lastUpdateTime;
                Session.Insert(info);
            }
            else
            {
                info.Updatetime = lastUpdateTime;
                Session.UpdateByKey(info);
            }
        }

        /// <summary>
        /// 通过sysId和配送公司值获取物流公司信息
        /// </summary>
        /// <returns></returns>
        public Sys_shipCompany ConvertShipCompanyBySysIdAndValue(int sysId, string sysShipCompanyValue)
        {
            // Like ConvertShipCompanyBySysIdAndName, but the system-specific value must match
            // exactly and there is no fallback; with several matches the first is returned.
            string sql = @"select c.* from sys_shipCompany c
                            inner join sys_shipCompanyRel r on c.id=r.shipCompanyId and r.del=0
                            inner join sys_sysShipCompany s on s.id=r.sysShipCompanyId and s.del=0
                            where s.sysid={0} and s.value = '" + DbUtil.OerateSpecialChar(sysShipCompanyValue) + "' and c.del=0";
            DataTable dt = Session.GetDataTable(sql, sysId);
            IList<Sys_shipCompany> list = Sys_shipCompany.TransDataTableToEntityList(dt);
            if (list.Count <= 0)
            {
                return null;
            }
            else
            {
                return list[0];
            }
        }
    }
}
