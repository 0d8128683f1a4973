using System;

namespace CatchUtil
{
    /// <summary>
    /// All is explicitly 0 and so is the default; Before, After and Range follow as 1, 2 and 3, so
    /// reordering changes any stored values.
    /// </summary>
    public enum EnumTaoShopSearchModel
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 0,
        /// <summary>
        /// 指定日期前
        /// </summary>
        Before,
        /// <summary>
        /// 指定日期后
        /// </summary>
        After,
        /// <summary>
        /// 指定时间范围
        /// </summary>
        Range,

    }
}
