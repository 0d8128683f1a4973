/*
 * Builds plain-text error reports and uploads them through the exception dao. Each report holds
 * the time, exception details, a block of machine information and optional user feedback.
 * SendErrorInfo uploads directly when called off the InvokeLabel thread. On that thread it goes
 * through ExcuteUseProgessBar.Excute, whose object-array callback unpacks the arguments into the
 * typed overload. The service also returns the client tool list for the feedback form and the most
 * recently used tool code.
 */
using System;
using System.Collections.Generic;

using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Common;
using CatchUtil.subView;
using ExcuteDelegate = CatchUtil.subView.ExcuteDelegate;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Service
{
    internal class ExceptionService : IExceptionService, IServiceBase
    {
        /// <summary>
        /// 异常信息IDao
        /// </summary>
        private IExceptionDao _exceptionDao = null;
        public ExceptionService(IExceptionDao exceptionDao)
        { 
            _exceptionDao = exceptionDao;
        }

        /// <summary>
        /// 发送错误日志，包括系统错误日志和用户反馈信息
        /// </summary>
        private object SendErrorInfoToServer(params object[] parms)
        {
            // Adapter for ExcuteDelegate. Element 0 becomes null if it is not an Exception, and
            // element 1 is converted to a string. Fewer than two elements do nothing. It returns
            // null in every case.
            if (parms != null && parms.Length >= 2)
            {
                Exception ex=parms[0] as Exception;
                string userFeedBack=DataConvert.ToString(parms[1]);
                SendErrorInfoToServer(ex, userFeedBack);
            }
            return null;
        }

        /// <summary>
        /// 发送错误日志，包括系统错误日志和用户反馈信息
        /// </summary>
        private void SendErrorInfoToServer(Exception ex,string userFeedBack)
        {
            // With neither an exception nor feedback there is nothing to report.
            if (ex == null && string.IsNullOrEmpty(userFeedBack))  return;
  
            try
            {   
                // The report order is time, exception source, message and stack (or a
                // placeholder), machine information, then feedback last. Any failure while
                // building or uploading is logged, not thrown.
                string errInfo = "[异常发生时间：]" + Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine;
                if (ex == null)
                {
                    errInfo += "[异常信息：]" + Environment.NewLine + "没有异常信息";
                }
                else
                {
                    errInfo += "[异常信息：]"
                        + Environment.NewLine + ex.Source + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
                }

                errInfo += GetUserSystemInfo();

                if (!string.IsNullOrEmpty(userFeedBack))
                {
                    errInfo +=  "[用户反馈信息：]"+Environment.NewLine + userFeedBack;
                }

                _exceptionDao.UploadErrInfo(errInfo);
            }
            catch (Exception e)
            {
                Log.WriteLog(e);
            }
        }

        /// <summary>
        /// 获取所有客户端工具，仅需要code和name，用于用户反馈界面选择工具
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetAllClientTool()
        { 
            // Maps tool code to name. A duplicate code keeps the last name seen, and a null list
            // from the dao gives an empty dictionary.
            IList<Tool_productsInfo> tools = _exceptionDao.GetAllClientTool();
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (tools != null)
            {
                for (int i = 0; i < tools.Count; i++)
                {
                    result[tools[i].Code] = tools[i].Name;
                }
            }
            return result;
        }

        /// <summary>
        /// 发送错误信息到服务器
        /// </summary>
        /// <param name="ex">系统异常信息</param>
        /// <param name="userFeedBack">用户反馈信息</param>
        public void SendErrorInfo(Exception ex, string userFeedBack)
        {
            if (ex == null && string.IsNullOrEmpty(userFeedBack)) return;

            // Off the InvokeLabel thread the upload runs directly and blocks the caller. On that
            // thread it is handed to ExcuteUseProgessBar with a title.
            if (Tool.ToolServer.InvokeLabel.InvokeRequired)
            {
                SendErrorInfoToServer(ex, userFeedBack);
            }
            else
            {
                ExcuteUseProgessBar.Excute("上传错误报告",new ExcuteDelegate(SendErrorInfoToServer), new object[]{ex,userFeedBack});
            }
        }

        /// <summary>
        /// 获取最近使用工具，如果没有最近使用记录，则返回默认工具
        /// </summary>
        /// <returns>工具编码</returns>
        public string GetLatestUseTool()
        {
            // Fixed fallback code, returned when no usage record exists.
            string defaultToolCode = "PDDZHULIITEM";
            Tool_latestUse latestToolUse = _exceptionDao.GetLatestUseTool();
            if (latestToolUse == null)
            {
                return defaultToolCode;
            }

            return latestToolUse.Toolcode;
        }

        /// <summary>
        /// 获取用户的操作系统信息
        /// </summary>
        /// <returns></returns>
        private string GetUserSystemInfo()
        {
            string header = string.Empty;

            // Gathers the IE version, memory, OS name and CPU figures through SystemInfo. Memory
            // values are rounded to two decimals and labelled in G, so 3.14159 prints as 3.14.
            int ieVer = HtmlUtil.GetIEVersion();
            SystemInfo sysInfo = new SystemInfo();
            double phyMemFree = 0, phyMemAllSize = 0, phyMemUsed = 0, virMemFree = 0;

            sysInfo.GetMemoryInfo(ref phyMemFree, ref phyMemAllSize, ref phyMemUsed, ref virMemFree);
          
            string osName = sysInfo.GetOpertatingSystemName();
            int cpuHZ = 0, cpuCount = 0, cpuRate = 0;
            sysInfo.GetCpuInfo(ref cpuHZ, ref cpuCount, ref cpuRate);
            header = "[虾皮上货助理用户系统信息：]" + Environment.NewLine
                + "操作系统：" + osName + "，IE版本：" + ieVer + "，可用虚拟内存：" + Math.Round(virMemFree, 2) + "G，可用物理内存：" + Math.Round(phyMemFree, 2) + "G，物理内存总大小：" + Math.Round(phyMemAllSize, 2) + "G，CPU主频：" + cpuHZ + "，CPU个数：" + cpuCount + "，CPU占用率：" + cpuRate + "%";
             
            header += Environment.NewLine;

            return header;
        }
    }
}
