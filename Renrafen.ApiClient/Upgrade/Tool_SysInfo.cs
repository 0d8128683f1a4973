using System;

namespace Renrafen.ApiClient.Upgrade
{
    /// <summary>
    /// 工具支持的平台
    /// </summary>
    public class Tool_SysInfo
    {
        public int Id { get; set; }

        /// <summary>
        /// Links a tool by Toolcode to a platform by Sysid.
        /// </summary>
        public int Sysid { get; set; }

        public string Toolcode { get; set; }

        public string Toolname { get; set; }

        public DateTime Modifytime { get; set; }
    }
}
