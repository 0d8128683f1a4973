/*
 * Keeps the loaded operation contents in one static list and answers lookups by code, by id, or by
 * data type together with the key or state flag. Every lookup goes through Find, a linear scan
 * that returns the first match in list order. With duplicate codes, or several key entries for one
 * data type, the earliest entry wins, and null means no match. Lookups return null until Contents
 * is assigned.
 */
using System;
using System.Collections.Generic;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 按编码、ID、数据类型查找操作标识内容
    /// </summary>
    public static class OperateContentGetter
    {
        private static IList<OperateContent> _contents = new List<OperateContent>();

        /// <summary>
        /// 所有操作标识内容（由基础数据sys_operateContent装入）
        /// </summary>
        public static IList<OperateContent> Contents
        {
            get { return _contents; }
            // Null becomes an empty list, so Find never meets a null list.
            set { _contents = value ?? new List<OperateContent>(); }
        }

        public static OperateContent GetContentByCode(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            // Case is ignored, so "InputSellType" finds "inputselltype".
            return Find(delegate(OperateContent c) { return string.Equals(c.Code, code, StringComparison.OrdinalIgnoreCase); });
        }

        public static OperateContent GetContentById(int id)
        {
            return Find(delegate(OperateContent c) { return c.Id == id; });
        }

        /// <summary>
        /// 数据类型的唯一标识内容
        /// </summary>
        public static OperateContent GetContentOfKey(int dataType)
        {
            return Find(delegate(OperateContent c) { return c.DataType == dataType && c.IsKey; });
        }

        /// <summary>
        /// 数据类型的状态内容
        /// </summary>
        public static OperateContent GetContentOfState(int dataType)
        {
            return Find(delegate(OperateContent c) { return c.DataType == dataType && c.IsState; });
        }

        private static OperateContent Find(Predicate<OperateContent> match)
        {
            for (int i = 0; i < _contents.Count; i++)
            {
                if (match(_contents[i]))
                {
                    return _contents[i];
                }
            }
            return null;
        }
    }
}
