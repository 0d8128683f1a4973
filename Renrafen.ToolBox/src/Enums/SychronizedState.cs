/*
 * Two-state flag with fixed values: 0 not yet synchronized, 1 synchronized.
 */
namespace Renrafen.ToolBox
{
    /// <summary>
    /// 网店缓存数据的同步状态
    /// </summary>
    public enum SychronizedState
    {
        NotSync = 0,
        AlreadySync = 1
    }
}
