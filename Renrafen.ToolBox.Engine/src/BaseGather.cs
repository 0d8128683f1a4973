/*
 * Defers a step until the browser is idle. StartGather parks the step and starts a Windows Forms
 * timer. On each tick the timer waits while WB reports busy, or it runs the step once, stops
 * itself and stores the returned exception in LastException. A null WB does not block the run.
 * Only one step can wait at a time, so a second StartGather call before the tick replaces the
 * first step.
 */
using System;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 采集器：步骤交给定时器，在浏览器空闲（页面加载完）时执行，不阻塞界面
    /// </summary>
    public class BaseGather : BaseOperater
    {
        private Timer _timer;
        private BaseStep _waitStep;
        private Exception _lastException;

        public BaseGather(int sysId)
            : base(sysId)
        {
            _timer = new Timer();
            // The timer polls every 500 ms on the UI thread.
            _timer.Interval = 500;
            _timer.Tick += delegate { VtTimerTick(); };
        }

        /// <summary>
        /// 最近一次执行步骤的异常，成功时为null
        /// </summary>
        public Exception LastException
        {
            get { return _lastException; }
        }

        /// <summary>
        /// 开始采集一个步骤
        /// </summary>
        public void StartGather(BaseStep step)
        {
            _waitStep = step;
            _timer.Start();
        }

        /// <summary>
        /// 浏览器空闲时执行等待中的步骤
        /// </summary>
        protected virtual void VtTimerTick()
        {
            if (_waitStep == null)
            {
                _timer.Stop();
                return;
            }
            if (WB != null && WB.IsBusy)
            {
                return;
            }
            BaseStep step = _waitStep;
            _waitStep = null;
            _timer.Stop();
            _lastException = ExcuteStep(step);
        }
    }
}
