/*
 * Declares the same 25 members, with the same signatures, as IBaseDataDao, in a different order.
 * They cover enumeration items, addresses, ship companies, districts and the per-table last-update
 * time. Because the parameter lists match exactly, a change to one contract's signature has to be
 * made in the other as well.
 */
using System.Collections.Generic;
using System;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IService.ToolServer
{
    /// <summary>
    /// Implemented by BaseDataService.
    /// </summary>
    internal interface IBaseDataService : Renrafen.ToolBox.Common.IServiceBase
    {
        IList<Sys_sysEnumItem> GetEnumItemByCode(int sysId, string enumCode);
        /// <summary>
        /// Here enumCode comes first and sysId second, unlike the address conversion below. The
        /// list result lets one value map to several items or to none.
        /// </summary>
        IList<Sys_sysEnumItem> ConvertEnumItemToOtherSys(string enumCode, int sysId, string enumItemValue, int otherSysId);
        IList<Sys_sysShipCompany> GetSysShipCompanyInfo(int sysId);
        Sys_sysAddress GetAddressBySysIdAndCode(int sysId, string addressCode);
        IList<Sys_sysAddress> GetAddressBySysIdAndParentCode(int sysId, string parentCode);
        IList<Sys_sysAddress> GetAddressBySysIdAndParentId(int sysId, int parentId);
        Sys_sysAddress GetAddressBySysIdAndName(int sysId, string addressName);
        string GetEnumItemName(int sysId, string enumCode, string enumValue);
        /// <summary>
        /// isProvince is the only flag among these lookups and travels with the address code.
        /// </summary>
        Sys_sysAddress ConvertAddressToOtherSys(int sysId, string addressCode, bool isProvince, int otherSysId);
        IList<Sys_shipCompany> GetShipCompanyList();
        Sys_shipCompany GetShipCompanyById(int shipCompanyId);
        Sys_sysShipCompany ConvertShipCompanyBySysId(int shipCompanyId, int sysId);
        IList<Sys_sysDistrict> GetDistrictByParentName(int sysId, string parentDistrictName);
        /// <summary>
        /// The Ezg lookups take no sysId and return Sys_district. ConvertDistrictToSysId then maps
        /// an Ezg code to one system's Sys_sysDistrict list.
        /// </summary>
        IList<Sys_district> GetDistrictByParentEzgName(string ezgParentDistrictName);
        Sys_sysDistrict GetDistrictByName(int sysId, string districtName);
        Sys_sysDistrict GetDistrictByCode(int sysId, string districtCode);
        Sys_district GetDistrictByEzgCode(string ezgDistrictCode);
        IList<Sys_sysDistrict> ConvertDistrictToSysId(string ezgDistrictCode, int sysId);
        IList<Sys_sysDistrict> GetDistrictByParentId(int sysId, int parentId);
        Sys_sysDistrict GetDistrictById(int districtId);
        Sys_shipCompany ConvertShipCompanyBySysIdAndName(int sysId, string shipCompanyName);
        /// <summary>
        /// Read and write form a pair keyed by the same table name.
        /// </summary>
        DateTime GetLastUpdateTime(string tableName);
        void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime);
        Sys_shipCompany ConvertShipCompanyBySysIdAndValue(int sysId, string sysShipCompanyValue);
        IList<Sys_sysDistrict> GetDistrictListByName(int sysId, string districtName);
    }
}
