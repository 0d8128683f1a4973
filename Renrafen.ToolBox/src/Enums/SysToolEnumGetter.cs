/*
 * Maps tool codes to built-in tools by comparing enum member names, and maps built-in tools to
 * their display names.
 */
using System;

namespace Renrafen.ToolBox
{
    /// <summary>
    /// 工具编号与系统内置工具之间的转换
    /// </summary>
    public static class SysToolEnumGetter
    {
        /// <summary>
        /// 工具编号对应的系统工具，不是系统工具时为 None
        /// </summary>
        public static SysToolEnum GetSysTool(string toolCode)
        {
            // Compares each member's name with the code, case-sensitively. None is skipped, so the
            // code "None", null or an unknown code all give None. Example: "Tool_ShopSet" returns
            // Tool_ShopSet.
            foreach (SysToolEnum sysTool in Enum.GetValues(typeof(SysToolEnum)))
            {
                if (sysTool != SysToolEnum.None && sysTool.ToString() == toolCode)
                {
                    return sysTool;
                }
            }
            return SysToolEnum.None;
        }

        /// <summary>
        /// 系统工具的显示名称
        /// </summary>
        public static string GetSysToolNameByEnum(SysToolEnum sysTool)
        {
            switch (sysTool)
            {
                case SysToolEnum.Tool_ShopSet:
                    return "网店设置";
                case SysToolEnum.Tool_DownOrUpgrade:
                    return "工具下载升级";
                // None and any value without a case give an empty name.
                default:
                    return string.Empty;
            }
        }
    }
}
