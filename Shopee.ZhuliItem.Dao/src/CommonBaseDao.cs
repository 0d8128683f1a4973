/*
 * Supplies data-access subclasses with a Session property that opens a new SQL Server session from
 * the shared connection string on every read, and throws while the tool code is empty.
 */
using Renrafen.DataUtil;
using Shopee.ZhuliItem.Common;

namespace Shopee.ZhuliItem.Dao
{
    public class CommonBaseDao
    {
        protected Session Session
        {
            get
            {
                var toolCode = CommonData.ToolCode;
                if (string.IsNullOrEmpty(toolCode))
                {
                    throw new System.Exception("ToolCode不可以为空");
                }

                return new Session(Renrafen.CommonUtil.DbTypeEnum.SqlServer, CommonData.ConnString);
            }
        }
    }
}
