namespace Renrafen.ApiClient.Upgrade
{
    /// <summary>
    /// 工具允许使用的账户
    /// </summary>
    public class Tool_pubScopUser
    {
        /// <summary>
        /// One row per tool and allowed account name.
        /// </summary>
        public string Toolcode { get; set; }

        public string AllowUserName { get; set; }
    }
}
