/*
 * Turns a product code into a joined list of the names of its linked Tool_sort rows, using two
 * queries through Tool_productSort.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Dao
{
    class ViewToolDao : BaseDao, IViewToolDao
    {
        //获取产品关联第三方分类
        public string GetToolProductSorts(string toolCode)
        {
            string where = "productCode={0} and del=0";
            // Takes the link rows with del 0 for this productCode. Their sortCode values are
            // joined, each in single quotes, to form the IN list for the next query.
            IList<Tool_productSort> tspList = Session.GetEntityListByWhere<Tool_productSort>(where, new object[] { toolCode }, "sortCode");
            string WhereSortCode = Tool_productSort.ConnectValuesWithChar(tspList, "sortCode", CommonUtil.WrapCharType.单引号, true);
            // With no linked codes, the method returns an empty string and skips the second query.
            if (string.IsNullOrEmpty(WhereSortCode))
            {
                return string.Empty;
            }
            else 
            {
                where = "code in (" + WhereSortCode + ") and del=0";
                IList<Tool_sort> sortList = Session.GetEntityListByWhere<Tool_sort>(where,null, "name");
                // Names come from Tool_sort rows whose del is 0 and are joined without quoting.
                return Tool_sort.ConnectValuesWithChar(sortList, "name", CommonUtil.WrapCharType.无, true);                
            }            
        }
    }
}
