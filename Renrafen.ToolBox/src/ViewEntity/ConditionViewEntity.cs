/*
 * Pairs a condition type with its value to form one criterion of a tool search.
 */
namespace Renrafen.ToolBox.ViewEntity
{
    /// <summary>
    /// 查找工具的一个条件
    /// </summary>
    public class ConditionViewEntity
    {
        public ConditionTypeEnum ConditionType { get; set; }
        public string ConditionValue { get; set; }
    }
}
