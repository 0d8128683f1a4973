/*
 * Presenter contract for the main window. Start takes a default tool code and a resetup flag, and
 * OpenTool and OpenAdvert each take a code, a name and arguments. The On methods respond to user
 * actions. OnEixt returns an int, and OnGetShopDeadLines returns DateTime values keyed by string.
 */
using System.Collections.Generic;
using System;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by MainPresenter.
    /// </summary>
    internal interface IMainPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void Start(string defaultToolCode, bool resetup);
        void OpenTool(string toolCode, string toolName, string[] args);
        void OpenAdvert(string toolCode, string toolName, string[] args);
        void OnSet();
        void OnAbout();
        int OnEixt(bool useCanSelect);
        void OnAllToolPageClosed();
        void OnOpenStartPage();
        void OnOpenShopSet();
        void OnChangeSkin();
        void OnViewMsg();
        void OnHelp();
        void OnAsk();
        void OnLinkToRenrafen();
        void OnChangePwd();
        Dictionary<string, DateTime> OnGetShopDeadLines();
    }
}
