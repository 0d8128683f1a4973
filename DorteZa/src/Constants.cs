using System;
using System.Text;

namespace DorteZa
{
    /// <summary>
    /// Top API常量定义
    /// </summary>
    public sealed class Constants
    {
        /// <summary>
        /// 时间格式化
        /// </summary>
        public const String DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// MD5签名类型
        /// </summary>
        public const String SIGN_METHOD_MD5 = "md5";
        /// <summary>
        /// Header编码参数
        /// </summary>
        public const String ACCEPT_ENCODING = "Accept-Encoding";
        /// <summary>
        /// Header编码参数
        /// </summary>
        public const String CONTENT_ENCODING = "Content-Encoding";
        /// <summary>
        /// Gzip内容编码
        /// </summary>
        public const String CONTENT_ENCODING_GZIP = "gzip";
        /// <summary>
        /// 错误响应标签
        /// </summary>
        public const String ERROR_RESPONSE = "error_response";
        /// <summary>
        /// 错误响应的code属性
        /// </summary>
        public const String ERROR_CODE = "code";
        /// <summary>
        /// 错误响应的msg属性
        /// </summary>
        public const String ERROR_MSG = "msg";
    }
}
