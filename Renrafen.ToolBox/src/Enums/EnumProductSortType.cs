/*
 * Tool list orders with explicit values 0 to 4, so stored or passed integers keep their meaning.
 */
namespace Renrafen.ToolBox
{
    /// <summary>
    /// 工具列表排序方式
    /// </summary>
    public enum EnumProductSortType
    {
        Recommond = 0,
        Name = 1,
        Hot = 2,
        New = 3,
        App = 4
    }
}
