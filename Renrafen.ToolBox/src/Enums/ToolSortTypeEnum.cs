namespace Renrafen.ToolBox
{
    /// <summary>
    /// 查找工具时的排序方式，值与 FindToolDao 的 sortType 相同
    /// </summary>
    public enum ToolSortTypeEnum
    {
        Recommond = 0,
        Name = 1,
        Hot = 2,
        New = 3,
        App = 4
    }
}
