using System;

namespace Renrafen.ApiClient.Upgrade
{
    /// <summary>
    /// 工具依赖的模块
    /// </summary>
    public class Tool_rel
    {
        public int Id { get; set; }

        public string Toolcode { get; set; }

        /// <summary>
        /// Module that the tool in Toolcode depends on.
        /// </summary>
        public string Reltoolcode { get; set; }

        public DateTime Modifytime { get; set; }
    }
}
