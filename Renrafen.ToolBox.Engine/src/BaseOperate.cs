/*
 * Describes one page action and its tree of children. The locating, gathering, replace and judge
 * fields are plain settings that the executor reads. AddChildOpe and BaseStep.AddOperate set each
 * node's Step and ParentOpe, and GetOperateListOpe walks ParentOpe upward to find the enclosing
 * list operation. GatherOperate adds a condition code.
 */
using System.Collections.Generic;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 一个页面操作：在（框架FrameUrl中）CssSelection选中的元素上点击、输入、采集或判断
    /// </summary>
    public class BaseOperate
    {
        private IList<BaseOperate> _childOpeList = new List<BaseOperate>();

        public BaseOperate()
        {
            // Each operation runs once by default. An OperateList with TotalCount 3 runs its
            // children for pages 1 to 3 in BaseOperater.
            TotalCount = 1;
        }

        public int ID { get; set; }
        public OperateTypeEnum OperateType { get; set; }
        public BaseStep Step { get; set; }
        public BaseOperate ParentOpe { get; set; }

        /// <summary>
        /// Items added straight to this list do not get ParentOpe or Step set; AddChildOpe sets
        /// both.
        /// </summary>
        public IList<BaseOperate> ChildOpeList
        {
            get { return _childOpeList; }
        }

        /// <summary>
        /// 执行次数（文件输入时为最多上传的文件数），小于等于0时不执行
        /// </summary>
        public int TotalCount { get; set; }
        public int OpeContentId { get; set; }
        public OperateContent OperateContent { get; set; }
        /// <summary>
        /// 操作结果：采集的值或判断结果"True"/"False"
        /// </summary>
        public string OpeResult { get; set; }

        #region 元素定位
        /// <summary>
        /// 元素所在框架的地址（包含即匹配），为空时为主页面
        /// </summary>
        public string FrameUrl { get; set; }
        public string CssSelection { get; set; }
        /// <summary>
        /// 选中的元素中第几个（从0开始）；列表操作中为当前页码
        /// </summary>
        public int OpeIndex { get; set; }
        /// <summary>
        /// 在选中的元素中按文字挑选（下拉框为选项文字）
        /// </summary>
        public string KeyInSelected { get; set; }
        /// <summary>
        /// 先按此选择器和关键字找到所在的行（tr），再在行内找元素
        /// </summary>
        public string CssOfOpeWhereInOneTr { get; set; }
        /// <summary>
        /// The row text filter and the zero-based position among the rows that CssOfOpeWhereInOneTr
        /// matches. A position out of range yields no elements.
        /// </summary>
        public string KeyOfOpeWhereInOneTr { get; set; }
        public int IndexOfOpeWhereInOneTr { get; set; }
        public DesElementPosEnum DesElementPos { get; set; }
        /// <summary>
        /// The regex group read when GatherWithRegular is set; 0 is the whole match.
        /// </summary>
        public int GroupIndex { get; set; }
        #endregion

        #region 采集
        /// <summary>
        /// 0：文本；1：图片
        /// </summary>
        public int DataType { get; set; }
        /// <summary>
        /// 为真时CssSelection是正则表达式，在页面源码中匹配（取GroupIndex组）
        /// </summary>
        public bool GatherWithRegular { get; set; }
        public string DefaultValue { get; set; }
        /// <summary>
        /// 从采集文字的第几个字符开始取
        /// </summary>
        public int Pos { get; set; }
        /// <summary>
        /// 采集的属性名，为空时取元素文字
        /// </summary>
        public string Property { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public bool GatherFromParent { get; set; }
        /// <summary>
        /// The number of ancestors to climb when GatherFromParent is set. The climb stops early at
        /// the root.
        /// </summary>
        public int ParentLevels { get; set; }
        /// <summary>
        /// 为真时只取第OpeIndex个元素，否则取全部并以“|”连接
        /// </summary>
        public bool GatherAccordingIndex { get; set; }
        #endregion

        #region 替换与判断
        public bool NeedReplacePro { get; set; }
        public string ReplaceProName { get; set; }
        public string ReplaceProText { get; set; }
        public bool NeedReplaceEvent { get; set; }
        public string ReplaceEventName { get; set; }
        public string ReplaceEventMethod { get; set; }
        /// <summary>
        /// 判断条件：equal、notequal、contain、exist、notexist
        /// </summary>
        public string JudgeCondition { get; set; }
        #endregion

        /// <summary>
        /// Turns an empty string into null, because JOperate treats both null and empty as no text
        /// filter.
        /// </summary>
        public string GetKeyInSelected()
        {
            if (string.IsNullOrEmpty(KeyInSelected))
            {
                return null;
            }
            return KeyInSelected;
        }

        /// <summary>
        /// 定位行的选择器，没有时为null
        /// </summary>
        public string GetOpeWhereInOneTr()
        {
            if (string.IsNullOrEmpty(CssOfOpeWhereInOneTr))
            {
                return null;
            }
            return CssOfOpeWhereInOneTr;
        }

        /// <summary>
        /// 加入一个子操作
        /// </summary>
        public void AddChildOpe(BaseOperate ope)
        {
            // Copies the parent's Step as it is at this call. If the parent is later added to a
            // step, children already attached keep the earlier value.
            ope.ParentOpe = this;
            ope.Step = this.Step;
            _childOpeList.Add(ope);
        }

        /// <summary>
        /// 操作所在的列表操作（向上查找），没有时为null
        /// </summary>
        public static BaseOperate GetOperateListOpe(BaseOperate ope)
        {
            // The search starts at the parent, not at the operation itself. A list operation
            // passed in therefore returns its own enclosing list or null, and a null argument also
            // returns null.
            BaseOperate parent = ope == null ? null : ope.ParentOpe;
            while (parent != null)
            {
                if (parent.OperateType == OperateTypeEnum.OperateList)
                {
                    return parent;
                }
                parent = parent.ParentOpe;
            }
            return null;
        }
    }

    /// <summary>
    /// 采集操作：条件输入时按ConditionCode取采集条件
    /// </summary>
    public class GatherOperate : BaseOperate
    {
        public string ConditionCode { get; set; }
    }
}
