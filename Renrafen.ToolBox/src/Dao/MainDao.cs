/*
 * Serves the main window: it counts unread messages for the current user, tells whether any tool
 * has been used, lists related tools and records a tool use. Recording a use first reports it to
 * the upgrade service, then updates the local use count and the latest-use row.
 */
using System;
using System.Collections.Generic;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.DbEntity;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ApiClient.Request.Upgrade;
using Renrafen.ApiClient.Response.Upgrade;
using Renrafen.ApiClient;

namespace Renrafen.ToolBox.Dao
{
    class MainDao : BaseDao, IMainDao, IDaoBase
    {
        /// <summary>
        /// 获取未读的消息数量
        /// </summary>
        /// <returns></returns>
        public int GetNotReadMsgCount()
        {
            // Counts only unread messages addressed to the current login user.
            string where = "isRead=0 and receiver={0}";
            object[] values = new object[] { CurrentLoginUser.UserName };

            return Session.GetCount<Sys_msg>(where, values);
        }

        /// <summary>
        /// 判断用户曾经是否使用过工具
        /// </summary>
        /// <returns></returns>
        public bool UseToolEver()
        {
            // Counts every latest-use row, whichever user it belongs to.
            int count = Session.GetCount<Tool_latestUse>("1=1", null);
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据工具code获取相关工具列表
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        public IList<Tool_rel> GetRelToolsByCode(string toolCode)
        {
            return Session.GetEntityListByWhere<Tool_rel>("toolCode={0}", toolCode);
        }

        /// <summary>
        /// 更新使用次数
        /// </summary>
        /// <param name="toolCode"></param>
        /// <remarks>使用返回的使用次数，如果异常才会强制自己累加</remarks>
        public void UpdateUseNumer(string toolCode)
        {
            if (string.IsNullOrEmpty(toolCode))
            {
                return;
            }

            //首先上传使用信息，并获取使用次数
            var resp = Renrafen.ApiClient.Upgrade.UpgradeService.UpdateProductUseCount(CurrentLoginUser.Sequence, toolCode);
            // The use has already been reported to the service before this lookup, so it is sent
            // even when the tool is missing locally, in which case nothing local changes.
            var tool = GetToolByCode(toolCode);
            if (tool != null)
            {
                //请求获取到的次数，如果失败则累加1
                if (!resp.IsError)
                {
                    // On success the server's count replaces the local one; a local count of 7
                    // with a reply of 12 stores 12, while a failed reply stores 8.
                    tool.Usecount = DataConvert.ToInt(resp.UseCount);
                }
                else
                {
                    tool.Usecount = tool.Usecount + 1;
                }
                // The tool row is saved in both cases before the latest-use row is touched.
                Session.UpdateByKey<Tool_productsInfo>(tool);

                //再更新最近使用
                UpdateLastestUse(toolCode);
            }
        }

        /// <summary>
        /// 更新最近使用工具
        /// </summary>
        /// <param name="toolCode"></param>
        private void UpdateLastestUse(string toolCode)
        {
            // Looks up by tool code only; a new row records the current user, while an existing
            // row only gets its time refreshed.
            Tool_latestUse use = Session.GetFristEntityByWhere<Tool_latestUse>("Toolcode={0}", toolCode);
            if (use == null)
            {
                use = new Tool_latestUse();
                use.Toolcode = toolCode;
                use.Sszgusername = CurrentLoginUser.UserName;
                use.Latestusetime = DateTime.Now;

                Session.Insert<Tool_latestUse>(use);
            }
            else
            {
                use.Latestusetime = DateTime.Now;

                Session.UpdateByKey<Tool_latestUse>(use);
            }
        }
    }
}
