/*
 * Exposes lookups of base reference data (enum items, addresses, districts and shipping companies,
 * mostly per system given by sysId) plus per-table last-update timestamps. Every member passes its
 * arguments unchanged and in the same order to the injected IBaseDataDao and returns its result as
 * is. No member adds caching, validation or conversion, so empty or missing results are whatever
 * the DAO returns.
 */
using System;
using System.Collections.Generic;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.IService.ToolServer;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Service.ToolServer
{
    class BaseDataService : Renrafen.ToolBox.IService.ToolServer.IBaseDataService, IServiceBase
    {
        /// <summary>
        /// Supplied only by the constructor and not checked, so a null DAO surfaces as an exception
        /// on the first call.
        /// </summary>
        IBaseDataDao _baseDataDao = null;
        public BaseDataService(IBaseDataDao baseDataDao)
        {
            _baseDataDao = baseDataDao;
        }

        #region IBaseDataService 成员


        public IList<Sys_sysEnumItem> GetEnumItemByCode(int sysId, string enumCode)
        {
            return _baseDataDao.GetEnumItemByCode(sysId, enumCode);
        }

        /// <summary>
        /// The enum code comes before sysId here, unlike GetEnumItemByCode, so callers must follow
        /// this order; the item value is looked up under sysId and mapped to otherSysId.
        /// </summary>
        public IList<Sys_sysEnumItem> ConvertEnumItemToOtherSys(string enumCode,int sysId, string enumItemValue, int otherSysId)
        {
            return _baseDataDao.ConvertEnumItemToOtherSys(enumCode, sysId, enumItemValue, otherSysId);
        }

        public IList<Sys_sysShipCompany> GetSysShipCompanyInfo(int sysId)
        {
            return _baseDataDao.GetSysShipCompanyInfo(sysId);
        }

        /// <summary>
        /// Returns a single address by code, while the ParentCode and ParentId variants below
        /// return lists of child addresses.
        /// </summary>
        public Sys_sysAddress GetAddressBySysIdAndCode(int sysId, string addressCode)
        {
            return _baseDataDao.GetAddressBySysIdAndCode(sysId, addressCode);
        }

        public IList<Sys_sysAddress> GetAddressBySysIdAndParentCode(int sysId, string parentCode)
        {
            return _baseDataDao.GetAddressBySysIdAndParentCode(sysId, parentCode);
        }

        public IList<Sys_sysAddress> GetAddressBySysIdAndParentId(int sysId, int parentId)
        {
            return _baseDataDao.GetAddressBySysIdAndParentId(sysId, parentId);
        }

        public Sys_sysAddress GetAddressBySysIdAndName(int sysId, string addressName)
        {
            return _baseDataDao.GetAddressBySysIdAndName(sysId, addressName);
        }

        public string GetEnumItemName(int sysId, string enumCode, string enumValue)
        {
            return _baseDataDao.GetEnumItemName(sysId, enumCode, enumValue);
        }

        /// <summary>
        /// isProvince is forwarded untouched; how it changes the mapping is decided entirely by the
        /// DAO.
        /// </summary>
        public Sys_sysAddress ConvertAddressToOtherSys(int sysId, string addressCode, bool isProvince, int otherSysId)
        {
            return _baseDataDao.ConvertAddressToOtherSys(sysId, addressCode, isProvince, otherSysId);
        }

        public IList<Sys_shipCompany> GetShipCompanyList()
        {
            return _baseDataDao.GetShipCompanyList();
        }

        public Sys_shipCompany GetShipCompanyById(int shipCompanyId)
        {
            return _baseDataDao.GetShipCompanyById(shipCompanyId);
        }

        public Sys_sysShipCompany ConvertShipCompanyBySysId(int shipCompanyId, int sysId)
        {
            return _baseDataDao.ConvertShipCompanyBySysId(shipCompanyId, sysId);
        }

        public IList<Sys_sysDistrict> GetDistrictByParentName(int sysId, string parentDistrictName)
        {
            return _baseDataDao.GetDistrictByParentName(sysId, parentDistrictName);
        }

        /// <summary>
        /// The Ezg-named lookups take no sysId and return Sys_district rather than the per-system
        /// Sys_sysDistrict.
        /// </summary>
        public IList<Sys_district> GetDistrictByParentEzgName(string ezgParentDistrictName)
        {
            return _baseDataDao.GetDistrictByParentEzgName(ezgParentDistrictName);
        }

        public Sys_sysDistrict GetDistrictByName(int sysId, string districtName)
        {
            return _baseDataDao.GetDistrictByName(sysId, districtName);
        }

        public Sys_sysDistrict GetDistrictByCode(int sysId, string districtCode)
        {
            return _baseDataDao.GetDistrictByCode(sysId, districtCode);
        }

        public Sys_district GetDistrictByEzgCode(string ezgDistrictCode)
        {
            return _baseDataDao.GetDistrictByEzgCode(ezgDistrictCode);
        }

        /// <summary>
        /// Maps one Ezg district code to a list of matching districts for sysId, so a single code
        /// may yield several entries or none.
        /// </summary>
        public IList<Sys_sysDistrict> ConvertDistrictToSysId(string ezgDistrictCode, int sysId)
        {
            return _baseDataDao.ConvertDistrictToSysId(ezgDistrictCode, sysId);
        }

        public IList<Sys_sysDistrict> GetDistrictByParentId(int sysId, int parentId)
        {
            return _baseDataDao.GetDistrictByParentId(sysId, parentId);
        }

        /// <summary>
        /// Looks up by district id alone, with no sysId, unlike the other Sys_sysDistrict lookups.
        /// </summary>
        public Sys_sysDistrict GetDistrictById(int districtId)
        {
            return _baseDataDao.GetDistrictById(districtId);
        }

        /// <summary>
        /// Matches on the shipping company's name for sysId; ConvertShipCompanyBySysIdAndValue
        /// below matches on that system's value instead.
        /// </summary>
        public Sys_shipCompany ConvertShipCompanyBySysIdAndName(int sysId, string shipCompanyName)
        {
            return _baseDataDao.ConvertShipCompanyBySysIdAndName(sysId, shipCompanyName);
        }
        #region 公共字段
        /// <summary>
        /// Paired with UpdateLastUpdateTime by table name; the timestamp is read and written
        /// through the DAO.
        /// </summary>
        public DateTime GetLastUpdateTime(string tableName)
        {
            return _baseDataDao.GetLastUpdateTime(tableName);
        }

        public void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime)
        {
            _baseDataDao.UpdateLastUpdateTime(tableName, lastUpdateTime);
        }
        #endregion

        public Sys_shipCompany ConvertShipCompanyBySysIdAndValue(int sysId, string sysShipCompanyValue)
        {
            return _baseDataDao.ConvertShipCompanyBySysIdAndValue(sysId, sysShipCompanyValue);
        }

        /// <summary>
        /// List form of GetDistrictByName, for cases where a name matches more than one district.
        /// </summary>
        public IList<Sys_sysDistrict> GetDistrictListByName(int sysId, string districtName)
        {
            return _baseDataDao.GetDistrictListByName(sysId, districtName);
        }
        #endregion
    }
}
