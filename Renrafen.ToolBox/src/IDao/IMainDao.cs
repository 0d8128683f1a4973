using System.Collections.Generic;

namespace Renrafen.ToolBox.IDao
{
    using Renrafen.ToolBox.DbEntity;

    /// <summary>
    /// Data access for the main window: the unread message count, tool lookup and use counting.
    /// </summary>
    internal interface IMainDao : Renrafen.ToolBox.Common.IDaoBase
    {
        /// <summary>
        /// 获取未读常规消息数
        /// </summary>
        /// <returns></returns>
        int GetNotReadMsgCount();

        /// <summary>
        /// 是否曾经使用过任意工具
        /// </summary>
        /// <returns></returns>
        bool UseToolEver();

        /// <summary>
        /// 获取工具信息
        /// </summary>
        /// <param name="toolCode">工具编号</param>
        /// <returns></returns>
        Tool_productsInfo GetToolByCode(string toolCode);
        
        /// <summary>
        /// 获取相关联的工具
        /// </summary>
        /// <param name="toolCode">工具编号</param>
        /// <returns></returns>
        IList<Tool_rel> GetRelToolsByCode(string toolCode);
        
        /// <summary>
        /// 更新工具使用次数
        /// </summary>
        /// <param name="toolCode">工具编号</param>
        void UpdateUseNumer(string toolCode);
    }
}
