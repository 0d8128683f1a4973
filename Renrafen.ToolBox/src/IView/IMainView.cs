/*
 * Main window contract. It holds its presenter and is initialised with a system code, version,
 * skin background file, date flag and a cap on unread messages. It manages tool views by tool
 * code: display, get, add, close and current. ExitAppPresenter finds the main form by testing open
 * forms against this interface.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// 主窗体
    /// </summary>
    internal interface IMainView : Renrafen.ToolBox.Common.IViewBase
    {
        IMainPresenter Presenter { get; set; }
        void Initial(string sysCode, string sysVer, string skinBackFile, string dateFlag, int maxMsgNoReadCount);
        void ShowUseDialog();
        void DisplayPage(string toolCode, string[] args);
        void CloseToolView(string toolCode);
        ToolViewBase GetToolView(string toolCode, string[] args);
        void AddToolView(ToolViewBase toolView, bool setFocus);
        ToolViewBase GetCurrentTool();
        void MsgPollingInitial(IDictionary<string, string> msgDic);
    }
}
