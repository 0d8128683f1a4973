/*
 * Turns an exception into a display message and, by default, logs it. ErrorHandler asks
 * GetChildTypes for the types in this assembly whose direct base type's full name contains
 * "Exception", and treats the thrown exception as one of them only on an exact full-name match.
 * The header, message and stack trace go to WriteLog, which is inherited from CommonUtil.Log,
 * before the message is chosen. Only the matched types show ex.Message to the caller; any other
 * exception yields a generic text pointing to the log file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UpdateUtil
{
    public class UpdateLog : CommonUtil.Log
    {
        public UpdateLog()
        { 
        }

        private static IList GetChildTypes(string baseTypeName)
        {
            // With a null assembly, the overload loads the assembly from
            // Type.GetType(baseTypeName), so the name must be one Type.GetType can resolve.
            return GetChildTypes(baseTypeName, null);
        }

        /// <summary>
        /// 返回指定基类名称的派生类
        /// </summary>
        /// <param name="baseTypeName">基类名称</param>
        /// <param name="assembly">程序集</param>
        /// <returns></returns>
        private static IList GetChildTypes(string baseTypeName, Assembly assembly)
        {
            ArrayList list = new ArrayList();
            if (assembly == null)
            {
                assembly = Type.GetType(baseTypeName).Assembly;
            }
            Type[] types = assembly.GetTypes();
            for (int i = 0; i < types.Length; i++)
            {
                // This is a substring test on the direct base type only, so "Exception" matches a
                // base of System.Exception or System.ApplicationException, but not deeper
                // ancestors.
                if (types[i].BaseType.FullName.IndexOf(baseTypeName) >= 0)
                {
                    list.Add(types[i]);
                }
            }

            return list;
        }

        public static string ErrorHandler(string errorHead, Exception ex)
        {
            return ErrorHandler(errorHead, ex, true);
        }

        /// <summary>
        /// 处理Exception异常
        /// </summary>
        /// <param name="errorHead">错误头信息</param>
        /// <param name="ex">异常对象</param>
        /// <param name="isWrite">是否写Log,True写Log，False不写</param>
        /// <returns></returns>
        public static string ErrorHandler(string errorHead, Exception ex, bool isWrite)
        {
            // The scan runs by reflection on every call, and it only ever returns types declared
            // in this assembly.
            IList childList = GetChildTypes("Exception", System.Type.GetType("UpdateUtil.UpdateLog").Assembly);
            bool isConvert = false;
            string name = ex.GetType().FullName;
            for (int i = 0; i < childList.Count; i++)
            {
                // Framework exceptions such as IOException never match, because they are not in
                // the scanned assembly.
                if (name == ((System.Type)childList[i]).FullName)
                {
                    isConvert = true;
                    break;
                }
            }
            string msg = "";
            if (errorHead != null)
            {
                // A null errorHead gives no prefix; otherwise it is trimmed and followed by a
                // comma.
                msg = errorHead.Trim() + ",";
            }
            if (isWrite)
            {
                // The log always gets the real message and stack trace, even when the caller gets
                // the generic text.
                UpdateUtil.UpdateLog.WriteLog(msg + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
            }
            if (isConvert)
            {
                msg += ex.Message;
            }
            else
            {
                msg += "错误原因请查看系统日志文件";
            }

            return msg;
        }
    }
}
