/*
 * Runs a caller-supplied delegate behind a progress-bar form and returns whatever that form's
 * Start method returns, typed as object. Both overloads create a new ExcuteUseProgessBarForm for
 * each call and pass it the task name, the delegate and the parameter array; the second also
 * passes an interval for how often the progress grows.
 */
namespace CatchUtil.subView
{
    /// <summary>
    /// 使用进度条执行某事工具类
    /// </summary>
    public class ExcuteUseProgessBar
    {
        /// <summary>
        /// 使用进度条执行某事
        /// </summary>
        /// <param name="taskName">任务名称</param>
        /// <param name="excuteDelegate"></param>
        /// <param name="parms"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object Excute(string taskName, ExcuteDelegate excuteDelegate, params object[] parms)
        {
            // A fresh form per call means nothing is shared between runs; callers receive Start's
            // object result and must cast it themselves.
            ExcuteUseProgessBarForm form = new ExcuteUseProgessBarForm();
            return form.Start(taskName, excuteDelegate, parms);
        }
        /// <summary>
        /// 使用进度条执行某事
        /// </summary>
        /// <param name="taskName">任务名称</param>
        /// <param name="interval">进度增长间隔时间</param>
        /// <param name="excuteDelegate"></param>
        /// <param name="parms"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object Excute(string taskName, int interval, ExcuteDelegate excuteDelegate, params object[] parms)
        {
            // Identical to the first overload except that the interval is forwarded to Start as
            // well.
            ExcuteUseProgessBarForm form = new ExcuteUseProgessBarForm();
            return form.Start(taskName, interval, excuteDelegate, parms);
        }
    }
}
