/*
 * Holds three mutable static strings with endpoint addresses; one starts empty, and any code can
 * reassign them at runtime.
 */
using System;

namespace DorteZa
{
    public class AppInfo
    {
        public static String RenrafenRequestUrl = "";
        /// <summary>
        /// 请求接口地址增加拼多多开发证书后
        /// </summary>
        public static String RequestNewUrl = "http://open.yangkeduo.com/api/router";
        /// <summary>
        /// 请求接口
        /// </summary>
        public static String RequestUrl = "http://mms.yangkeduo.com/api/common";
    }

}
