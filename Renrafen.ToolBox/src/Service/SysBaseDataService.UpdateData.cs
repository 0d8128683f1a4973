/*
 * Pulls incremental changes for one kind of base data from the API and mirrors them into the local
 * store. Reflection maps each DTO onto the entity type by property name. Progress is reported on a
 * shared task counter throughout.
 */
using System.Collections.Generic;
using System.Reflection;
using Renrafen.ApiClient.Common;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Service
{
    partial class SysBaseDataService
    {
        /// <summary>
        /// 更新一种基础数据：取上次更新时间之后的变更，逐条写入本地同名表（按属性名复制），
        /// 删除带删除标记的行，最后记下服务端的更新时间。进度与 UpdatePropertyKeyName 相同：
        /// 收到返回后到一半，后一半按行推进；出错时只记日志，不改更新时间。
        /// </summary>
        private void UpdateData<TRequest, TResponse, TDTO, TEntity>(SysBaseDataTypeEnum typeEnum)
            where TRequest : GetUpdateRequest<TResponse>, new()
            where TResponse : GetListResponse<TDTO>, new()
            where TEntity : BaseEntity, new()
        {
            TRequest req = new TRequest();
            req.DomainName = _sysBaseDataDao.GetLoginDomainName();
            // The login domain, the user sequence and the last-update time are all read before the
            // request is sent. The time is stored per data type, so each type resumes
            // independently.
            req.IsGZip = false;
            req.Sequence = CurrentLoginUser.Sequence;
            req.StartTime = _sysBaseDataDao.GetLastUpdateTime(typeEnum);
            TResponse resData = req.GetResponse();
            // The halfway mark is reported as soon as the call returns, whatever its outcome.
            _curTaskValue = _curTaskMaxValue / 2;
            FireSysBaseDataProgressChangedThreadSafe();
            // The error path returns before UpdateLastUpdateTime runs, so the next run requests
            // the same start time again.
            if (resData.IsError)
            {
                Log.WriteLog("更新数据" + typeEnum.ToString() + "时出现异常" + resData.ErrorMessage + "," + resData.SubErrorMessage);
                _curTaskValue = _curTaskMaxValue;
                FireSysBaseDataProgressChangedThreadSafe();
                return;
            }
            // A null list counts as zero rows. The stored update time still advances, to the
            // server's LastUpdateTime.
            int dataCount = resData.DataList == null ? 0 : resData.DataList.Count;
            if (dataCount == 0)
            {
                _curTaskValue = _curTaskMaxValue;
                FireSysBaseDataProgressChangedThreadSafe();
            }
            else
            {
                // The property lists are built once, outside the loop, and reused for every row.
                PropertyInfo[] prpList = typeof(TDTO).GetProperties();
                Dictionary<string, PropertyInfo> dic = GetPropertyInfoDic(typeof(TEntity));
                for (int j = 0; j < dataCount; j++)
                {
                    TEntity localEntity = new TEntity();
                    CopyProperties(resData.DataList[j], prpList, localEntity, dic);
                    _sysBaseDataDao.InsertOrUpdateEntity(localEntity);
                    _curTaskValue = GetCurValue(dataCount, j + 1);
                    FireSysBaseDataProgressChangedThreadSafe();
                }
                // Rows flagged for deletion are purged only after every row has been inserted or
                // updated. Deletions that arrive in this batch are therefore removed in the same
                // pass.
                _sysBaseDataDao.DeleteDataWhichHasDel<TEntity>("del");
            }
            _sysBaseDataDao.UpdateLastUpdateTime(typeEnum, DataConvert.ToDateTime(resData.LastUpdateTime));
        }
    }
}
