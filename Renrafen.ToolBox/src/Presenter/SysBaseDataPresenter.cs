/*
 * Start shows SysBaseDataView modally and starts the service's update once the view is shown. The
 * service's progress events are forwarded to the view, and its finish event logs any failure and
 * calls Finish on the view. _view is set only while Start runs, so events outside that window are
 * dropped.
 */
using System;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.View;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 下载系统基础数据：后台下载，进度窗体显示进度，下载结束后关闭
    /// </summary>
    class SysBaseDataPresenter : ISysBaseDataPresenter
    {
        private ISysBaseDataService _sysBaseDataService = null;

        private SysBaseDataView _view = null;

        public SysBaseDataPresenter(ISysBaseDataService sysBaseDataService)
        {
            _sysBaseDataService = sysBaseDataService;
            _sysBaseDataService.SysBaseDataProgressChanged += new SysBaseDataProgressChangedEventHanlder(OnProgressChanged);
            _sysBaseDataService.SysBaseDataProgressFinish += new SysBaseDataProgressFinishEventHanlder(OnProgressFinish);
        }

        public void Start()
        {
            // If an update is already running, the method returns without showing a second window.
            if (_sysBaseDataService.InExc)
            {
                return;
            }
            using (_view = new SysBaseDataView())
            {
                // 窗体显示后再开始，结束事件才有窗体可关
                _view.Shown += delegate { _sysBaseDataService.StartUpdate(); };
                _view.ShowDialog();
            }
            // Cleared after disposal so late events cannot reach a disposed form.
            _view = null;
        }

        private void OnProgressChanged(int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo)
        {
            // Progress that arrives when no window is open is discarded.
            if (_view != null)
            {
                _view.ShowProgress(mainMaxValue, mainCurValue, curTaskMaxValue, curTaskValue, curProgressInfo);
            }
        }

        private void OnProgressFinish(bool suc, string errMsg)
        {
            // A failure is only logged; the window is closed the same way as on success.
            if (!suc)
            {
                Log.WriteLog("系统基础数据更新失败：" + errMsg);
            }
            if (_view != null)
            {
                _view.Finish();
            }
        }
    }
}
