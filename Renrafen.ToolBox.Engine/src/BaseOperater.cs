/*
 * Runs a step's operation tree depth-first in the embedded browser. ExcuteStep records the step,
 * sets InOperate and walks the operations. Each ordinary operation becomes CurOpe, passes through
 * the before, execute and after hooks, and its children run only if it succeeded. The first
 * non-null exception stops every remaining loop and is returned, not thrown. The save and upload
 * members throw NotSupportedException unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 操作执行者：在内置浏览器WB中按步骤逐个执行操作。
    /// 每个操作先调VtBeforeExcOperate，再由VtExcOperateFact执行，最后调VtAfterExcOperate；
    /// 列表操作按TotalCount页逐页执行其子操作（OpeIndex为当前页码）。
    /// </summary>
    public abstract class BaseOperater
    {
        private int _sysId;
        private bool _inOperate;

        protected BaseOperater(int sysId)
        {
            _sysId = sysId;
            // Gathering operations run by default.
            IfExcuteGatherOpe = true;
        }

        public int SysId
        {
            get { return _sysId; }
        }

        public int ShopId { get; set; }
        public MyWebBrowser WB { get; set; }
        public BaseOperate CurOpe { get; protected set; }
        public BaseStep CurStep { get; protected set; }
        public DataOpeType CurDataOpeType { get; set; }
        public Dictionary<string, GatherCondition> GatherConditionDic { get; set; }
        /// <summary>
        /// 为假时跳过自定义采集操作
        /// </summary>
        public bool IfExcuteGatherOpe { get; set; }

        /// <summary>
        /// 正在执行步骤
        /// </summary>
        public bool InOperate
        {
            get { return _inOperate; }
        }

        /// <summary>
        /// 当前数据操作类型对应的数据操作（由BaseEngine登记的工厂提供）
        /// </summary>
        public BaseDataOperate DataOperate
        {
            get
            {
                // Returns null when no factory is registered or no data operation type is set.
                // Otherwise the data operation is resolved again on every read from the current
                // type's content type.
                if (BaseEngine.DataOperateFactory == null || CurDataOpeType == null)
                {
                    return null;
                }
                return BaseEngine.DataOperateFactory.GetBaseDataOperate(CurDataOpeType.ContentType);
            }
        }

        /// <summary>
        /// 执行一个步骤，返回第一个失败操作的异常，全部成功时为null
        /// </summary>
        public Exception ExcuteStep(BaseStep step)
        {
            // CurStep stays on this step after the run. The finally block clears InOperate even
            // when a hook throws.
            CurStep = step;
            _inOperate = true;
            try
            {
                return ExcuteOperates(step.ListOperate);
            }
            finally
            {
                _inOperate = false;
            }
        }

        private Exception ExcuteOperates(IList<BaseOperate> opes)
        {
            Exception ex = null;
            for (int i = 0; i < opes.Count && ex == null; i++)
            {
                BaseOperate ope = opes[i];
                // A list operation is never executed itself or made CurOpe. Instead its children
                // run once per page, with OpeIndex set to the page number first. Example:
                // TotalCount 2 runs all children with OpeIndex 1 and then again with 2, and
                // TotalCount 0 runs none of them.
                if (ope.OperateType == OperateTypeEnum.OperateList)
                {
                    for (int page = 1; page <= ope.TotalCount && ex == null; page++)
                    {
                        ope.OpeIndex = page;
                        ex = ExcuteOperates(ope.ChildOpeList);
                    }
                    continue;
                }
                CurOpe = ope;
                VtBeforeExcOperate();
                ex = VtExcOperateFact();
                // The after hook runs even when the execute step returned an exception, but the
                // children are skipped in that case.
                VtAfterExcOperate();
                if (ex == null)
                {
                    ex = ExcuteOperates(ope.ChildOpeList);
                }
            }
            return ex;
        }

        /// <summary>
        /// 执行当前操作CurOpe，失败时返回异常而不抛出
        /// </summary>
        protected virtual Exception VtExcOperateFact()
        {
            // Returns the error for any operation type a subclass does not handle, so the step
            // stops at this operation.
            return new NotSupportedException("操作类型" + CurOpe.OperateType.ToString() + "在应用程序中没有被使用");
        }

        protected virtual void VtBeforeExcOperate()
        {
        }

        protected virtual void VtAfterExcOperate()
        {
        }

        /// <summary>
        /// 保存步骤采集到的数据
        /// </summary>
        public virtual void SavaGatherData(BaseStep step)
        {
            throw new NotSupportedException();
        }

        public virtual void SetUploadEnd(BaseDataOperate dataOpe, UploadStep curStep)
        {
            throw new NotSupportedException();
        }

        public virtual void SetUploadEnd(BaseDataOperate dataOpe, DataOpeType dataOpeType, string failRs, string key)
        {
            throw new NotSupportedException();
        }

        public virtual void InitialUpload(EntityCustom uploadEntity, string uploadDataKey, int optId)
        {
            throw new NotSupportedException();
        }
    }
}
