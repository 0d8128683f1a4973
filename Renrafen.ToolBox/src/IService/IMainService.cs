/*
 * Reads product info and related tools by tool code. GetMainVer returns the version with its
 * system code as an out value. GetShopDeadLines returns the same map type that
 * IMainPresenter.OnGetShopDeadLines returns.
 */
using System;
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 主窗体 service
    /// </summary>
    internal interface IMainService : Renrafen.ToolBox.Common.IServiceBase
    {
        Tool_productsInfo GetToolByCode(string toolCode);
        IList<Tool_rel> GetRelToolsByCode(string toolCode);
        void UpdateUseNumer(string toolCode);
        string GetMainVer(out string sysCode);
        Dictionary<string, DateTime> GetShopDeadLines();
    }
}
