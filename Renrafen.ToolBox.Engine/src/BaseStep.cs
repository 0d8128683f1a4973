/*
 * Groups a step's top-level operations with a scratch entity named "tmpdata" for that step.
 * AddOperate sets each operation's Step, which children added later copy. UploadStep adds the data
 * operation type that is used when upload results are saved.
 */
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 步骤：按顺序执行的一组操作，采集到的值存放在临时数据TmpData中（字段名为内容编码）
    /// </summary>
    public class BaseStep
    {
        private IList<BaseOperate> _listOperate = new List<BaseOperate>();
        private EntityCustom _tmpData = new EntityCustom("tmpdata");

        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 数据类型（对应操作标识内容的DataType）
        /// </summary>
        public int DataType { get; set; }

        public IList<BaseOperate> ListOperate
        {
            get { return _listOperate; }
        }

        public EntityCustom TmpData
        {
            get { return _tmpData; }
            // SaveUploadRs reads TmpData when it is called, so it saves whatever entity was last
            // assigned here.
            set { _tmpData = value; }
        }

        /// <summary>
        /// 加入一个操作，并记下它所在的步骤
        /// </summary>
        public void AddOperate(BaseOperate ope)
        {
            ope.Step = this;
            _listOperate.Add(ope);
        }
    }

    /// <summary>
    /// 采集步骤
    /// </summary>
    public class GatherStep : BaseStep
    {
    }

    /// <summary>
    /// 上传步骤
    /// </summary>
    public class UploadStep : BaseStep
    {
        public DataOpeType DataOpeType { get; set; }
    }
}
