/*
 * Static, process-wide store for the logged-in user's session values, filled after a successful
 * login and readable from anywhere. Nothing here checks or clears the values, so they keep
 * whatever was last assigned until the process ends.
 */
namespace Renrafen.ToolBox.Common
{
    /// <summary>
    /// 当前登录用户，登录成功时填写
    /// </summary>
    public static class CurrentLoginUser
    {
        public static string UserName { get; set; }
        /// <summary>
        /// 登录后服务端给出的会话序列号
        /// </summary>
        public static string Sequence { get; set; }
        public static long UserId { get; set; }
        public static string RealName { get; set; }
        public static int UserLevel { get; set; }
        public static string IV { get; set; }
        public static string Key { get; set; }
        /// <summary>
        /// The validity dates are kept as strings and are never parsed here.
        /// </summary>
        public static string EffectiveDate { get; set; }
        public static string ExpiryDate { get; set; }
        /// <summary>
        /// 图片翻译充值次数
        /// </summary>
        public static int ImageRechargeCount { get; set; }
    }
}
