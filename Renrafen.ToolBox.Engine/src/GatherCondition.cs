/*
 * The value, and its data type, entered for a condition code during a condition-input operation.
 */
namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 采集条件：条件输入操作按ConditionCode取到它，输入ConditionValue
    /// </summary>
    public class GatherCondition
    {
        public string ConditionCode { get; set; }
        public string ConditionValue { get; set; }
        public CompareDataTypeEnum CompareDataType { get; set; }
    }
}
