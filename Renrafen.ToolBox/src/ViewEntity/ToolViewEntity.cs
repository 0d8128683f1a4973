/*
 * Gathers what the tool detail page shows: code, name, icon and two image lists. It also holds the
 * stored product record, whose summary and description become the detail text.
 */
using System.Collections.Generic;
using System.Drawing;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.ViewEntity
{
    /// <summary>
    /// 工具详情
    /// </summary>
    public class ToolViewEntity
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public Image Img { get; set; }
        public IList<Image> InfoImgs { get; set; }
        public IList<Image> SysImgs { get; set; }
        public Tool_productsInfo ToolInfo { get; set; }
    }
}
