/*
 * Base data kinds whose last-update time is tracked. Each name is the tableName stored for it, so
 * renaming a member changes which record it matches. Most names are single tables, while
 * PropertyKeyName covers a group of them.
 */
namespace Renrafen.ToolBox
{
    /// <summary>
    /// 系统基础数据类型：名称即 sys_dataUpdateInfo.tableName 中记录的表名
    /// </summary>
    public enum SysBaseDataTypeEnum
    {
        /// <summary>
        /// Members rely on implicit values counting up from 0, so inserting one shifts the number
        /// of every member after it.
        /// </summary>
        Sys_sysConfig,
        Sys_address,
        Sys_sysAddress,
        Sys_addressRel,
        Sys_conditionMap,
        Sys_dataOpeType,
        Sys_district,
        Sys_sysDistrict,
        Sys_districtRel,
        Sys_elementPropertyType,
        Sys_enumItem,
        Sys_enumitemRel,
        Sys_enumType,
        Sys_gatherOperate,
        Sys_gatherStep,
        Sys_operateContent,
        Sys_sysEnumItem,
        Sys_sysInfo,
        Sys_shipCompany,
        Sys_sysShipCompany,
        Sys_shipCompanyRel,
        Sys_uploadOperate,
        Sys_uploadStep,
        Sys_sizeDetail,
        Sys_sizeGroup,
        Sys_sizeGroupType,
        /// <summary>
        /// 属性名称对照（sys_propertyKeyName 等四张表）
        /// </summary>
        PropertyKeyName,
        Tool_ProductsInfo
    }
}
