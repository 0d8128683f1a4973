/*
 * Kinds of condition a tool search can filter by: keywords, platform type or tool category.
 */
namespace Renrafen.ToolBox
{
    /// <summary>
    /// 查找工具的条件类型
    /// </summary>
    public enum ConditionTypeEnum
    {
        Keys,
        SysType,
        ToolSort
    }
}
