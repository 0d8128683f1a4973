/*
 * Exposes lookups of addresses, districts, enum items and shipping companies to tools. Most of
 * them are scoped by a system id, and each call goes unchanged to the injected base-data service.
 * No method checks, caches or transforms its arguments or results. Null input, empty results and
 * lookups that find nothing are therefore handled entirely by the service. The Convert methods
 * take both a source and a target identifier, such as sysId and otherSysId. The Ezg-named methods
 * take a code or name with no system id.
 */
using System;
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Presenter.ToolServer
{
    /// <summary>
    /// 基础数据（地址、行政区、枚举、物流公司），转给基础数据 service
    /// </summary>
    class BaseData : Renrafen.ToolBox.Tool.IBaseData
    {
        /// <summary>
        /// Set once by the constructor and used by every method without a null check, so the
        /// container must supply it.
        /// </summary>
        private Renrafen.ToolBox.IService.ToolServer.IBaseDataService _service = null;

        public BaseData(Renrafen.ToolBox.IService.ToolServer.IBaseDataService service)
        {
            _service = service;
        }

        public IList<Sys_sysEnumItem> GetEnumItemByCode(int sysId, string enumCode)
        {
            return _service.GetEnumItemByCode(sysId, enumCode);
        }

        /// <summary>
        /// The argument order differs from its neighbours: enumCode first, then the source sysId
        /// and value, then otherSysId. They are passed on in that same order.
        /// </summary>
        public IList<Sys_sysEnumItem> ConvertEnumItemToOtherSys(string enumCode, int sysId, string enumItemValue, int otherSysId)
        {
            return _service.ConvertEnumItemToOtherSys(enumCode, sysId, enumItemValue, otherSysId);
        }

        public IList<Sys_sysShipCompany> GetSysShipCompanyInfo(int sysId)
        {
            return _service.GetSysShipCompanyInfo(sysId);
        }

        public Sys_sysAddress GetAddressBySysIdAndCode(int sysId, string addressCode)
        {
            return _service.GetAddressBySysIdAndCode(sysId, addressCode);
        }

        public IList<Sys_sysAddress> GetAddressBySysIdAndParentCode(int sysId, string parentCode)
        {
            return _service.GetAddressBySysIdAndParentCode(sysId, parentCode);
        }

        public IList<Sys_sysAddress> GetAddressBySysIdAndParentId(int sysId, int parentId)
        {
            return _service.GetAddressBySysIdAndParentId(sysId, parentId);
        }

        public Sys_sysAddress GetAddressBySysIdAndName(int sysId, string addressName)
        {
            return _service.GetAddressBySysIdAndName(sysId, addressName);
        }

        public string GetEnumItemName(int sysId, string enumCode, string enumValue)
        {
            return _service.GetEnumItemName(sysId, enumCode, enumValue);
        }

        /// <summary>
        /// isProvince is passed through untouched; how it affects the match is decided by the
        /// service.
        /// </summary>
        public Sys_sysAddress ConvertAddressToOtherSys(int sysId, string addressCode, bool isProvince, int otherSysId)
        {
            return _service.ConvertAddressToOtherSys(sysId, addressCode, isProvince, otherSysId);
        }

        public IList<Sys_shipCompany> GetShipCompanyList()
        {
            return _service.GetShipCompanyList();
        }

        public Sys_shipCompany GetShipCompanyById(int shipCompanyId)
        {
            return _service.GetShipCompanyById(shipCompanyId);
        }

        /// <summary>
        /// Takes shipCompanyId before sysId, the reverse of the methods here that lead with sysId,
        /// so swapping the two ints compiles but looks up the wrong record.
        /// </summary>
        public Sys_sysShipCompany ConvertShipCompanyBySysId(int shipCompanyId, int sysId)
        {
            return _service.ConvertShipCompanyBySysId(shipCompanyId, sysId);
        }

        public IList<Sys_sysDistrict> GetDistrictByParentName(int sysId, string parentDistrictName)
        {
            return _service.GetDistrictByParentName(sysId, parentDistrictName);
        }

        public IList<Sys_district> GetDistrictByParentEzgName(string ezgParentDistrictName)
        {
            return _service.GetDistrictByParentEzgName(ezgParentDistrictName);
        }

        public Sys_sysDistrict GetDistrictByName(int sysId, string districtName)
        {
            return _service.GetDistrictByName(sysId, districtName);
        }

        public Sys_sysDistrict GetDistrictByCode(int sysId, string districtCode)
        {
            return _service.GetDistrictByCode(sysId, districtCode);
        }

        public Sys_district GetDistrictByEzgCode(string ezgDistrictCode)
        {
            return _service.GetDistrictByEzgCode(ezgDistrictCode);
        }

        /// <summary>
        /// Returns a list, so one Ezg code may yield several districts for the target system, or
        /// none.
        /// </summary>
        public IList<Sys_sysDistrict> ConvertDistrictToSysId(string ezgDistrictCode, int sysId)
        {
            return _service.ConvertDistrictToSysId(ezgDistrictCode, sysId);
        }

        public IList<Sys_sysDistrict> GetDistrictByParentId(int sysId, int parentId)
        {
            return _service.GetDistrictByParentId(sysId, parentId);
        }

        /// <summary>
        /// Unlike the other district lookups, this one takes no sysId, only the district id.
        /// </summary>
        public Sys_sysDistrict GetDistrictById(int districtId)
        {
            return _service.GetDistrictById(districtId);
        }

        public Sys_shipCompany ConvertShipCompanyBySysIdAndName(int sysId, string shipCompanyName)
        {
            return _service.ConvertShipCompanyBySysIdAndName(sysId, shipCompanyName);
        }

        /// <summary>
        /// Reads the time stored under a table name; UpdateLastUpdateTime below writes under the
        /// same key, so the two must use identical table names to pair up.
        /// </summary>
        public DateTime GetLastUpdateTime(string tableName)
        {
            return _service.GetLastUpdateTime(tableName);
        }

        public void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime)
        {
            _service.UpdateLastUpdateTime(tableName, lastUpdateTime);
        }

        public Sys_shipCompany ConvertShipCompanyBySysIdAndValue(int sysId, string sysShipCompanyValue)
        {
            return _service.ConvertShipCompanyBySysIdAndValue(sysId, sysShipCompanyValue);
        }

        /// <summary>
        /// Returns a list where GetDistrictByName returns one record, for when a name can match
        /// more than one district.
        /// </summary>
        public IList<Sys_sysDistrict> GetDistrictListByName(int sysId, string districtName)
        {
            return _service.GetDistrictListByName(sysId, districtName);
        }
    }
}
