/*
 * Holds a single member, whose name is used as the tool code.
 */
namespace Renrafen.ToolBox
{
    /// <summary>
    /// 有自己任务库的客户端工具，名称即工具编号（Tool\名称\DB\nsdata.sdf）
    /// </summary>
    public enum FunToolEnum
    {
        XPSP
    }
}
