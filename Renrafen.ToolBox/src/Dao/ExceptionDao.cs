/*
 * Sends client error text to the login service and reads local data: the most recently used tool
 * and every published client tool under the configured main sort. Upload failures reported as a
 * null or error response are only written to the log.
 */
using Renrafen.ApiClient.Response.ErrorInfo;
using Renrafen.ToolBox.IDao;
using Renrafen.ApiClient.Request.ErrorInfo;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using System;
using Renrafen.ToolBox.DbEntity;
using System.Collections.Generic;
using System.Data;

namespace Renrafen.ToolBox.Dao
{
    class ExceptionDao : BaseDao, IExceptionDao, IDaoBase
    {
        /// <summary>
        /// 上传异常错误信息
        /// </summary>
        /// <param name="error"></param>
        public void UploadErrInfo(string error)
        {
            // The login domain is read straight from configuration here rather than through the
            // cached LoginDomainName.
            string loginCenter = AppConfig.GetConfig("AppConfig", "Domain", "Login");
            AddUserErrorLogRequest req = new AddUserErrorLogRequest(loginCenter);
            req.ErrorInfo = error;
            req.ErrorTime = DateTime.Now;
            // The current user's Sequence is sent with the error text and the local time.
            req.Sequence = CurrentLoginUser.Sequence;

            AddUserErrorLogResponse resp = req.GetResponse();
            // A null response means the reply could not be interpreted; it is logged and the
            // method returns.
            if (resp == null)
            {
                Log.WriteLog("上传错误信息时出现异常，不能解释返回内容，有可能是链接不到服务器造成的");
                return;
            }
            if (resp.IsError)
            {
                Log.WriteLog("上传错误信息时出现异常，" + resp.ErrorMessage + "(" + resp.ErrorCode + ")");
            }
        }

        /// <summary>
        /// 获取最近的使用工具
        /// </summary>
        /// <returns></returns>
        public Tool_latestUse GetLatestUseTool()
        {
            // The "1=1" clause only carries the ORDER BY, so the first entity is the one with the
            // latest latestUseTime.
            return Session.GetFristEntityByWhere<Tool_latestUse>("1=1  order by latestUseTime desc", null);
        }

        /// <summary>
        /// 获取所有已发布客户端工具信息
        /// </summary>
        /// <returns></returns>
        /// <remarks>主要是用于更新工具信息，需要将主类别下面的遗漏工具全部包括在内</remarks>
        public IList<Tool_productsInfo> GetAllClientTool()
        {
            string mainSort = AppConfig.GetConfig("AppConfig", "Basic", "MainSort");

            // DISTINCT is needed because a product linked to several matching sorts would
            // otherwise appear once per link; only products of types 0 that are not deleted, are
            // published and sit in a child sort of the main sort qualify.
            string sql = @"SELECT DISTINCT 
                            p.id
                        FROM tool_productsInfo AS p 
                        INNER JOIN tool_productSort AS ps ON p.code = ps.productCode 
                        INNER JOIN tool_sort AS s ON ps.sortCode = s.code AND s.del = 0 AND s.parentCode = {0}
                        WHERE  (p.types = 0) and (p.del = 0) AND (p.isPub = 1)";

            object[] values = new object[] { mainSort };

            DataTable idDt = Session.GetDataTable(sql, values, 1, 1000000);
            IList<Tool_productsInfo> tmpLs = Tool_productsInfo.TransDataTableToEntityList(idDt);
            if (tmpLs.Count <= 0)
            {
                return tmpLs;
            }

            // The ids are joined into one list for an IN clause, and the full entities are loaded
            // by a second query.
            string ids = Tool_productsInfo.ConnectValuesWithChar(tmpLs, "id", WrapCharType.Single, true);
            if (string.IsNullOrEmpty(ids))
            {
                return new List<Tool_productsInfo>();
            }

            string where = "id in(" + ids + ")";
            return Session.GetEntityListByWhere<Tool_productsInfo>(where, null);
        }
    }
}
