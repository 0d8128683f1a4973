/*
 * Presents a single tool's details. Start fetches the tool record, its sort text and its product
 * asks from the service by tool code, then passes all three to the view in one ShowTool call.
 * Opening a tool is handed to the main presenter. A suggestion opens a feedback page in the
 * default browser, with the user's sequence and the tool's code and name added as query
 * parameters.
 */
using System.Windows.Forms;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.CommonUtil;
using System.Collections.Generic;
using System.Web;

namespace Renrafen.ToolBox.Presenter
{
    internal class ViewToolPresenter : IViewToolPresenter
    {
        IViewToolView _viewToolView = null;
        IViewToolService _viewToolService = null;
        public ViewToolPresenter(IViewToolView viewToolView, IViewToolService viewToolService)
        {
            // The presenter sets itself as the view's presenter, so the view can reach this object
            // once it is built.
            this._viewToolView = viewToolView;
            this._viewToolView.Presenter = this;
            this._viewToolService = viewToolService;
        }
        #region IPresenterBase Members

        public UserControl View
        {
            // The as cast returns null instead of throwing when the injected view is not a
            // UserControl.
            get { return _viewToolView as UserControl; }
        }

        public void Start(string toolCode)
        {
            ToolViewEntity toolView = this._viewToolService.GetToolByCode(toolCode);
            string sorts = this._viewToolService.GetToolSorts(toolCode);
            IList<ProductAskViewEntity> asks = this._viewToolService.GetProductAsks(toolCode);
            _viewToolView.ShowTool(toolView,sorts,asks);
        }
         
        #endregion

        public void OnOpenTool(string toolCode,string toolName)
        {
            // A null or empty code ends the call and opens nothing.
            if (string.IsNullOrEmpty(toolCode))
                return;
            IMainPresenter _mainPresenter = ObjectGetter.GetPresenter<IMainPresenter>();
            _mainPresenter.OpenTool(toolCode, toolName, null);
        }

        public void OnSuggest(string toolCode,string toolName)
        {
            string url = AppConfig.GetConfig("AppConfig", "Url", "FeedBack");
            url = UrlUtil.AddParmToUrl(url, "secId", CurrentLoginUser.Sequence);
            // Code and name are URL-encoded before they are added, but the sequence is passed as
            // it is.
            url = UrlUtil.AddParmToUrl(url, "proCode", HttpUtility.UrlEncode(toolCode)); 
            url = UrlUtil.AddParmToUrl(url, "proName",HttpUtility.UrlEncode(toolName));
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }
    }
}
