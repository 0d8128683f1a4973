/*
 * Builds the tool detail view. Tool data is read from the main DAO and categories from the tool
 * DAO, and the question list is always empty.
 */
using System.Collections.Generic;
using System.Drawing;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 工具详细：工具目录中的工具信息与所属分类
    /// </summary>
    class ViewToolService : IViewToolService, IServiceBase
    {
        private IViewToolDao _viewToolDao = null;
        private IMainDao _mainDao = null;

        public ViewToolService(IViewToolDao viewToolDao, IMainDao mainDao)
        {
            _viewToolDao = viewToolDao;
            _mainDao = mainDao;
        }

        #region IViewToolService 成员

        public ToolViewEntity GetToolByCode(string toolCode)
        {
            // The tool record is looked up through the main DAO, not the view DAO; only the
            // categories come from _viewToolDao.
            Tool_productsInfo tool = _mainDao.GetToolByCode(toolCode);
            if (tool == null)
            {
                // An unknown code yields null rather than an empty entity, so callers must check
                // for it.
                return null;
            }
            ToolViewEntity entity = new ToolViewEntity();
            entity.Code = tool.Code;
            entity.Name = tool.Name;
            entity.ToolInfo = tool;
            // When Pic is null, Img stays null.
            if (tool.Pic != null)
            {
                entity.Img = ImageUtil.ConvertBytesToImg(tool.Pic);
            }
            // The image lists are created empty, so callers can iterate them without null checks.
            entity.InfoImgs = new List<Image>();
            entity.SysImgs = new List<Image>();
            return entity;
        }

        public string GetToolSorts(string toolCode)
        {
            // The category text is returned exactly as the DAO produces it.
            return _viewToolDao.GetToolProductSorts(toolCode);
        }

        /// <summary>
        /// 本地库中没有工具的问答，返回空列表
        /// </summary>
        public IList<ProductAskViewEntity> GetProductAsks(string toolCode)
        {
            return new List<ProductAskViewEntity>();
        }

        #endregion
    }
}
