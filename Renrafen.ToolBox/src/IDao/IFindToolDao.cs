using System.Collections.Generic;

namespace Renrafen.ToolBox.IDao
{
    using Renrafen.ToolBox.DbEntity;

    /// <summary>
    /// 寻找工具
    /// </summary>
    internal interface IFindToolDao : Renrafen.ToolBox.Common.IDaoBase
    {
        /// <summary>
        /// 获取工具分类列表
        /// </summary>
        /// <returns></returns>
        IList<Tool_sort> GetToolSortList();

        /// <summary>
        /// 获取系统列表
        /// </summary>
        /// <returns></returns>
        IList<Sys_sysInfo> GetSysList();

        /// <summary>
        /// 更新工具
        /// </summary>
        /// <param name="tool"></param>
        void UpdateTool(Tool_productsInfo tool);

        /// <summary>
        /// 获取所有工具总数
        /// </summary>
        /// <param name="totalPage">输出:总页数</param>
        /// <returns></returns>
        int FindAllToolCount(out int totalPage);

        /// <summary>
        /// 获取所有工具
        /// </summary>
        /// <param name="pageIndex">页索引</param>
        /// <param name="sortType">排序类型：默认排序|价格正序|价格反序｜按产品编号</param>
        /// <returns></returns>
        IList<Tool_productsInfo> FindAllTool(int pageIndex, int sortType);

        /// <summary>
        /// 获取所有工具(不分页)
        /// </summary>
        /// <param name="sortType">排序类型：默认排序|价格正序|价格反序｜按产品编号</param>
        /// <returns></returns>
        IList<Tool_productsInfo> FindAllToolNoPage(int sortType);

        /// <summary>
        /// 查询工具次数
        /// </summary>
        /// <param name="keys">关键词,多个关键词用空格隔开</param>
        /// <param name="sysId">所属系统,无为0</param>
        /// <param name="sortCode">工具分类名称(为null 或 empty 不限定)</param>
        /// <param name="totalPage">输出:总页数</param>
        /// <returns>数量</returns>
        int FindToolCount(string keys, int sysId, string sortCode, out int totalPage);

        /// <summary>
        /// 查询工具
        /// </summary>
        /// <param name="keys">关键词,多个关键词用空格隔开</param>
        /// <param name="sysId">所属系统,为0或-1不限定</param>
        /// <param name="sortCode">工具分类名称(为null 或 empty 不限定)</param>
        /// <param name="pageIndex">页索引</param>
        /// <param name="sortType">排序类型：默认排序|价格正序|价格反序｜按产品编号</param>
        /// <returns></returns>
        IList<Tool_productsInfo> FindTool(string keys, int sysId, string sortCode, int pageIndex, int sortType);

        /// <summary>
        /// 查询工具(不分页)
        /// </summary>
        /// <param name="keys">关键词,多个关键词用空格隔开</param>
        /// <param name="sysId">所属系统,为0或-1不限定</param>
        /// <param name="sortCode">工具分类编号(为null 或 empty 不限定)</param>        
        /// <param name="sortType">排序类型：默认排序|价格正序|价格反序｜按产品编号</param>
        /// <returns></returns>
        IList<Tool_productsInfo> FindToolNoPage(string keys, int sysId, string sortCode, int sortType);

        /// <summary>
        /// 获取工具所属平台
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        IList<Tool_SysInfo> GetToolSysInfo(string toolCode);

        /// <summary>
        /// 获取工具版本信息
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        Tool_version GetToolVer(string toolCode);
    }
}
