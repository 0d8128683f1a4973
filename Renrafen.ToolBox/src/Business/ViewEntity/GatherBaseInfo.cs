/*
 * Static login id, admin name and password, shared process-wide and settable from anywhere.
 */
namespace Renrafen.ToolBox.Business.ViewEntity
{
    /// <summary>
    /// 使用统计所用的账号；LoginId 不大于 0 时不上报
    /// </summary>
    public static class GatherBaseInfo
    {
        public static int LoginId { get; set; }
        public static string AdminName { get; set; }
        public static string AdminPwd { get; set; }
    }
}
