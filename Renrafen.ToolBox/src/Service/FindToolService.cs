/*
 * Supplies filter lists and tool search results with paging for the tool-finding UI. FindTool
 * sends an empty condition list to the all-tools query and anything else to the conditional query.
 * Both paths first ask the dao for a count and total page number, clamp the page, then fetch one
 * page. Each product becomes a ToolViewEntity with its icon, badge images (recommended, published
 * within a month, newer version available) and subsystem images. A tool with no stored icon gets a
 * default resource image, which is written back through the dao.
 */
using System;
using System.Collections.Generic;

using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.Business.Properties;

using System.Drawing;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 工具查找服务
    /// </summary>
    internal class FindToolService : IFindToolService, Renrafen.ToolBox.Common.IServiceBase
    {
        /// <summary>
        /// 查找工具dao
        /// </summary>
        private IFindToolDao _findToolDao = null;
        public FindToolService(IFindToolDao findToolDao)
        {
            _findToolDao = findToolDao;
        }

        #region IFindToolService 成员

        /// <summary>
        /// 获取工具类型列表，如果类型列表为空，则只返回(不限，空)
        /// </summary>
        /// <returns>工具类型列表，包含默认的类型 不限</returns>
        public IList<Bean> GetToolSortList(out Bean defaultToolSort)
        {
            // The "不限" entry with an empty code always comes first and is also returned separately
            // so the caller can preselect it. A null list from the dao leaves only that entry.
            defaultToolSort = new Bean("不限", "");

            IList<Bean> retSortList = new List<Bean>();
            retSortList.Add(defaultToolSort);

            IList<Tool_sort> listSort = _findToolDao.GetToolSortList();
            if (listSort == null)
            {
                return retSortList;
            }

            for (int i = 0; i < listSort.Count; i++)
            {
                retSortList.Add(new Bean(listSort[i].Name, listSort[i].Code));
            }

            return retSortList;
        }

        /// <summary>
        /// 获取子平台列表，如果列表为空，则只返回(不限，空)和(通用，-1)
        /// </summary>
        /// <returns>子平台列表，包含默认的子平台 不限</returns>
        public IList<Bean> GetToolSysList(out Bean defaultToolSys)
        {
            // Two fixed entries come first: "不限" with an empty code and "通用" with code "-1". Then
            // the dao's subsystems follow, each using its numeric Id as the code.
            defaultToolSys = new Bean("不限", "");

            IList<Bean> retSysList = new List<Bean>();
            retSysList.Add(defaultToolSys);
            retSysList.Add(new Bean("通用", "-1"));

            IList<Sys_sysInfo> listSys = _findToolDao.GetSysList();
            if (listSys == null)
            {
                return retSysList;
            }

            for (int i = 0; i < listSys.Count; i++)
            {
                retSysList.Add(new Bean(listSys[i].Name, listSys[i].Id.ToString()));
            }

            return retSysList;
        }

        /// <summary>
        /// 根据条件查找工具带分页
        /// </summary>
        /// <param name="listCondition">查找条件</param>
        /// <returns>符合条件的工具</returns>
        public IList<ToolViewEntity> FindTool(IList<ConditionViewEntity> listCondition, ToolSortTypeEnum sortType,int page, out int totalPage)
        {
            // A null or empty condition list means no filter.
            if (listCondition == null || listCondition.Count <= 0)
            {
                //查找全部
                return FindAllTool(sortType, page, out totalPage);
            }
            else
            {
                //查找符合条件的
                return FindToolByCondition(listCondition, sortType,page,out totalPage);
            }
        }

        public IList<ToolViewEntity> FindToolNoPage(IList<ConditionViewEntity> listCondition, ToolSortTypeEnum sortType)
        {
            // Page -1 is passed on both paths. The clamp only lowers pages above totalPage, so -1
            // reaches the dao unchanged, and totalPage is discarded.
            int totalPage = 0;
            if (listCondition == null || listCondition.Count <= 0)
            {
                //查找全部
                return FindAllTool(sortType,-1, out totalPage);
            }
            else
            {
                //查找符合条件的
                return FindToolByCondition(listCondition, sortType, -1, out totalPage);
            }
        }

        #region 私有实现

        /// <summary>
        /// 根据条件查找工具
        /// </summary>
        /// <param name="listCondition">查找条件</param>
        /// <returns>符合条件的工具</returns>
        private IList<ToolViewEntity> FindToolByCondition(IList<ConditionViewEntity> listCondition, ToolSortTypeEnum sortType,int page,out int totalPage)
        {
            // Conditions not supplied stay null or 0. If a condition type appears more than once,
            // the last value wins.
            totalPage = 0;

            string keys = null;
            int sysType = 0;
            string toolSort = null;

            for (int i = 0; i < listCondition.Count; i++)
            {
                if (listCondition[i].ConditionType == ConditionTypeEnum.Keys)
                {
                    keys = listCondition[i].ConditionValue;
                }
                else if (listCondition[i].ConditionType == ConditionTypeEnum.SysType)
                {
                    sysType = DataConvert.ToInt(listCondition[i].ConditionValue);
                }
                else if (listCondition[i].ConditionType == ConditionTypeEnum.ToolSort)
                {
                    toolSort = listCondition[i].ConditionValue;
                }
            }

            // The count query also yields totalPage. A count of zero or less returns an empty list
            // without running the page query.
            int count = _findToolDao.FindToolCount(keys, sysType, toolSort, out totalPage);
            if (count <= 0)
            {
                //无记录，返回空
                return new List<ToolViewEntity>();
            }

            // Only pages above the last one are clamped, e.g. page 7 with totalPage 5 becomes 5.
            // Zero or negative pages pass through unchanged.
            if (page > totalPage)
            {
                //超过了页码
                page = totalPage;
            }

            // The sort enum is passed to the dao as its integer value.
            IList<Tool_productsInfo> listPrd = _findToolDao.FindTool(keys, sysType, toolSort,page,(int)sortType);

            return ConvertToolListToViewEntity(listPrd);
        }

        /// <summary>
        /// 查找所有工具
        /// </summary>
        /// <param name="totalPage">返回总页码</param>
        /// <returns>全部工具</returns>
        private IList<ToolViewEntity> FindAllTool(ToolSortTypeEnum sortType, int page,out int totalPage)
        {
            // Same flow as the conditional search, without filters.
            int count = _findToolDao.FindAllToolCount(out totalPage);
            if (count <= 0)
            {
                //无记录，返回空
                return new List<ToolViewEntity>();
            }

            if (page > totalPage)
            {
                //超过了页码
                page = totalPage;
            }

            IList<Tool_productsInfo> listPrd = _findToolDao.FindAllTool(page,(int)sortType);

            return ConvertToolListToViewEntity(listPrd);
        }

        /// <summary>
        /// 转换工具列表 为显示界面
        /// </summary>
        /// <param name="listPrd">工具列表</param>
        /// <returns>工具显示列表</returns>
        private IList<ToolViewEntity> ConvertToolListToViewEntity(IList<Tool_productsInfo> listPrd)
        {
            IList<ToolViewEntity> retTools = new List<ToolViewEntity>();
            // An empty product list gives an empty result before any resources are loaded.
            if (!(listPrd.Count > 0))
            {
               return retTools;
            }

            // Badge images are loaded once per call and shared by every entry.
            Image tuijian = Resources.荐;
            Image xinfabu = Resources._new;
            Image shengji = Resources.升;
            ToolViewEntity retTool = null;
            for (int i = 0; i < listPrd.Count; i++)
            {
                retTool = new ToolViewEntity();
                retTool.Code = listPrd[i].Code;
                retTool.Name = listPrd[i].Name;
                // A missing icon is filled with the default image and saved, so later searches
                // read the stored image instead of repeating this.
                if (listPrd[i].Pic == null || listPrd[i].Pic.Length <= 0)
                {
                    UpdateImg(listPrd[i]);
                }

                retTool.Img = ImageUtil.ConvertBytesToImg(listPrd[i].Pic);
                retTool.InfoImgs = GetInfoImgs(listPrd[i], tuijian, xinfabu, shengji);
                retTool.SysImgs = GetSysImgs(retTool.Code);
                retTool.ToolInfo = listPrd[i];
                retTools.Add(retTool);
            }

            return retTools;
        }

        /// <summary>
        /// 更新图标数据，用于硬更新
        /// </summary>
        /// <param name="tool"></param>
        private void UpdateImg(Tool_productsInfo tool)
        {
            // No-op for a null tool or one that already has an icon, so it does nothing even when
            // called without the caller's check.
            if (tool == null || (tool.Pic != null && tool.Pic.Length > 0)) return;
           
            tool.Pic = ImageUtil.ConvertImgToBytes(Resources.图片搬家);
            _findToolDao.UpdateTool(tool);
        }

        /// <summary>
        /// 获取工具其他资讯图,计算新发步，需要某件上升级，以及是否推荐
        /// </summary>
        /// <param name="tool">工具信息</param>
        /// <param name="tuijian">推荐图</param>
        /// <param name="xinfabu">新发布图</param>
        /// <param name="shengji">升级图</param>
        /// <returns></returns>
        private IList<Image> GetInfoImgs(Tool_productsInfo tool, Image tuijian, Image xinfabu, Image shengji)
        {
            IList<System.Drawing.Image> infoImgs = new List<System.Drawing.Image>();

            // Badges are added in a fixed order: recommended, new (Pubtime within the last month),
            // then upgrade available.
            if (tool.Isrecommend)
            {
                infoImgs.Add(tuijian);
            }

            //一个月内发布的，算新发布
            if (tool.Pubtime >= DateTime.Now.AddMonths(-1))
            {
                infoImgs.Add(xinfabu);
            }

            if (NeedUpgrade(tool.Code, tool.Newver))
            {
                infoImgs.Add(shengji);
            }

            return infoImgs;
        }

        /// <summary>
        /// 判断某个工具是否需要更新
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <returns>需要更新返回true、否则返回false</returns>
        private bool NeedUpgrade(string toolCode, string newVer)
        {
            // Versions are compared by deleting the dots and comparing the results as integers.
            // Example: new "1.02.03" gives 10203 and local "1.01.10" gives 10110, so an upgrade is
            // shown. An empty newVer, a missing version row or an empty Curver gives false, so
            // tools never installed get no upgrade badge.
            if (string.IsNullOrEmpty(newVer))
            {
                return false;
            }
           
            newVer = newVer.Replace(".", "");
            int ver = DataConvert.ToInt(newVer);

            Tool_version toolVer = _findToolDao.GetToolVer(toolCode);
            if (toolVer == null || string.IsNullOrEmpty(toolVer.Curver))
            {
                return false;
            }

            string curver = toolVer.Curver.Replace(".", "");
            int localver = DataConvert.ToInt(curver);

            if (ver > localver)
            {
                return true;
            }
             
            return false;
        }

        /// <summary>
        /// 获取工具所支持的子系统图片,返回null-或者长度为0 则表示没有匹配的子系统图标
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <returns>子系统图片列表</returns>
        private IList<Image> GetSysImgs(string toolCode)
        {
            IList<System.Drawing.Image> ret = new List<Image>(); ;

            // Each subsystem id linked to the tool is turned into an image by
            // ToolServer.GetSysImg, in the order the dao returns them.
            IList<Tool_SysInfo> listToolSys = _findToolDao.GetToolSysInfo(toolCode);

            for (int i = 0; i < listToolSys.Count; i++)
            {
                ret.Add((Image)Tool.ToolServer.GetSysImg(listToolSys[i].Sysid));
            }

            return ret;
        }

        #endregion
        #endregion
    }
}
