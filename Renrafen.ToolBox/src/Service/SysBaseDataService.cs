/*
 * Runs a background refresh of the locally stored system base data: each category is fetched
 * through the API client from its last recorded update time, saved through the injected DAO, and
 * reported through progress and finish events. StartUpdate starts a worker thread that runs
 * UpdateBaseData. That method updates PropertyKeyName first, then passes every other
 * SysBaseDataTypeEnum value to UpdateSysBaseData, which picks the request, response, DTO and
 * entity types for that category. Four shared int fields hold the overall and per-category
 * progress; each category moves its 0–100 bar to half once the response arrives and fills the
 * second half as records are saved. Events are raised through InvokeLabel when InvokeRequired is
 * set, and the finish event is guarded by _inExc so it is raised at most once per run.
 */
using System;
using System.Collections.Generic;
using Renrafen.ApiClient.Request;
using Renrafen.ApiClient.Request.Address;
using Renrafen.ApiClient.Request.Config;
using Renrafen.ApiClient.Request.District;
using Renrafen.ApiClient.Request.Engine;
using Renrafen.ApiClient.Request.Enum;
using Renrafen.ApiClient.Request.Platform;
using Renrafen.ApiClient.Request.Ship;
using Renrafen.ApiClient.Response;
using Renrafen.ApiClient.Response.Address;
using Renrafen.ApiClient.Response.Config;
using Renrafen.ApiClient.Response.District;
using Renrafen.ApiClient.Response.Engine;
using Renrafen.ApiClient.Response.Enum;
using Renrafen.ApiClient.Response.Platform;
using Renrafen.ApiClient.Response.Ship;

using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using static Renrafen.ToolBox.Tool.ToolServer;

