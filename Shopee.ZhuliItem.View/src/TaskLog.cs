/*
 * Writes task messages to the program log with a [任务] prefix.
 */
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 任务日志：写入程序日志
    /// </summary>
    public static class TaskLog
    {
        public static void Add(string message)
        {
            Log.WriteLog("[任务] " + message);
        }
    }
}
