/*
 * OnChangeSkin switches skins by name, and SkinChanged is raised as a plain EventHandler.
 * GetCurSkinBackFile returns a string for the current skin.
 */
using System;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 皮肤
    /// </summary>
    internal interface ISkinPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        event EventHandler SkinChanged;
        void Start();
        void StartChangeSkin();
        void OnChangeSkin(string skinName);
        string GetCurSkinBackFile();
    }
}