using Renrafen.CommonUtil;
using System.Threading;
using System.Reflection;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 系统基础数据服务
    /// </summary>
    partial class SysBaseDataService : BaseServiceForDataUpdate,ISysBaseDataService
    {
        /// <summary>
        /// All local reads and writes go through this DAO, including the per-category last-update
        /// timestamps that make each fetch incremental.
        /// </summary>
        private ISysBaseDataDao _sysBaseDataDao = null;

        /// <summary>
        /// The DAO is supplied from outside and stored as-is; every update path dereferences it
        /// without a null check.
        /// </summary>
        public SysBaseDataService(ISysBaseDataDao sysBaseDataDao)
        {
            this._sysBaseDataDao = sysBaseDataDao;
        }

        /// <summary>
        /// Runs the whole update on a new background thread and returns at once; IsBackground means
        /// the thread will not keep the process alive on exit, and results arrive only through the
        /// two events.
        /// </summary>
        public void StartUpdate()
        {
            Thread t = new Thread(new ThreadStart(UpdateBaseData));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// True while a run is active: UpdateBaseData sets it, Stop clears it to break the category
        /// loop, and the finish helper clears it once it has raised the finish event.
        /// </summary>
        bool _inExc = false;
        public bool InExc
        {
            get
            {
                return _inExc;
            }
        }

        /// <summary>
        /// Overall progress counts categories (_mainMaxValue, _mainCurValue); per-category progress
        /// (_curTaskMaxValue, _curTaskValue) runs from 0 to 100. The worker thread writes these
        /// fields, and the Fire helpers read them to build each event.
        /// </summary>
        private int _mainMaxValue = 0;
        private int _mainCurValue = 0;
        private int _curTaskMaxValue = 0;
        private int _curTaskValue = 0;

        /// <summary>
        /// Cancellation is cooperative: the category in progress finishes, and the loop in
        /// UpdateBaseData stops before the next one. Because _inExc is then false, the finish
        /// helper does not raise the finish event for that run.
        /// </summary>
        public void Stop()
        {
            _inExc = false;
        }

        #region 进度变更事件
        /// <summary>
        /// 进度变更事件
        /// </summary>
        public event SysBaseDataProgressChangedEventHanlder SysBaseDataProgressChanged;
        /// <summary>
        /// Delegate types whose signatures match the two raising methods; they wrap those methods
        /// so the raising methods can be passed with their arguments to InvokeLabel.Invoke.
        /// </summary>
        private delegate void FireSysBaseDataProgressChangedDel(int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo);
        #endregion

        #region 更新完成事件
        /// <summary>
        /// 更新完成事件
        /// </summary>
        public event SysBaseDataProgressFinishEventHanlder SysBaseDataProgressFinish;
        /// <summary>
        /// Same pattern for the finish event: the success flag plus an error message, which is null
        /// on success.
        /// </summary>
        private delegate void FireSysBaseDataProgressFinishDel(bool suc, string errMsg);
        #endregion

        #region 辅助方法

        /// <summary>
        /// 获取当前进度相关信息
        /// </summary>
        /// <returns></returns>
        private string GetCurProgressInfo()
        {
            // Shows the raw 0-based _mainCurValue plus one, so with _mainMaxValue 3 and
            // _mainCurValue 0 the text reads "共3项…第1项". Unlike the event values, this number is
            // not capped at the maximum.
            string info = "共" + _mainMaxValue.ToString() + "项系统基础数据需要更新，"
                + "当前正更新第" + ((_mainCurValue + 1).ToString()) + "项";
            return info;
        }

        /// <summary>
        /// 是否需要更新
        /// 根据最后一次更新时间来判断，如果最近一次更新时间 ＜7日 则不需要更新
        /// 但 “系统配置” Sys_sysConfig 每次都需要更新
        /// </summary>
        /// <param name="typeEnum"></param>
        /// <returns></returns>
        private bool NeedUpdate(SysBaseDataTypeEnum typeEnum)
        {
            // Sys_sysConfig short-circuits to true without a DAO call; every other category is
            // decided by how much time has passed since its stored timestamp.
            if (typeEnum == SysBaseDataTypeEnum.Sys_sysConfig)
            {
                return true;
            }
            else
            {
                DateTime lastUpdateTime = _sysBaseDataDao.GetLastUpdateTime(typeEnum);
                TimeSpan ts = DateTime.Now - lastUpdateTime;
                // The cutoff is 7 whole or fractional days, inclusive: a category last updated 6.5
                // days ago is skipped, and one updated exactly 7 days ago is refreshed.
                if (ts.TotalDays >= 7)
                {//天
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 更新系统基础数据，每项基础数据更新完成都应该及时反馈给使用者，以便于使用者及时更新页面数据
        /// </summary>
        private void UpdateSysBaseData(SysBaseDataTypeEnum typeEnum)
        {
            try
            {

                // Each case passes four types to the generic UpdateData: the API request, the list
                // response, the DTO in that response, and the local entity it is copied into.
                // PropertyKeyName and Tool_ProductsInfo do not fit this pattern and have their own
                // methods below.
                switch (typeEnum)
                {
                    #region
                    case SysBaseDataTypeEnum.Sys_address:
                        {
                            UpdateData<AddressGetUpdateRequest, 
                                GetAddressListResponse,
                                Renrafen.ApiClient.Response.Address.AddressDTO,
                                Sys_address>(typeEnum);
                            break;
                        }
                    case SysBaseDataTypeEnum.Sys_sysAddress:
                        {
                            UpdateData<SysAddressGetUpdateRequest,
                                GetSysSysAddressListResponse,
                                Renrafen.ApiClient.Response.Address.SysSysAddressDTO,
                                Sys_sysAddress>(typeEnum);
                            break;
                        }
                    case SysBaseDataTypeEnum.Sys_addressRel:
                        {
                            UpdateData<AddressRelGetUpdateRequest,
                                GetSysAddressRelListResponse,
                                Renrafen.ApiClient.Response.Address.SysAddressRelDTO,
                                Sys_addressRel>(typeEnum);
                            break;
                        }
                    case SysBaseDataTypeEnum.Sys_conditionMap:
                        {
                            UpdateData<ConditionMapGetUpdateRequest,
                                GetConditionMapListResponse,
                                Renrafen.ApiClient.Response.Engine.ConditionMapDTO,
                                Sys_conditionMap>(typeEnum);
                            break;
                        }
                    case SysBaseDataTypeEnum.Sys_dataOpeType:
                        {
                             UpdateData<DataOpeTypeGetUpdateRequest,
                                GetSysDataOpeTypeListResponse,
                                Renrafen.ApiClient.Response.Engine.SysDataOpeTypeDTO,
                                Sys_dataOpeType>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_district:
                        {
                             UpdateData<DistrictGetUpdateRequest,
                                GetSysDistrictListResponse,
                                Renrafen.ApiClient.Response.District.SysDistrictDTO,
                                Sys_district>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_sysDistrict:
                        {
                             UpdateData<SysDistrictGetUpdateRequest,
                                GetSysSysDistrictListResponse,
                                Renrafen.ApiClient.Response.District.SysSysDistrictDTO,
                                Sys_sysDistrict>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_districtRel:
                        {
                             UpdateData<DistrictRelGetUpdateRequest,
                                GetSysDistrictRelListResponse,
                                Renrafen.ApiClient.Response.District.SysDistrictRelDTO,
                                Sys_districtRel>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_elementPropertyType:
                        {
                             UpdateData<ElementPropertyTypeGetUpdateRequest,
                                GetSysElementPropertyTypeListResponse,
                                Renrafen.ApiClient.Response.Engine.SysElementPropertyTypeDTO,
                                Sys_elementPropertyType>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_enumItem:
                        {
                             UpdateData<EnumItemGetUpdateRequest,
                                GetSysEnumItemListResponse,
                                Renrafen.ApiClient.Response.Enum.SysEnumItemDTO,
                                Sys_enumItem>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_enumitemRel:
                        {
                             UpdateData<EnumitemRelGetUpdateRequest,
                                GetSysEnumitemRelListResponse,
                                Renrafen.ApiClient.Response.Enum.SysEnumitemRelDTO,
                                Sys_enumitemRel>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_enumType:
                        {
                             UpdateData<EnumTypeGetUpdateRequest,
                                GetSysEnumTypeListResponse,
                                Renrafen.ApiClient.Response.Enum.SysEnumTypeDTO,
                                Sys_enumType>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_gatherOperate:
                        {
                             UpdateData<GatherOperateGetUpdateRequest,
                                GetSysGatherOperateListResponse,
                                Renrafen.ApiClient.Response.Engine.SysGatherOperateDTO,
                                Sys_gatherOperate>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_gatherStep:
                        {
                             UpdateData<GatherStepGetUpdateRequest,
                                GetSysGatherStepListResponse,
                                Renrafen.ApiClient.Response.Engine.SysGatherStepDTO,
                                Sys_gatherStep>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_operateContent:
                        {
                             UpdateData<OperateContentGetUpdateRequest,
                                GetSysOperateContentListResponse,
                                Renrafen.ApiClient.Response.Engine.SysOperateContentDTO,
                                Sys_operateContent>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_sysConfig:
                        {
                             UpdateData<SysConfigGetUpdateRequest,
                                GetSysSysConfigListResponse,
                                Renrafen.ApiClient.Response.Config.SysSysConfigDTO,
                                Sys_sysConfig>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_sysEnumItem:
                        {
                             UpdateData<SysEnumItemGetUpdateRequest,
                                GetSysSysEnumItemListResponse,
                                Renrafen.ApiClient.Response.Enum.SysSysEnumItemDTO,
                                Sys_sysEnumItem>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_sysInfo:
                        {
                             UpdateData<SysInfoGetUpdateRequest,
                                GetSysSysInfoListResponse,
                                Renrafen.ApiClient.Response.Platform.SysSysInfoDTO,
                                Sys_sysInfo>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_shipCompany:
                        {
                             UpdateData<ShipCompanyGetUpdateRequest,
                                GetSysShipCompanyListResponse,
                                Renrafen.ApiClient.Response.Ship.SysShipCompanyDTO,
                                Sys_shipCompany>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_sysShipCompany:
                        {
                             UpdateData<SysShipCompanyGetUpdateRequest,
                                GetSysSysShipCompanyListResponse,
                                Renrafen.ApiClient.Response.Ship.SysSysShipCompanyDTO,
                                Sys_sysShipCompany>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_shipCompanyRel:
                        {
                             UpdateData<ShipCompanyRelGetUpdateRequest,
                                GetSysShipCompanyRelListResponse,
                                Renrafen.ApiClient.Response.Ship.SysShipCompanyRelDTO,
                                Sys_shipCompanyRel>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_uploadOperate:
                        {
                             UpdateData<UploadOperateGetUpdateRequest,
                                GetSysUploadOperateListResponse,
                                Renrafen.ApiClient.Response.Engine.SysUploadOperateDTO,
                                Sys_uploadOperate>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_uploadStep:
                        {
                             UpdateData<UploadStepGetUpdateRequest,
                                GetSysUploadStepListResponse,
                                Renrafen.ApiClient.Response.Engine.SysUploadStepDTO,
                                Sys_uploadStep>(typeEnum);
                             break;
                        }
                    case SysBaseDataTypeEnum.Sys_sizeDetail:
                        {
                            UpdateData<ApiClient.Request.Size.SizeDetailListGetUpdateRequest, ApiClient.Response.Size.SizeDetailListGetResponse, ApiClient.Response.Size.SizeDetailDTO, DbEntity.Sys_sizeDetail>(typeEnum);
                            break;
                        }
                    case SysBaseDataTypeEnum.Sys_sizeGroup:
                        {
                            UpdateData<ApiClient.Request.Size.SizeGroupListGetUpdateRequest, ApiClient.Response.Size.SizeGroupListGetResponse, ApiClient.Response.Size.SizeGroupDTO, DbEntity.Sys_sizeGroup>(typeEnum);
                            break;
                        }
                    case SysBaseDataTypeEnum.Sys_sizeGroupType:
                        {
                            UpdateData<ApiClient.Request.Size.SizeGroupTypeListGetUpdateRequest, ApiClient.Response.Size.SizeGroupTypeListGetResponse, ApiClient.Response.Size.SizeGroupTypeDTO, DbEntity.Sys_sizeGroupType>(typeEnum);
                            break;
                        }
                    // PropertyKeyName returns four lists in one response, so it has its own method
                    // instead of the single-list generic path.
                    case SysBaseDataTypeEnum.PropertyKeyName:
                        {
                            UpdatePropertyKeyName();
                            break;
                        }
                    // Tool products come from the separate upgrade service with several related
                    // lists, so they are handled by UpdateToolInfo.
                    case SysBaseDataTypeEnum.Tool_ProductsInfo:
                        {
                            UpdateToolInfo(typeEnum);
                            break;
                        }
                    // An enum value with no case throws here, and the catch below logs it like any
                    // other failure.
                    default:
                        {
                            throw new Exception("未实现" + typeEnum + "数据的更新");
                        }
                    #endregion
                }
            }
            catch(Exception ex)
            {
                // Exceptions are logged and swallowed per category, so one failing category does
                // not stop the loop in UpdateBaseData, and the run is still reported as
                // successful. The category's timestamp is not advanced, so its next fetch starts
                // from the old time.
                Log.WriteLog("更新数据" + typeEnum.ToString() + "时出现异常", ex);
            }
        }

        /// <summary>
        /// Adds up the lengths of the five tool lists, counting a null list as 0 and a null
        /// response as 0. This sum is the denominator for the second half of the progress bar.
        /// Tool_pubScopUserList is saved later but is not counted here.
        /// </summary>
        private int GetTotalCountFromGetToolProductResponse(Renrafen.ApiClient.Upgrade.GetToolProductResponse res)
        {
            int retVal = 0;
            if (res == null)
            {
                return retVal;
            }
            if (res.Tool_sortList != null)
            {
                retVal += res.Tool_sortList.Length;
            }
            if (res.Tool_productsInfoList != null)
            {
                retVal += res.Tool_productsInfoList.Length;
            }
            if (res.Tool_productSortList != null)
            {
                retVal += res.Tool_productSortList.Length;
            }
            if (res.Tool_relList != null)
            {
                retVal += res.Tool_relList.Length;
            }
            if (res.Tool_SysInfoList != null)
            {
                retVal += res.Tool_SysInfoList.Length;
            }
            return retVal;
        }

        /// <summary>
        /// Upserts products one row at a time and raises a progress event after each row, using
        /// startNum so this list continues where the earlier lists stopped. Returns the number of
        /// rows handled so the caller can advance its offset; a null or empty list returns 0 and
        /// skips the delete step.
        /// </summary>
        private int SaveToolProductsInfo(Renrafen.ApiClient.Upgrade.Tool_productsInfo[] tool_productList, int totalCount, int startNum)
        {
            if (tool_productList == null || tool_productList.Length <= 0)
            {
                return 0;
            }
            int count = tool_productList.Length;
            Renrafen.ApiClient.Upgrade.Tool_productsInfo info = null;
            Renrafen.ToolBox.DbEntity.Tool_productsInfo localInfo = null;
            for (int i = 0; i < count; i++)
            {
                info = tool_productList[i];
                localInfo = new DbEntity.Tool_productsInfo();
                localInfo.Chargemode = info.Chargemode;
                localInfo.Code = info.Code;
                localInfo.Company = info.Company;
                localInfo.Del = info.Del;
                localInfo.Description = info.Description;
                localInfo.Id = info.Id;
                localInfo.IndexUrl = info.Indexurl;
                localInfo.Ispub = info.Ispub;
                localInfo.Isrecommend = info.Isrecommend;
                localInfo.Modifytime = info.Modifytime;
                localInfo.Name = info.Name;
                localInfo.Newver = info.Newver;
                localInfo.Pic = info.Pic;
                localInfo.Pubtime = info.Pubtime;
                localInfo.Summary = info.Summary;
                localInfo.Types = info.Types;
                localInfo.Usecount = info.Usecount;
                _sysBaseDataDao.InsertOrUpdateEntity(localInfo);
                // i + 1 is the 1-based position within this list, added to the rows already saved.
                // With startNum 30, the third product reports position 33 of totalCount.
                _curTaskValue = GetCurValue(totalCount, startNum + i + 1);
                FireSysBaseDataProgressChangedThreadSafe();
            }
            //基础数据包里的"Tool_productsInfo"仅包含上架(且未删除)的工具,需删除已经下架或已经删除的工具
            _sysBaseDataDao.DeleteToolProductWhichHasDel();
            return tool_productList.Length;
        }

        /// <summary>
        /// Converts the whole list and hands it to the DAO in one call, together with the product
        /// codes from this response. Progress therefore jumps once, to the end of this list, rather
        /// than moving per row.
        /// </summary>
        private int SaveToolSysInfo(Renrafen.ApiClient.Upgrade.Tool_SysInfo[] tool_SysList, int totalCount, int startNum, IList<string> codeList)
        {
            if (tool_SysList == null || tool_SysList.Length <= 0)
            {
                return 0;
            }
            int count = tool_SysList.Length;
            Renrafen.ApiClient.Upgrade.Tool_SysInfo info = null;
            Renrafen.ToolBox.DbEntity.Tool_SysInfo localInfo = null;
            IList<Tool_SysInfo> list = new List<Tool_SysInfo>();
            for (int i = 0; i < count; i++)
            {
                info = tool_SysList[i];
                localInfo = new DbEntity.Tool_SysInfo();
                localInfo.Id = info.Id;
                localInfo.Modifytime = info.Modifytime;
                localInfo.Sysid = info.Sysid;
                localInfo.Toolcode = info.Toolcode;
                localInfo.Toolname = info.Toolname; 
                list.Add(localInfo);
            }
            _sysBaseDataDao.UpdateToolSys(list, codeList);
            // startNum + count marks the last row of this list. With totalCount 40, startNum 10
            // and 5 rows, GetCurValue(40, 15) gives 50 + 0.375 * 50 = 68.75 before
            // DataConvert.ToInt.
            _curTaskValue = GetCurValue(totalCount, startNum + count);
            FireSysBaseDataProgressChangedThreadSafe();
            return tool_SysList.Length;
        }

        /// <summary>
        /// Same batch pattern as SaveToolSysInfo: map every row, make one DAO call with the product
        /// code list, raise one progress event, and return the row count as the caller's next
        /// offset.
        /// </summary>
        private int SaveToolRel(Renrafen.ApiClient.Upgrade.Tool_rel[] tool_relList, int totalCount, int startNum, IList<string> codeList)
        {
            if (tool_relList == null || tool_relList.Length <= 0)
            {
                return 0;
            }
            int count = tool_relList.Length;
            Renrafen.ApiClient.Upgrade.Tool_rel info = null;
            Renrafen.ToolBox.DbEntity.Tool_rel localInfo = null;
            IList<Tool_rel> list = new List<Tool_rel>();
            for (int i = 0; i < count; i++)
            {
                info = tool_relList[i];
                localInfo = new DbEntity.Tool_rel();
                localInfo.Id = info.Id;
                localInfo.Modifytime = info.Modifytime;
                localInfo.Reltoolcode = info.Reltoolcode;
                localInfo.Toolcode = info.Toolcode;
                list.Add(localInfo);
            }
            _sysBaseDataDao.UpdateToolRel(list, codeList);
            _curTaskValue = GetCurValue(totalCount, startNum + count);
            FireSysBaseDataProgressChangedThreadSafe();
            return tool_relList.Length;
        }

        /// <summary>
        /// Batch save of product-to-sort links. Unlike tool rels and sys info, the Del flag is
        /// copied, so the DAO receives deleted links as well.
        /// </summary>
        private int SaveToolProductSort(Renrafen.ApiClient.Upgrade.Tool_productSort[] tool_prdSortList, int totalCount, int startNum, IList<string> codeList)
        {
            if (tool_prdSortList == null || tool_prdSortList.Length <= 0)
            {
                return 0;
            }
            int count = tool_prdSortList.Length;
            Renrafen.ApiClient.Upgrade.Tool_productSort info = null;
            Renrafen.ToolBox.DbEntity.Tool_productSort localInfo = null;
            IList<Tool_productSort> list = new List<Tool_productSort>();
            for (int i = 0; i < count; i++)
            {
                info = tool_prdSortList[i];
                localInfo = new DbEntity.Tool_productSort();
                localInfo.Del = info.Del;
                localInfo.Id = info.Id;
                localInfo.Modifytime = info.Modifytime;
                localInfo.Productcode = info.Productcode;
                localInfo.Sortcode = info.Sortcode;
                list.Add(localInfo);
            }
            _sysBaseDataDao.UpdateToolProductSort(list, codeList);
            _curTaskValue = GetCurValue(totalCount, startNum + count);
            FireSysBaseDataProgressChangedThreadSafe();
            return tool_prdSortList.Length;
        }

        /// <summary>
        /// Per-row upsert like SaveToolProductsInfo, followed by one DeleteToolSortWhichHasDel call
        /// after all rows are saved. It is the last list in UpdateToolInfo, so its final row
        /// reports position totalCount, which fills the bar.
        /// </summary>
        private int SaveToolSort(Renrafen.ApiClient.Upgrade.Tool_sort[] tool_sortList, int totalCount, int startNum)
        {
            if (tool_sortList == null || tool_sortList.Length <= 0)
            {
                return 0;
            }
            int count = tool_sortList.Length ;
            Renrafen.ApiClient.Upgrade.Tool_sort info = null;
            Renrafen.ToolBox.DbEntity.Tool_sort localInfo = null;
            for (int i = 0; i < count; i++)
            {
                info = tool_sortList[i];
                localInfo = new DbEntity.Tool_sort();
                localInfo.Code = info.Code;
                localInfo.Del = info.Del;
                localInfo.Id = info.Id;
                localInfo.Levels = info.Levels;
                localInfo.Modifytime = info.Modifytime;
                localInfo.Name = info.Name;
                localInfo.Parentcode = info.Parentcode;
                localInfo.Parentid = info.Parentid;
                _sysBaseDataDao.InsertOrUpdateEntity(localInfo);
                _curTaskValue = GetCurValue(totalCount, startNum + i + 1);
                FireSysBaseDataProgressChangedThreadSafe();
            }
            //基础数据包里的"Tool_sort"仅包含上架(且未删除)的分类,需删除已经下架或已经删除的分类
            _sysBaseDataDao.DeleteToolSortWhichHasDel();
            return tool_sortList.Length;
        }

        /// <summary>
        /// Collects each product's Code in array order, keeping duplicates. A null or empty array
        /// yields an empty list rather than null, so the three batch DAO calls always receive a
        /// list.
        /// </summary>
        private IList<string> GetToolCodes(Renrafen.ApiClient.Upgrade.Tool_productsInfo[] productList)
        {
            IList<string> info = new List<string>();
            if (productList == null || productList.Length <= 0)
            {
                return info;
            }
            for (int i = 0; i < productList.Length; i++)
            {
                info.Add(productList[i].Code);
            }
            return info;
        }

        /// <summary>
        /// Fetches the four property-name lists in one incremental request and saves them one after
        /// another. Progress counts across all four lists, and the stored timestamp moves forward
        /// only when the response is not an error.
        /// </summary>
        private void UpdatePropertyKeyName()
        {
            SysBaseDataTypeEnum typeEnum = SysBaseDataTypeEnum.PropertyKeyName;
            Renrafen.ApiClient.Request.Sort.Sys_propertyKeyNameGetUpdateRequest req = new ApiClient.Request.Sort.Sys_propertyKeyNameGetUpdateRequest(string.Empty);
            req.DomainName = _sysBaseDataDao.GetLoginDomainName();
            req.IsGZip = false;
            req.Sequence = Common.CurrentLoginUser.Sequence;
            // StartTime is the stored last update time for this category, so the server is asked
            // only for changes since the previous successful save.
            req.StartTime = _sysBaseDataDao.GetLastUpdateTime(typeEnum);
            Renrafen.ApiClient.Response.Sort.Sys_propertyKeyNameResponse resData = req.GetResponse();
            // The response has arrived, so the bar moves to half; saving fills the rest. With
            // _curTaskMaxValue 100 this sets 50.
            _curTaskValue = _curTaskMaxValue / 2;
            FireSysBaseDataProgressChangedThreadSafe();
            // On an API error the failure is logged, the bar is completed, and the method returns
            // without touching the timestamp, so the next run requests the same range again.
            if (resData.IsError)
            {
                Log.WriteLog("更新数据" + typeEnum.ToString() + "时出现异常" + resData.ErrorMessage + "," + resData.SubErrorMessage );
                _curTaskValue = _curTaskMaxValue;
                FireSysBaseDataProgressChangedThreadSafe();
                return;
            }
            int dataCount = 0;
            int sys_propertyKeyName_count = 0;
            int sys_propertyChildName_count = 0;
            int sys_propertyValueKeyName_count = 0;
            int sys_propertyValueChildName_count = 0;
            if (resData.Sys_propertyKeyNameList != null)
            {
                sys_propertyKeyName_count = resData.Sys_propertyKeyNameList.Count;
            }
            if (resData.Sys_propertyChildNameList != null)
            {
                sys_propertyChildName_count = resData.Sys_propertyChildNameList.Count;
            }
            if (resData.Sys_propertyValueKeyNameList != null)
            {
                sys_propertyValueKeyName_count = resData.Sys_propertyValueKeyNameList.Count;
            }
            if (resData.Sys_propertyValueChildNameList != null)
            {
                sys_propertyValueChildName_count = resData.Sys_propertyValueChildNameList.Count;
            }
            dataCount = sys_propertyKeyName_count + sys_propertyChildName_count + sys_propertyValueKeyName_count + sys_propertyValueChildName_count;
            // An empty response still advances the timestamp to the server's LastUpdateTime.
            // Returning here also keeps GetCurValue from ever dividing by a dataCount of zero.
            if (dataCount == 0)
            {
                _curTaskValue = _curTaskMaxValue;
                FireSysBaseDataProgressChangedThreadSafe();
                _sysBaseDataDao.UpdateLastUpdateTime(typeEnum, DataConvert.ToDateTime(resData.LastUpdateTime));
                return;
            }

            if (sys_propertyKeyName_count > 0)
            {
                // The DTO property list and the entity property dictionary are built once per
                // list, outside the loop, and reused by CopyProperties for every row.
                PropertyInfo[] prpList = typeof(Renrafen.ApiClient.Response.Sort.Sys_propertyKeyNameDTO).GetProperties();
                Dictionary<string, PropertyInfo> dic = GetPropertyInfoDic(typeof(Sys_propertyKeyName));
                Sys_propertyKeyName localEntity = null;
                Renrafen.ApiClient.Response.Sort.Sys_propertyKeyNameDTO apiEntity = null;
                for (int j = 0; j < sys_propertyKeyName_count; j++)
                {
                    localEntity = new Sys_propertyKeyName();
                    apiEntity = resData.Sys_propertyKeyNameList[j];
                    CopyProperties(apiEntity, prpList, localEntity, dic);
                    _sysBaseDataDao.InsertOrUpdateEntity(localEntity);
                    // Positions are offset by the sizes of the earlier lists. With counts 10, 20,
                    // 5 and 5 (dataCount 40), the first child-name row reports 11 of 40, and the
                    // last value-child row reports 40 of 40.
                    _curTaskValue = GetCurValue(dataCount, j + 1);
                    FireSysBaseDataProgressChangedThreadSafe();
                }
                // Runs once per entity type, after all rows of that list have been upserted, and
                // is skipped when the list is empty.
                _sysBaseDataDao.DeleteDataWhichHasDel<Sys_propertyKeyName>("del");
            }
            if (sys_propertyChildName_count > 0)
            {
                PropertyInfo[] prpList = typeof(Renrafen.ApiClient.Response.Sort.Sys_propertyChildNameDTO).GetProperties();
                Dictionary<string, PropertyInfo> dic = GetPropertyInfoDic(typeof(Sys_propertyChildName));
                Sys_propertyChildName localEntity = null;
                Renrafen.ApiClient.Response.Sort.Sys_propertyChildNameDTO apiEntity = null;
                for (int j = 0; j < sys_propertyChildName_count; j++)
                {
                    localEntity = new Sys_propertyChildName();
                    apiEntity = resData.Sys_propertyChildNameList[j];
                    CopyProperties(apiEntity, prpList, localEntity, dic);
                    _sysBaseDataDao.InsertOrUpdateEntity(localEntity);
                    _curTaskValue = GetCurValue(dataCount, sys_propertyKeyName_count + j + 1);
                    FireSysBaseDataProgressChangedThreadSafe();
                }
                _sysBaseDataDao.DeleteDataWhichHasDel<Sys_propertyChildName>("del");
            }
            if (sys_propertyValueKeyName_count > 0)
            {
                PropertyInfo[] prpList = typeof(Renrafen.ApiClient.Response.Sort.Sys_propertyValueKeyNameDTO).GetProperties();
                Dictionary<string, PropertyInfo> dic = GetPropertyInfoDic(typeof(Sys_propertyValueKeyName));
                Sys_propertyValueKeyName localEntity = null;
                Renrafen.ApiClient.Response.Sort.Sys_propertyValueKeyNameDTO apiEntity = null;
                for (int j = 0; j < sys_propertyValueKeyName_count; j++)
                {
                    localEntity = new Sys_propertyValueKeyName();
                    apiEntity = resData.Sys_propertyValueKeyNameList[j];
                    CopyProperties(apiEntity, prpList, localEntity, dic);
                    _sysBaseDataDao.InsertOrUpdateEntity(localEntity);
                    _curTaskValue = GetCurValue(dataCount, sys_propertyKeyName_count + sys_propertyChildName_count + j + 1);
                    FireSysBaseDataProgressChangedThreadSafe();
                }
                _sysBaseDataDao.DeleteDataWhichHasDel<Sys_propertyValueKeyName>("del");
            }
            if (sys_propertyValueChildName_count > 0)
            {
                PropertyInfo[] prpList = typeof(Renrafen.ApiClient.Response.Sort.Sys_propertyValueChildNameDTO).GetProperties();
                Dictionary<string, PropertyInfo> dic = GetPropertyInfoDic(typeof(Sys_propertyValueChildName));
                Sys_propertyValueChildName localEntity = null;
                Renrafen.ApiClient.Response.Sort.Sys_propertyValueChildNameDTO apiEntity = null;
                for (int j = 0; j < sys_propertyValueChildName_count; j++)
                {
                    localEntity = new Sys_propertyValueChildName();
                    apiEntity = resData.Sys_propertyValueChildNameList[j];
                    CopyProperties(apiEntity, prpList, localEntity, dic);
                    _sysBaseDataDao.InsertOrUpdateEntity(localEntity);
                    _curTaskValue = GetCurValue(dataCount, sys_propertyKeyName_count + sys_propertyChildName_count + sys_propertyValueKeyName_count + j + 1);
                    FireSysBaseDataProgressChangedThreadSafe();
                }
                _sysBaseDataDao.DeleteDataWhichHasDel<Sys_propertyValueChildName>("del");
            }
            // Written only after all four lists are saved; an exception in any save leaves the old
            // timestamp in place, so those changes are fetched again next time.
            _sysBaseDataDao.UpdateLastUpdateTime(typeEnum, DataConvert.ToDateTime(resData.LastUpdateTime));
        }

        /// <summary>
        /// Fetches tool data from the upgrade service starting at the stored timestamp. It saves
        /// five lists in a fixed order, sharing one running offset so progress moves steadily over
        /// all of them, then records the new timestamp and the publish-scope users.
        /// </summary>
        private void UpdateToolInfo(SysBaseDataTypeEnum typeEnum)
        {
            #region
            DateTime lastTime = _sysBaseDataDao.GetLastUpdateTime(typeEnum);
            Renrafen.ApiClient.Upgrade.GetToolProductResponse res = Renrafen.ApiClient.Upgrade.UpgradeService.GetToolProduct(Common.CurrentLoginUser.Sequence, lastTime);
            if (!res.IsError)
            {
                // Progress moves to half only when the response is not an error; on error the bar
                // goes straight from 0 to full at the end.
                _curTaskValue = _curTaskMaxValue / 2;
                FireSysBaseDataProgressChangedThreadSafe();
                int totalCount = GetTotalCountFromGetToolProductResponse(res);
                int startNum = 0;
                // The codes come from the products list in this response and are passed to the
                // three batch saves, which run before the products themselves are upserted.
                IList<string> codeList = GetToolCodes(res.Tool_productsInfoList);
                // Each save returns how many rows it handled, and that count is added to startNum
                // so the next list's progress starts after it. Empty lists return 0 and leave the
                // offset unchanged.
                startNum += SaveToolProductSort(res.Tool_productSortList, totalCount, startNum, codeList);
                startNum += SaveToolRel(res.Tool_relList, totalCount, startNum, codeList);
                startNum += SaveToolSysInfo(res.Tool_SysInfoList, totalCount, startNum, codeList);
                startNum += SaveToolProductsInfo(res.Tool_productsInfoList, totalCount, startNum);
                startNum += SaveToolSort(res.Tool_sortList, totalCount, startNum);
                // The timestamp is stored before the publish-scope users are saved. An exception
                // from SaveTool_pubScopUser still leaves the new timestamp recorded.
                _sysBaseDataDao.UpdateLastUpdateTime(typeEnum, DataConvert.ToDateTime(res.LastUpdateTime));
                _sysBaseDataDao.SaveTool_pubScopUser(res.Tool_pubScopUserList);
            }
            else
            {
                Log.WriteLog("更新工具列表信息时出现异常，" + res.ErrorMessage);
            }
            // The bar is completed in both the success and error cases, so every category ends at
            // 100 before the next one starts.
            _curTaskValue = _curTaskMaxValue;
            FireSysBaseDataProgressChangedThreadSafe();
            #endregion
        }

        /// <summary>
        /// Maps a 1-based record position onto the upper half of the task bar: half of
        /// _curTaskMaxValue plus curNum/totalCount of the other half. The 1.0 forces floating-point
        /// division; with integers, curNum / totalCount would be 0 until the last record. Example:
        /// max 100, total 40, position 10 gives 50 + 0.25 * 50 = 62.5 before DataConvert.ToInt. The
        /// callers shown here call it only when totalCount is above zero.
        /// </summary>
        private int GetCurValue(int totalCount, int curNum)
        {
            return DataConvert.ToInt(_curTaskMaxValue / 2 + 1.0 * curNum / totalCount * (_curTaskMaxValue / 2));
        }

        /// <summary>
        /// 更新基础数据
        /// </summary>
        private void UpdateBaseData()
        {
            try
            {
                // _inExc is set before anything else so that Stop, InExc and the finish guard all
                // see an active run.
                _inExc = true;
                Thread.Sleep(200);
                // Enum.GetValues returns the values ordered by their underlying numbers, and that
                // order decides the update order of the loop below.
                Array arrTypes = Enum.GetValues(typeof(SysBaseDataTypeEnum));
                // The overall maximum is set to 3 regardless of how many categories the loop
                // visits. The progress event caps the current count at this value.
                _mainMaxValue = 3;
                _mainCurValue = 0;
                _curTaskMaxValue = 100;
                _curTaskValue = 0;
                FireSysBaseDataProgressChangedThreadSafe();
                //先更新属性,属性可能被别的基础数据包含。被优先更新
                UpdateSysBaseData(SysBaseDataTypeEnum.PropertyKeyName);
                // The counter advances even if the property update failed, because
                // UpdateSysBaseData swallows its exceptions.
                _mainCurValue++;

                // Stop is checked once per category, before the work starts; a category already in
                // progress always finishes.
                foreach (SysBaseDataTypeEnum t in arrTypes)
                {
                    if (!_inExc)
                    {
                        break;
                    }
                    // PropertyKeyName already ran before the loop, so it is skipped here to avoid
                    // fetching it twice.
                    if (t == SysBaseDataTypeEnum.PropertyKeyName)
                    {
                        continue;
                    }
                    // Every category starts from a fresh 0–100 bar, and an event is raised so the
                    // display resets before the fetch begins.
                    _curTaskMaxValue = 100;
                    _curTaskValue = 0;
                    FireSysBaseDataProgressChangedThreadSafe();
                    UpdateSysBaseData(t);
                    _mainCurValue++;
                }
                // Raised with success even if some categories failed, since their errors were only
                // logged. After Stop, _inExc is already false and the guard in the finish helper
                // suppresses this event.
                FireSysBaseDataProgressFinishThreadSafe(true, null);
            }
            catch (Exception ex)
            {
                // Reached only by exceptions that escape UpdateSysBaseData, such as those thrown
                // by event handlers, because per-category errors are already caught there.
                FireSysBaseDataProgressFinishThreadSafe(false, "系统基础数据更新出现异常");
                Log.WriteLog(ex);
            }
            finally
            {
                Thread.CurrentThread.Abort();
            }
        }

        #region 引发事件

        /// <summary>
        /// Raises the finish event when at least one handler is attached; with no subscribers it
        /// does nothing.
        /// </summary>
        private void FireSysBaseDataProgressFinish(bool suc, string errMsg)
        {
            if (SysBaseDataProgressFinish != null)
            {
                SysBaseDataProgressFinish(suc, errMsg);
            }
        }

        /// <summary>
        /// Clearing _inExc before raising the event makes later calls in the same run do nothing.
        /// InExc is also false before the handlers run.
        /// </summary>
        private void FireSysBaseDataProgressFinishThreadSafe(bool suc, string errMsg)
        {
            //只调用一次
            if (_inExc)
            {
                _inExc = false;
                // When InvokeRequired is true, the raising method is wrapped in a delegate and
                // passed to InvokeLabel.Invoke with its arguments; otherwise it is called directly
                // on the current thread.
                if (InvokeLabel.InvokeRequired)
                {
                    FireSysBaseDataProgressFinishDel del = new FireSysBaseDataProgressFinishDel(FireSysBaseDataProgressFinish);
                    InvokeLabel.Invoke(del, suc, errMsg);
                }
                else
                {
                    FireSysBaseDataProgressFinish(suc, errMsg);
                }
            }
        }

        /// <summary>
        /// Raises the progress event with the values it is given; it reads no fields, so the values
        /// are whatever the thread-safe wrapper captured.
        /// </summary>
        private void FireSysBaseDataProgressChanged(int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo)
        {
            if (SysBaseDataProgressChanged != null)
            {
                SysBaseDataProgressChanged(mainMaxValue, mainCurValue, curTaskMaxValue, curTaskValue, curProgressInfo);
            }
        }

        /// <summary>
        /// Reads the four progress fields and the info text once into locals, so the handler
        /// receives one consistent set of values even when it runs on InvokeLabel's thread.
        /// </summary>
        private void FireSysBaseDataProgressChangedThreadSafe()
        {
            //使变量恒定的方法，非常重要。
            int mmv = _mainMaxValue;
            int mcv = _mainCurValue;
            // The overall count is capped at its maximum. With _mainMaxValue 3 and _mainCurValue
            // 5, the event reports 3 of 3.
            if (mcv > mmv)
            {
                mcv = mmv;
            }
            int ctmv = _curTaskMaxValue;
            int ctv = _curTaskValue;
            string cpi = GetCurProgressInfo();

            // Same dispatch as the finish event: go through InvokeLabel.Invoke when InvokeRequired
            // is true, otherwise raise directly.
            if (InvokeLabel.InvokeRequired)
            {
                FireSysBaseDataProgressChangedDel del = new FireSysBaseDataProgressChangedDel(FireSysBaseDataProgressChanged);
                InvokeLabel.Invoke(del, mmv, mcv, ctmv, ctv, cpi);
            }
            else
            {
                FireSysBaseDataProgressChanged(mmv, mcv, ctmv, ctv, cpi);
            }
        }
        #endregion
            
        #endregion
    }
}
