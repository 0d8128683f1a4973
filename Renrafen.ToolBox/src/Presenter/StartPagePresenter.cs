/*
 * Lazily creates a single StartPageView linked back to this presenter. InitialStartPageView fills
 * it with other tools, shops and tips from the service. OnOpenTool passes a click to the main
 * presenter, found through ObjectGetter.
 */
using System.Windows.Forms;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.View;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 起始页：列出工具、网店与提示，单击工具或提示时打开对应工具
    /// </summary>
    class StartPagePresenter : IStartPagePresenter
    {
        private IStartPageService _startPageService = null;
        private StartPageView _startPageView = null;

        public StartPagePresenter(IStartPageService startPageService)
        {
            _startPageService = startPageService;
        }

        public UserControl StartPageView
        {
            get
            {
                // Created on first access and reused afterwards, so Display always targets the
                // same control.
                if (_startPageView == null)
                {
                    _startPageView = new StartPageView();
                    _startPageView.Presenter = this;
                }
                return _startPageView;
            }
        }

        public void InitialStartPageView()
        {
            ((StartPageView)StartPageView).Display(_startPageService.GetOtherTools(), _startPageService.GetShops(), _startPageService.GetToolTips());
        }

        public void OnOpenTool(string toolCode, string toolName)
        {
            if (string.IsNullOrEmpty(toolCode))
            {
                // An empty tool code is ignored.
                return;
            }
            // No extra arguments are passed to the tool.
            ObjectGetter.GetPresenter<IMainPresenter>().OpenTool(toolCode, toolName, null);
        }
    }
}
