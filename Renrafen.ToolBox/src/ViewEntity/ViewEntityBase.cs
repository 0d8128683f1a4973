/*
 * Keeps the last validation error and the property that caused it, plus a map from property names
 * to the controls that display them. SetErrInfo overwrites any earlier error. GetError returns the
 * message and, through its ref argument, the control linked to the failing property. That control
 * is null when no property was named or when none was linked.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrafen.ToolBox.ViewEntity
{
    /// <summary>
    /// 视图实体基类：记录检查出的错误及出错属性，并把属性关联到显示它的控件
    /// </summary>
    public class ViewEntityBase
    {
        private string _errInfo;
        private string _errProperty;
        private IDictionary<string, Control> _propertyControls = new Dictionary<string, Control>();

        /// <summary>
        /// 记录错误信息，propertyName 为出错的属性（可为空）
        /// </summary>
        public void SetErrInfo(string errInfo, string propertyName)
        {
            _errInfo = errInfo;
            _errProperty = propertyName;
        }

        /// <summary>
        /// 返回错误信息，control 得到出错属性所关联的控件（没有时为 null）
        /// </summary>
        public string GetError(ref object control)
        {
            control = null;
            if (!string.IsNullOrEmpty(_errProperty) && _propertyControls.ContainsKey(_errProperty))
            {
                control = _propertyControls[_errProperty];
            }
            return _errInfo;
        }

        /// <summary>
        /// 把属性关联到显示它的控件
        /// </summary>
        public void RelativePropertyToControl(string propertyName, Control control)
        {
            // The indexer replaces an earlier link for the same name instead of throwing, as Add
            // would.
            _propertyControls[propertyName] = control;
        }
    }
}
