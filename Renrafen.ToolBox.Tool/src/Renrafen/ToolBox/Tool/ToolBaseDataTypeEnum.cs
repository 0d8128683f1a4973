namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 工具打开前需要更新的基础数据类型（InitialTool返回，宿主在显示工具前更新）
    /// </summary>
    public enum ToolBaseDataTypeEnum
    {
        /// <summary>
        /// 用户类目对应关系（sys_userSortRel）
        /// </summary>
        UserSortRel = 1
    }
}
