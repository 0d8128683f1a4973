/*
 * Keeps the current skin name in _curSkin, which Start resets to the default. StartChangeSkin
 * lists the default plus the file names found in the Skin folder, shows SkinView, and applies the
 * pick through OnChangeSkin. OnChangeSkin always writes the name to user config but raises
 * SkinChanged only on a real change. GetCurSkinBackFile returns the first file in the folder whose
 * name matches the current skin, with any extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.View;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 皮肤：皮肤即程序目录 Skin\ 下的一张背景图（文件名为皮肤名），所选皮肤存在用户配置 AppConfig/Basic/Skin 中
    /// </summary>
    class SkinPresenter : ISkinPresenter
    {
        private const string DEFAULT_SKIN = "Caramel";

        private string _curSkin = DEFAULT_SKIN;

        public event EventHandler SkinChanged;

        /// <summary>
        /// 皮肤目录
        /// </summary>
        private string SkinPath
        {
            // Recomputed on every access from the application directory.
            get { return Path.Combine(AppConfig.CurrentDomainDirectory, "Skin"); }
        }

        /// <summary>
        /// 登录前用默认皮肤，登录后由 OnChangeSkin 换成用户的皮肤
        /// </summary>
        public void Start()
        {
            _curSkin = DEFAULT_SKIN;
        }

        public void StartChangeSkin()
        {
            IList<string> skins = new List<string>();
            // The default is always offered first, even when no file exists for it.
            skins.Add(DEFAULT_SKIN);
            if (Directory.Exists(SkinPath))
            {
                foreach (string file in Directory.GetFiles(SkinPath))
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    // Names are compared without extension, so Blue.jpg and Blue.png give a single
                    // entry, Blue.
                    if (!skins.Contains(name))
                    {
                        skins.Add(name);
                    }
                }
            }
            using (SkinView view = new SkinView(skins, _curSkin))
            {
                if (view.ShowDialog() == DialogResult.OK)
                {
                    OnChangeSkin(view.SelectedSkin);
                }
            }
        }

        public void OnChangeSkin(string skinName)
        {
            // Null or empty names fall back to the default.
            if (string.IsNullOrEmpty(skinName))
            {
                skinName = DEFAULT_SKIN;
            }
            bool changed = skinName != _curSkin;
            _curSkin = skinName;
            // Written even when the name is unchanged.
            Tool.ToolServer.ConfigData.SetUserConfig("AppConfig", "Basic", "Skin", skinName);
            // Example: with the current skin Caramel, choosing Caramel again saves but raises
            // nothing, while choosing Blue raises SkinChanged.
            if (changed && SkinChanged != null)
            {
                SkinChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 当前皮肤的背景图，没有时为空串
        /// </summary>
        public string GetCurSkinBackFile()
        {
            if (Directory.Exists(SkinPath))
            {
                // The pattern is the skin name followed by ".*"; the first match is returned, and
                // with several matches which one comes first depends on the file system.
                foreach (string file in Directory.GetFiles(SkinPath, _curSkin + ".*"))
                {
                    return file;
                }
            }
            return string.Empty;
        }
    }
}
