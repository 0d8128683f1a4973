/*
 * Base for a tool's main view: a UserControl that hosts child views as docked UserControls and
 * shows one at a time. DisplayView appends a view to Controls or replaces an existing child of the
 * same exact type, hiding the rest. The resulting order of Controls serves as the history that
 * GetHistoryControl and DisplayHistoryControl step back through. Subclasses supply the tool
 * lifecycle through the abstract InitialTool, OpenTool, CloseTool and OpenAdvert methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Renrafen.ToolBox.Tool
{
    public abstract class ToolViewBase : UserControl
    {
        #region 私有变量

        private string _code;

        private System.ComponentModel.IContainer components;

        private string _caption;

        private Image _img;

        private string[] _args;

        /// <summary>
        /// 是否允许相同code工具套件同时加载开额窗口
        /// </summary>
        private bool _allowSameCode;
        #endregion

        #region 构造函数
        public ToolViewBase()
        {
            _code = string.Empty;
            InitializeComponent();
            // Defaults to false; a subclass constructor runs after this one and can set it to
            // true.
            AllowSameCode = false;
        }
        #endregion

        #region 公共属性
        public bool AllowSameCode
        {
            get
            {
                return _allowSameCode;
            }
            set
            {
                _allowSameCode = value;
            }
        }
        /// <summary>
        /// 名称
        /// 规范化
        /// xxxx_VIEW
        /// </summary>
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                // The value is trimmed and null or empty becomes string.Empty, so Code is never
                // null; for example " ORDER_VIEW " is stored as "ORDER_VIEW", and a value of only
                // spaces becomes empty.
                if (!string.IsNullOrEmpty(value))
                {
                    _code = value.Trim();
                }
                else
                {
                    _code = string.Empty;
                }
            }
        }

        /// <summary>
        /// 视图名称
        /// </summary>
        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
            }
        }

        /// <summary>
        /// 视图图片
        /// </summary>
        public Image Img
        {
            get
            {
                return _img;
            }
            set
            {
                _img = value;
            }
        }

        /// <summary>
        /// 视图参数
        /// </summary>
        public string[] Args
        {
            get
            {
                return _args;
            }
            set
            {
                _args = value;
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 已存在的子控件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public UserControl GetExistChildView<T>() where T : UserControl
        {
            UserControl view = null;
            // Compares exact runtime types, so a child of a type derived from T is not found; the
            // first match wins, and null means there is no such child.
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i].GetType() == typeof(T))
                {
                    view = Controls[i] as UserControl;
                    break;
                }
            }
            return view;
        }

        /// <summary>
        /// 返回目前显示的视图
        /// </summary>
        /// <returns></returns>
        public UserControl GetCurrentDisplayView()
        {
            UserControl view = null;
            for (int i = 0; i < Controls.Count; i++)
            {
                // WinForms reports Visible as false while this control itself is hidden, so the
                // result is null then, as it is when no child is shown.
                if (Controls[i].Visible)
                {
                    view = Controls[i] as UserControl;
                    break;
                }
            }
            return view;
        }

        /// <summary>
        /// 激活历史控件
        /// </summary>
        /// <param name="historyIndex">如果传入的是正整数，都会直接变为负整数</param>
        public void DisplayHistoryControl(int historyIndex)
        {
            UserControl historyView = GetHistoryControl(historyIndex);
            DisplayView(historyView);
        }

        /// <summary>
        /// 获取历史控件
        /// </summary>
        /// <param name="historyIndex">如果传入的是正整数，都会直接变为负整数</param>
        /// <returns></returns>
        public UserControl GetHistoryControl(int historyIndex)
        {
            // Any zero or positive index becomes -1, one step back; for example 3 is treated as
            // -1, not -3.
            if (historyIndex >= 0)
            {
                historyIndex = -1;
            }
            UserControl currView = GetCurrentDisplayView();
            if (currView != null)
            {
                int currIdx = Controls.IndexOf(currView);
                // Steps back from the visible child's position, clamped at the first child: with
                // the current view at index 3, -2 gives index 1 and -5 gives index 0. When the
                // current view is already first, or nothing is visible, the current view (possibly
                // null) is returned.
                if (currIdx > 0)
                {
                    int hIdx = currIdx + historyIndex;
                    if (hIdx < 0)
                    {
                        hIdx = 0;
                    }
                    if (hIdx < Controls.Count)
                    {
                        return Controls[hIdx] as UserControl;
                    }
                }
            }
            return currView;
        }

        /// <summary>
        /// 激活显示视图
        /// </summary>
        /// <param name="view"></param>
        public void DisplayView(UserControl view)
        {
            if (view == null)
            {
                return;
            }
            // Finds the first child of exactly the same type as view, which decides between
            // re-showing it, appending it, or replacing the old instance.
            Type vType = view.GetType();
            UserControl existView = null;
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i].GetType() == vType)
                {
                    existView = Controls[i] as UserControl;
                    break;
                }
            }
            if (existView == view)
            {
                // The same instance is already hosted, so every child of its type is shown and all
                // others are hidden, leaving the order of Controls unchanged.
                for (int i = 0; i < Controls.Count; i++)
                {
                    if (Controls[i].GetType() == vType)
                    {
                        Controls[i].Show();
                    }
                    else
                    {
                        Controls[i].Hide();
                    }
                }
            }
            else
            {
                if (existView == null)
                {
                    // There is no child of this type yet, so everything is hidden and view is
                    // appended last, filling the area as the newest history entry.
                    for (int i = 0; i < Controls.Count; i++)
                    {
                        Controls[i].Hide();
                    }
                    Controls.Add(view);
                    view.Dock = DockStyle.Fill;
                    view.Show();
                }
                else
                {
                    // The other instance of this type is removed so that only one child per type
                    // stays hosted. Controls.Remove does not dispose it, so the caller still owns
                    // the old view. The new view is appended last, which moves this type to the
                    // newest history position.
                    Controls.Remove(existView);

                    for (int i = 0; i < Controls.Count; i++)
                    {
                        Controls[i].Hide();
                    }
                    Controls.Add(view);
                    view.Dock = DockStyle.Fill;
                    view.Show();
                }
            }
        }
        #endregion

        #region 视图接口方法

        /// <summary>
        /// 初始化工具
        /// 可以做一些工具开启之前的初始化操作
        /// 自动加载工具前必须调用
        /// 手动加载工具前必须调用
        /// </summary>
        public abstract void InitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList);

        /// <summary>
        /// 打开工具
        /// </summary>
        public abstract void OpenTool();

        /// <summary>
        /// 关闭工具
        /// </summary>
        /// <param name="beforeAppExit">这个主要用来区分：在系统正常使用中的关闭，还是在系统关闭之前调用的关闭</param>
        /// <param name="cancelClose">注意：这个参数的值当系统需要退出的时候无效，如果beforeAppExit为false才有实际意义，由工具的实际实现决定是否退出系统</param>
        public abstract void CloseTool(bool beforeAppExit, out bool cancelClose, params string[] parms);

        /// <summary>
        /// 打开通知窗口
        /// </summary>
        public abstract void OpenAdvert();
        #endregion

        #region 继承方法

        /// <summary>
        /// Disposes the view immediately; an override needs to call base.Close to keep that effect.
        /// </summary>
        public virtual void Close()
        {
            this.Dispose();
        }

        /// <summary>
        /// base.Dispose also disposes child controls, so every hosted child view is released with
        /// this one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// AutoScaleMode.Inherit makes the control scale by the mode of its parent container.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Name = "ToolViewBase";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
